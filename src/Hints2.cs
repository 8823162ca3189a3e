/*
 * Tracks two hints for a level run by LevelHud: each Hint button press spawns sparkles on the
 * first HiddenItems object, a ten-second hint text and a sound. OnGUI shows an image of how many
 * hints remain unless the HUD is paused, drawing its own GUI or at count 5.
 */
using UnityEngine;

public class Hints2 : MonoBehaviour {

	public GameObject[] hiddenObjects;
	public GameObject hintSparkles, hintSparkleClone;
	public int hintsCount;
	public Texture2D two, one, dullHint;
	
	public GameObject hintText;
	
	public LevelHud interface2Object;
	
	public AudioSource tempAS;
	public AudioClip hintSound;
	
	// Use this for initialization
	void Start () {
		
		// Both lookups assume objects named GeneralScripts and Player exist when Start runs.
		interface2Object = GameObject.Find("GeneralScripts").GetComponent<LevelHud>();
		
		tempAS= GameObject.Find("Player").GetComponent<AudioSource>();
		
		hintsCount = 2;
		
	}
	
	void OnEnable()
	{
		EasyButton.On_ButtonDown +=  On_ButtonDown;
	}
	
	void OnDisable()
	{
		EasyButton.On_ButtonDown -=  On_ButtonDown;
	}
	
	void OnDestroy()
	{
		EasyButton.On_ButtonDown -=  On_ButtonDown;
	}
	
	void On_ButtonDown( string buttonName )
		{
			if( buttonName == "Hint" )
			{		
				if(hintsCount > 0)
				{
						hints();
				}
				else
				{
					print ("hints finished");
				}
				// hintsCount falls by one per press whichever branch ran, e.g. 2, 1, 0, -1.
				hintsCount--;
			}

		}
	
	void OnGUI(){	
		if(!interface2Object.pause && interface2Object.count != 5 && !interface2Object.drawGUI){
			
			if(hintsCount == 2){
				
				// The box sits at 4% of screen height; at 1920x1080 it is 134x108 pixels with its
				// corner at (259, 43).
				GUI.DrawTexture(new Rect(Screen.width*.135f, Screen.height*.04f,Screen.width *0.07f,Screen.height*0.1f), two);
			}

			
			else if(hintsCount == 1){
				
				GUI.DrawTexture(new Rect(Screen.width*.135f, Screen.height*.04f,Screen.width *0.07f,Screen.height*0.1f), one);
		}
		}
	}
	
	public void hints(){
		
		hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");		
		
		hintSparkleClone = (GameObject)Instantiate( hintSparkles, 
	                              hiddenObjects[0].transform.position,  Quaternion.identity);
		
		hintSparkleClone.transform.parent = hiddenObjects[0].transform;
		
		float xPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		float yPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		
	Vector3 hintPos = new Vector3(xPos, yPos, 0);
	GameObject hintTextClone = ((GameObject)Instantiate( hintText, 
	                              hintPos,  Quaternion.identity));
		
	
	tempAS.PlayOneShot(hintSound);
	
	Destroy (hintTextClone, 10);		
		
	}

}
