using UnityEngine;

/// <summary>
/// Third world. Levels 21–30 map onto hiddenObjectsLevel1–10, so level 21 uses hiddenObjectsLevel1
/// and level 30 uses hiddenObjectsLevel10. No file gives this world's spawn points, so the Player
/// stays where the scene puts it. Values up to 20 or above 30 match no case, so nothing is
/// activated.
/// </summary>
public class PlayerSpawningLevel3 : MonoBehaviour {
	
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
		// An object tagged "Player" must exist; it is kept for the spawn points this world lacks.
		player = GameObject.FindGameObjectWithTag("Player");
		level = PlayerPrefs.GetInt("Level");
        print(level);
		switch(level)
		{
			case 21:
			        // Activate the group first, because FindGameObjectsWithTag returns only active
			        // objects. In the other order, hiddenObjects would miss this level's items.
			        hiddenObjectsLevel1.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 22:
			        hiddenObjectsLevel2.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 23:
			        hiddenObjectsLevel3.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 24:
			        hiddenObjectsLevel4.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 25:
			        hiddenObjectsLevel5.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 26:
			        hiddenObjectsLevel6.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 27:
			        hiddenObjectsLevel7.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 28:
			        hiddenObjectsLevel8.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 29:
			        hiddenObjectsLevel9.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
			case 30:
			        hiddenObjectsLevel10.SetActive(true);
			        hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");
					break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
