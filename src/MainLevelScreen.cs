/*
 * Drives the level-selection scene. Start hides the world lock overlays according to the saved
 * OpenLevel progress. clicker loads the chosen world's scene, and Escape returns to the Menu
 * scene. Each of these scene changes also calls ShowInterstitialAds, which shares the "aids"
 * PlayerPrefs toggle with the main menu.
 */
using UnityEngine;

public class MainLevelScreen : MonoBehaviour {
	
	public Texture2D background;
	public Texture2D level1;
	public Texture2D level2;
	public Texture2D level3;
    public Texture2D level2Locked;
    public Texture2D level3Locked;
	public Texture2D title;
    public GameObject level2Lock;
    public GameObject level3Lock;

    private Ads _ads;

	// Use this for initialization

    void Awake() {
        // This needs an active object tagged AdsGameObject that carries an Ads component when the
        // scene loads; otherwise GetComponent is called on a null result and throws.
        _ads = GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads>();
    }

    /// <summary>
    /// Alternates on each call. When "aids" is 1 it asks Ads for an interstitial, only in the free
    /// version, and stores 0. Otherwise it shows the default HZ interstitial and stores 1. A
    /// missing key reads as 0, so in that case the first call shows.
    /// </summary>
    public void ShowInterstitialAds() {
        if(PlayerPrefs.GetInt("aids") == 1) {
            if(_ads.IsFreeVersion) {
                _ads.RequestInterstitialAd();
            }
            PlayerPrefs.SetInt("aids", 0);
        }else {
            HZInterstitialAd.show("default");
            PlayerPrefs.SetInt("aids", 1);
        }
    }
	void Start () {
		if(GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen("Level Selection");

        // Below 11 both locks stay as placed in the scene. From 11 to 20 only level2Lock is
        // removed, and from 21 up both are. For example, OpenLevel 15 opens world 2 only.
        if(PlayerPrefs.GetInt("OpenLevel") < 11) { }
        else if(PlayerPrefs.GetInt("OpenLevel") >= 11 && PlayerPrefs.GetInt("OpenLevel") < 21) {
            level2Lock.SetActive(false);
        }else {
            level2Lock.SetActive(false);
            level3Lock.SetActive(false);
        }
	}
	
	public void clicker(string name)
	{
	    // A name matching none of the three tests does nothing.
	    if(name == "level1")
		{
            ShowInterstitialAds();
	        Application.LoadLevel("FantasyGarden(Levels)");
		}
		
		if(name == "level2")
		{
           ShowInterstitialAds();
		   Application.LoadLevel("AbundanedGraveyard(Levels)");
		}
		
		if(name == "level3")
		{
            ShowInterstitialAds();
		    Application.LoadLevel("DesertCold(Levels)");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("Menu");
            ShowInterstitialAds();
		}
	}
	
	void OnGUI () {
    }
}
