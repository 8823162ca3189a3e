/*
 * Gives the player two hints: a press of the EasyButton named Hint marks a hidden item with
 * sparkles, shows hint text for ten seconds and plays a sound. OnGUI draws a counter image unless
 * Interface reports pause, drawGUI or a count of 5.
 */
using UnityEngine;

public class Hints : MonoBehaviour {

	public GameObject[] hiddenObjects;
	public GameObject hintSparkles, hintSparkleClone;
	public int hintsCount;
	public Texture2D two, one, dullHint;
	
	public GameObject hintText;
	
	public Interface interface1Object;
	
	public AudioSource tempAS;
	public AudioClip hintSound;
	
	// Use this for initialization
	void Start () {
		
		interface1Object = GameObject.Find("GeneralScripts").GetComponent<Interface>();
		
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
				// Runs on every Hint press, even with none left, so the count goes 2, 1, 0, -1;
				// OnGUI has images only for 2 and 1.
				hintsCount--;
			}

		}
	
	void OnGUI(){	
		if(!interface1Object.pause && interface1Object.count != 5 && !interface1Object.drawGUI){
			
			if(hintsCount == 2){
				
				GUI.DrawTexture(new Rect(Screen.width*.135f, Screen.height*.1f,Screen.width *0.07f,Screen.height*0.1f), two);
			}

			
			else if(hintsCount == 1){
				
				GUI.DrawTexture(new Rect(Screen.width*.135f, Screen.height*.1f,Screen.width *0.07f,Screen.height*0.1f), one);
		}
		}
	}
	
	public void hints(){
		
		// Needs at least one object tagged HiddenItems; the sparkle goes on element 0 and is
		// parented to it so it follows that item.
		hiddenObjects = GameObject.FindGameObjectsWithTag("HiddenItems");		
		
		hintSparkleClone = (GameObject)Instantiate( hintSparkles, 
	                              hiddenObjects[0].transform.position,  Quaternion.identity);
		
		hintSparkleClone.transform.parent = hiddenObjects[0].transform;
		
		// Clamping 0.5 to [0.05, 0.5] gives 0.5, so the text spawns at world position (0.5, 0.5,
		// 0).
		float xPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		float yPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		
	Vector3 hintPos = new Vector3(xPos, yPos, 0);
	GameObject hintTextClone = ((GameObject)Instantiate( hintText, 
	                              hintPos,  Quaternion.identity));		
	
	tempAS.PlayOneShot(hintSound);
	
	Destroy (hintTextClone, 10);		
		
	}

}
