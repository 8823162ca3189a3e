using UnityEngine;

/// <summary>
/// A world's level list. Each level's button sends On_ButtonDown with its level number as its
/// name: the number is saved as "Level", which the world's spawner reads, and the world's play
/// scene, set in playScene, is loaded.
/// </summary>
public class LevelList : MonoBehaviour {
	
	public string playScene;
	
	public void On_ButtonDown(string level)
	{
		PlayerPrefs.SetInt("Level", int.Parse(level));
		Application.LoadLevel(playScene);
	}
}
