using UnityEngine;

/// <summary>
/// Polls "Sound" every frame, so a change made in the menu applies without reloading. Only the
/// values 0 and 1 change anything.
/// </summary>
public class MusicOff : MonoBehaviour 
{
	// Use this for initialization
	void Start() 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (gameObject.name == "Main Camera")
        {
            if (PlayerPrefs.GetInt("Sound") == 1) //if sound is turned off
            {
                //turns off music on main cam
                gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (PlayerPrefs.GetInt("Sound") == 0)  //if sound is turned on
            {
                //turns music on main cam
                gameObject.GetComponent<AudioSource>().enabled = true;
            }
        }
        else
        {
            // Any object other than "Main Camera" needs its own AudioSource plus a child named
            // "Root" that has one, or this access throws.
            if (PlayerPrefs.GetInt("Sound") == 1) //if sound is turned off
            {
                //turns off audio on this object and on its Root child
                gameObject.GetComponent<AudioSource>().enabled = false;
                gameObject.transform.FindChild("Root").GetComponent<AudioSource>().enabled = false;
            }
            if (PlayerPrefs.GetInt("Sound") == 0) //if sound is turned on
            {
                //turns on audio on this object and on its Root child
                gameObject.GetComponent<AudioSource>().enabled = true;
                gameObject.transform.FindChild("Root").GetComponent<AudioSource>().enabled = true;
            }
        }
	}
}
