/*
 * Turns on-screen button events into Player animator parameters. While Forward, Backward, Right or
 * Left is pressed, it sets Speed or Direction to plus or minus 1. Any button release resets both
 * to 0 and stops the footstep audio, which only Forward starts.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	
	private Animator anim;
	public AudioSource stepAudio;
	// Use this for initialization
	void Start () {
	anim = GameObject.Find("Player").GetComponent<Animator>();
	stepAudio = GameObject.Find("Player").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps the handlers from firing on a disabled
	/// object. The removal works because delegates to the same method compare equal.
	/// </summary>
	void OnEnable()
    {
        EasyButton.On_ButtonUp += new EasyButton.ButtonUpHandler(On_ButtonUp);
        EasyButton.On_ButtonPress += new EasyButton.ButtonPressHandler(On_ButtonPress);
    }
 
    void OnDisable()
    {
        EasyButton.On_ButtonUp -= new EasyButton.ButtonUpHandler(On_ButtonUp);
        EasyButton.On_ButtonPress -= new EasyButton.ButtonPressHandler(On_ButtonPress);
    }
 
    void OnDestroy()
    {
        EasyButton.On_ButtonUp -= new EasyButton.ButtonUpHandler(On_ButtonUp);
        EasyButton.On_ButtonPress -= new EasyButton.ButtonPressHandler(On_ButtonPress);
    }

    void On_ButtonUp(string buttonName)
    {
         anim.SetFloat("Speed", 0);
          anim.SetFloat("Direction", 0);
          if(stepAudio.isPlaying){
          stepAudio.Stop();
          }
    }
	 void On_ButtonPress(string buttonName){
	 
	 if (buttonName=="Forward") {
	 anim.SetFloat("Speed", 1);
	 
	 if(!stepAudio.isPlaying){
          stepAudio.Play();
          }
	 }else if (buttonName=="Backward") {
	 anim.SetFloat("Speed", -1);
	 }else if (buttonName=="Right") {
	 anim.SetFloat("Direction", 1);
	 }else if (buttonName=="Left") {
	 anim.SetFloat("Direction", -1);
	 }
	 
	 }
}
