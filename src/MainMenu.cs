/*
 * Runs the main menu. Button callbacks arrive by name through On_ButtonDown, which sets flags,
 * writes PlayerPrefs or leaves the scene. OnGUI reads those flags on each GUI pass to choose
 * between the normal menu, the quit dialog and the help box. Start hides the quit dialog, seeds
 * the "aids" toggle with 1 and starts the ad SDK. Escape only raises quit; the dialog's Yes and No
 * buttons decide what happens next.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
    public Texture2D title;
    public Texture2D play;
    public Texture2D more;
    public Texture2D share;
    public Texture2D help;
    public Texture2D soundOn;
    public Texture2D soundOff;
    public Texture2D quitBox;
    public Texture2D yesButton;
    public Texture2D noButton;
    public Texture2D rateButton;
    public Texture2D helpBox;
    public Texture2D menuButton;

    public GameObject btn1;
    public GameObject btn2;
    public GameObject btn3;
    public GameObject btn5;
    public GameObject btn6;
    public GameObject quiter;
    public bool adCheck = false;
    public bool quit = false;
    public bool helpCheck = false;

    private Ads _ads;
    // Use this for initialization
    void Awake() {
        _ads = GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads>();
    }

    /// <summary>
    /// Uses the same alternation as the level screen and shares its "aids" key: 1 requests through
    /// Ads and stores 0, while 0 shows the HZ interstitial and stores 1.
    /// </summary>
    public void ShowInterstitialAds() {
        if(PlayerPrefs.GetInt("aids") == 1) {
            if(_ads.IsFreeVersion) {
                _ads.RequestInterstitialAd();
            }
            PlayerPrefs.SetInt("aids", 0);
        } else {
            HZInterstitialAd.show("default");
            PlayerPrefs.SetInt("aids", 1);
        }
    }
	void Start ()
	{
	    if(GoogleAnalytics.instance)
		    GoogleAnalytics.instance.LogScreen("Main Menu");
		quiter.SetActive(false);
        // The toggle is reset on every menu load, so the next ShowInterstitialAds call takes the
        // request branch.
        PlayerPrefs.SetInt("aids", 1);
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
    }
    void Update()
    {
        // Check if Back was pressed
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quit = true;
        }
    }
    public void On_ButtonDown(string buttonName)
    {
        if (buttonName == "Play")
        {
            Application.LoadLevel("MainLevels");
        }
        if (buttonName == "More")
        {
            ShowInterstitialAds();
            Application.OpenURL("https://play.google.com/store/apps/developer?id=QUADERIO+-+Top+Action+Games");
        }
        if (buttonName == "Share")
        {
            ShowInterstitialAds();
        }
        if (buttonName == "Help")
        {
            helpCheck = true;
        }
        if (buttonName == "Sound")
        {
            // The Sound button stores 1 and SoundOff stores 0; OnGUI and MusicOff both read this
            // same key.
            PlayerPrefs.SetInt("Sound", 1);
        }
        if (buttonName == "SoundOff")
        {
            PlayerPrefs.SetInt("Sound", 0);
        }
        
        if (buttonName == "Yes")
        {
            ShowInterstitialAds();
            Application.Quit();
        }
        if (buttonName == "No")
        {
            ShowInterstitialAds();
            // Clearing quit lets the next OnGUI pass restore the time scale and the menu buttons.
            quit = false;
        }
        if (buttonName == "RateUs")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.quaderio.kids.hidden.objects.game2015");
        }

    }

    void OnGUI()
    {
        if (quit || helpCheck)
        {
            // Scaled time is frozen while a dialog is open. Both the help close button and the
            // normal branch set it back to 1.
            Time.timeScale = 0;
            // When both flags are set, the quit dialog wins and the help box is not drawn.
            if (quit)
            {
                quiter.SetActive(true);
            }
            else if (helpCheck)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.6f, Screen.height * 0.8f), helpBox);
                // The "label" style draws the texture without button chrome. The rectangle is 20%
                // by 10% of the screen and spans y 0.8 to 0.9, the bottom strip of the help box.
                if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.1f), menuButton, "label"))
                {
                    helpCheck = false;
                    Time.timeScale = 1;
                    ShowInterstitialAds();
                }
            }
            btn1.SetActive(false);
            btn2.SetActive(false);
            btn3.SetActive(false);
            btn5.SetActive(false);
            btn6.SetActive(false);

        }
        else
        {
            Time.timeScale = 1;
            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.15f, Screen.width * 0.4f, Screen.height * 0.2f), title);

            quiter.SetActive(false);

            btn1.SetActive(true);
            btn2.SetActive(true);
            btn3.SetActive(true);
            print(PlayerPrefs.GetInt("Sound"));
            // Sound 0 shows btn5 and hides btn6, and Sound 1 does the reverse. Any other value
            // leaves both as they were. With no saved key, GetInt gives 0.
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                btn5.SetActive(true);
                btn6.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("Sound") == 1)
            {
                btn6.SetActive(true);
                btn5.SetActive(false);
            }
        }
    }
}
