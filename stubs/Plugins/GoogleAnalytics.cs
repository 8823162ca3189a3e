// Stand-in for the Google Analytics plug-in. No analytics service is reached: it keeps and prints
// the screens logged.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public readonly List<string> screens = new List<string>();

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string title)
	{
		screens.Add(title);
		Debug.Log("Analytics: screen " + title);
	}
}
