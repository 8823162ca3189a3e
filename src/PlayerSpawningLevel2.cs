/*
 * Prepares a second-world level at Start. A saved "Level" value from 11 to 20 picks group slot 1
 * to 10 (the value minus 10), and that group is activated. The active HiddenItems objects are
 * collected into hiddenObjects, and the Player-tagged object jumps to that level's start point.
 * Values from 1 to 10, or from 21 up, match nothing here and leave the scene untouched.
 */
using UnityEngine;

public class PlayerSpawningLevel2 : MonoBehaviour {
	
	public GameObject hiddenObjectsLevel1;
	public GameObject hiddenObjectsLevel2;
	public GameObject hiddenObjectsLevel3;
	public GameObject hiddenObjectsLevel4;
	public GameObject hiddenObjectsLevel5;
	public GameObject hiddenObjectsLevel6;
	public GameObject hiddenObjectsLevel7;
	public GameObject hiddenObjectsLevel8;
	public GameObject hiddenObjectsLevel9;
	public GameObject hiddenObjectsLevel10;
	public GameObject player;
	public GameObject[] hiddenObjects;
	
	private int level;
	
	// Use this for initialization
	
	void Start () 
	{
		// A missing Player tag makes any matching case throw on player.transform.
		player = GameObject.FindGameObjectWithTag("Player");
		level = PlayerPrefs.GetInt("Level");
        print(level);
		// Example: Level 13 selects hiddenObjectsLevel3 and places the player at (1, 0, -7). Level
		// 20 selects hiddenObjectsLevel10 at (4, 0, -34).
		switch(level)
		{
			case 11:
			        hiddenObjectsLevel1.SetActive(true);
			        // The tag search follows SetActive so that the newly enabled group's items are
			        // included. Any other active HiddenItems objects are included as well.
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					// Every start point has a height of 0; only x and z vary between cases.
					player.transform.position= new Vector3(-1.4f, 0, 13);
					break;
			case 12:
			        hiddenObjectsLevel2.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-1.4f, 0, 1);
					break;
			case 13:
			        hiddenObjectsLevel3.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(1, 0, -7);
					break;
			case 14:
			        hiddenObjectsLevel4.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-7, 0, -11);
					break;
			case 15:
			        hiddenObjectsLevel5.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(3, 0, -20);
					break;
			case 16:
			        hiddenObjectsLevel6.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-9, 0,-20);
					break;
			case 17:
			        hiddenObjectsLevel7.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(4, 0, -27);
					break;
			case 18:
			        hiddenObjectsLevel8.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(12, 0,  -23);
					break;
			case 19:
			        hiddenObjectsLevel9.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-7, 0, -31);
					break;
			case 20:
			        hiddenObjectsLevel10.SetActive(true);
			        hiddenObjects = 	 GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(4, 0, -34);
					break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
