/*
 * Wipes saved PlayerPrefs data when its object starts. Named keys for level progress, the scores
 * of levels 1 to 30 and the sound setting are deleted one at a time, then every key is cleared.
 */
using UnityEngine;

public class DeleteingPrefs : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
			// Runs once, in Start, so each scene that holds this component resets saved progress
			// when the object starts.
			PlayerPrefs.DeleteKey("OpenLevel");
			PlayerPrefs.DeleteKey("Level");
			PlayerPrefs.DeleteKey("Level1_Score");
			PlayerPrefs.DeleteKey("Level2_Score");
			PlayerPrefs.DeleteKey("Level3_Score");
			PlayerPrefs.DeleteKey("Level4_Score");
			PlayerPrefs.DeleteKey("Level5_Score");
			PlayerPrefs.DeleteKey("Level6_Score");
			PlayerPrefs.DeleteKey("Level7_Score");
			PlayerPrefs.DeleteKey("Level8_Score");
			PlayerPrefs.DeleteKey("Level9_Score");
			PlayerPrefs.DeleteKey("Level10_Score");
			PlayerPrefs.DeleteKey("Level11_Score");
			PlayerPrefs.DeleteKey("Level12_Score");
			PlayerPrefs.DeleteKey("Level13_Score");
			PlayerPrefs.DeleteKey("Level14_Score");
			PlayerPrefs.DeleteKey("Level15_Score");
			PlayerPrefs.DeleteKey("Level16_Score");
			PlayerPrefs.DeleteKey("Level17_Score");
			PlayerPrefs.DeleteKey("Level18_Score");
			PlayerPrefs.DeleteKey("Level19_Score");
			PlayerPrefs.DeleteKey("Level20_Score");
			PlayerPrefs.DeleteKey("Level21_Score");
			PlayerPrefs.DeleteKey("Level22_Score");
			PlayerPrefs.DeleteKey("Level23_Score");
			PlayerPrefs.DeleteKey("Level24_Score");
			PlayerPrefs.DeleteKey("Level25_Score");
			PlayerPrefs.DeleteKey("Level26_Score");
			PlayerPrefs.DeleteKey("Level27_Score");
			PlayerPrefs.DeleteKey("Level28_Score");
			PlayerPrefs.DeleteKey("Level29_Score");
			PlayerPrefs.DeleteKey("Level30_Score");
			PlayerPrefs.DeleteKey("Sound");
			// DeleteAll removes every PlayerPrefs key, including any not named above, so nothing
			// saved by the game is left after Start.
			PlayerPrefs.DeleteAll();
		
	
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
