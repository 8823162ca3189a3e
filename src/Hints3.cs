/*
 * Runs the two-hint budget for scenes driven by HiddenObjectsLevel. Pressing Hint while hints
 * remain gives the first object tagged HiddenItems a child sparkle effect, spawns hint text
 * removed after ten seconds and plays hintSound. OnGUI draws the two or one image near the top
 * left.
 */
using UnityEngine;

public class Hints3 : MonoBehaviour {

	public GameObject[] hiddenObjects;
	public GameObject hintSparkles, hintSparkleClone;
	public int hintsCount;
	public Texture2D two, one, dullHint;
	
	public GameObject hintText;
	
	public HiddenObjectsLevel interface3Object;
	
	public AudioSource tempAS;
	public AudioClip hintSound;
	
	// Use this for initialization
	void Start () {
		
		interface3Object = GameObject.Find("GeneralScripts").GetComponent<HiddenObjectsLevel>();
		
		tempAS= GameObject.Find("Player").GetComponent<AudioSource>();
		
		hintsCount = 2;
		
	}
	
	void OnEnable()
	{
		// Subscribing while enabled and removing in OnDisable and OnDestroy keeps the static event
		// from calling this component after it is gone.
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
				hintsCount--;
			}

		}
	
	void OnGUI(){	
		if(!interface3Object.pause && interface3Object.count != 5 && !interface3Object.drawGUI){
			
			if(hintsCount == 2){
				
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
		
		// Parenting makes the sparkle move and be destroyed along with that item.
		hintSparkleClone.transform.parent = hiddenObjects[0].transform;
		
		// Clamping 0.5 between 0.05 and 0.5 returns 0.5, so hintPos is (0.5, 0.5, 0).
		float xPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		float yPos = Mathf.Clamp(0.5f,0.05f,0.5f);
		
	Vector3 hintPos = new Vector3(xPos, yPos, 0);
	GameObject hintTextClone = ((GameObject)Instantiate( hintText, 
	                              hintPos,  Quaternion.identity));	
	
	tempAS.PlayOneShot(hintSound);
	
	Destroy (hintTextClone, 10);		
		
	}

}
