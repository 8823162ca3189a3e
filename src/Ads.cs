/*
 * Shows AdMob ads through an AdMobPlugin on the same object: a smart banner from Start, and an
 * interstitial as soon as the plugin reports one loaded.
 */
using UnityEngine;


public class Ads : MonoBehaviour {
	const string AD_BANNER = "YOUR_ADMOB_BANNER_UNIT_ID";
	const string AD_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	
	public AdMobPlugin adMob;
	public bool IsFreeVersion = true;
	
	void Awake(){
		// Set in Awake so adMob exists before Start calls into it.
		adMob = GetComponent<AdMobPlugin>();		
	}
	
	// Use this for initialization
	void Start () {
		adMob.CreateBanner(AD_BANNER, AdMobPlugin.AdSize.SMART_BANNER, true, AD_INTERSTITIAL, false);	
		adMob.RequestAd();
		RequestInterstitialAd();
		adMob.ShowBanner();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void RequestInterstitialAd()
	{
		adMob.RequestInterstitial();
	}
	
	void OnEnable() {
		// The static event holds this handler only while the component is enabled.
		AdMobPlugin.InterstitialLoaded += HandleInterstitialAd;
	}
	
	void OnDisable() {
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialAd;
	}
	
	public void HandleInterstitialAd(){
		adMob.ShowInterstitial();
	}
}
