// Stand-in for the AdMob ad plug-in. No ad service is reached: it keeps and prints what it would
// show.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SMART_BANNER }

	/// <summary>Raised when RequestInterstitial has loaded one.</summary>
	public static event Action InterstitialLoaded;

	/// <summary>The ads shown, in order.</summary>
	public readonly List<string> shown = new List<string>();
	string bannerId, interstitialId;
	bool bannerLoaded, interstitialLoaded;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialUnitId, bool isTesting)
	{
		bannerId = adUnitId;
		interstitialId = interstitialUnitId;
	}

	public void RequestAd() => bannerLoaded = bannerId != null;

	public void ShowBanner()
	{
		if (bannerLoaded)
			Show("banner " + bannerId);
	}

	public void RequestInterstitial()
	{
		interstitialLoaded = true;
		InterstitialLoaded?.Invoke();
	}

	public void ShowInterstitial()
	{
		if (!interstitialLoaded)
			return;
		interstitialLoaded = false;
		Show("interstitial " + interstitialId);
	}

	void Show(string ad)
	{
		shown.Add(ad);
		Debug.Log("AdMob: " + ad + " shown");
	}
}
