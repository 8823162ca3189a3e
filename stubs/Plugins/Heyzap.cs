// Stand-in for the Heyzap ad plug-in. No ad service is reached: it keeps and prints the start and
// the interstitials shown.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static string publisherId;

	public static void start(string publisher_id, int options)
	{
		publisherId = publisher_id;
		Debug.Log("Heyzap: started for " + publisher_id);
	}
}

public static class HZInterstitialAd
{
	/// <summary>The tags of the interstitials shown, in order.</summary>
	public static readonly List<string> shown = new List<string>();

	public static void show(string tag)
	{
		shown.Add(tag);
		Debug.Log("Heyzap: interstitial " + tag + " shown");
	}
}
