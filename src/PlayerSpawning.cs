/*
 * Sets up a level at Start. It reads the selected number from PlayerPrefs "Level" and activates
 * the matching hidden-object group. It then collects every active object tagged HiddenItems into
 * hiddenObjects and moves the object tagged Player to that level's start position. Levels 1 to 10
 * map one-to-one onto hiddenObjectsLevel1 to hiddenObjectsLevel10.
 */
using UnityEngine;

public class PlayerSpawning : MonoBehaviour {
	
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
		player = GameObject.FindGameObjectWithTag("Player");
		level = PlayerPrefs.GetInt("Level");
        print("got" + level);
		// A value outside 1 to 10, including the 0 returned when Level was never saved, matches no
		// case. No group activates, and hiddenObjects keeps its Inspector value.
		switch(level)
		{
			case 1:
			        hiddenObjectsLevel1.SetActive(true);
			        // The search runs after SetActive because FindGameObjectsWithTag returns only
			        // active objects. It also picks up any other active HiddenItems object in the
			        // scene.
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(5, 0, 13);
					break;
			case 2:
			        hiddenObjectsLevel2.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(16, 0, -12);
					break;
			case 3:
			        hiddenObjectsLevel3.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(17, 0, -26);
					break;
			// Example: Level 4 activates the fourth group and puts the player at x -15, z -35,
			// height 0.
			case 4:
			        hiddenObjectsLevel4.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-15, 0, -35);
					break;
			case 5:
			        hiddenObjectsLevel5.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(5, 0, -38);
					break;
			case 6:
			        hiddenObjectsLevel6.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-21, 0, -24);
					break;
			case 7:
			        hiddenObjectsLevel7.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-20, 0, 3);
					break;
			case 8:
			        hiddenObjectsLevel8.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-21, 0, 14);
					break;
			case 9:
			        hiddenObjectsLevel9.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-4, 0, 2);
					break;
			case 10:
			        hiddenObjectsLevel10.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					player.transform.position= new Vector3(-11, 0, 7);
					break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
