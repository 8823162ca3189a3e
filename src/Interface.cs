/*
 * Runs the HUD and end-of-level flow for one hidden-object level. Start copies the spawner's
 * hidden objects into a five-slot array. Each Update compares them with the player's picked item
 * name: a match gets "--Found" appended, its tick flag set and the found count raised. Update also
 * runs a countdown that restarts up to five times, and OnGUI reads these shared fields each call
 * to draw the item list, timer, and the pause, fail and completion panels. Completing five items
 * saves progress and stars to PlayerPrefs, and leaving through the menus alternates between two
 * interstitial ad calls.
 */
using UnityEngine;
using System.Collections;

public class Interface : MonoBehaviour
{
    /// <summary>
    /// Every object tagged "Buttons", collected in Start; the pause, fail and completion panels
    /// deactivate them and normal play reactivates them.
    /// </summary>
    public GameObject[] buttons;
    public PickingItems tempFoundItem;
    GUIStyle style;
    /// <summary>
    /// Number of hidden objects matched so far; reaching exactly 5 in OnGUI starts the
    /// level-complete sequence.
    /// </summary>
    public int check;
    /// <summary>
    /// Set by the "Pause" button event and cleared by the resume button; Update turns it into
    /// Time.timeScale 0 or 1 each frame.
    /// </summary>
    public bool pause;
    /// <summary>
    /// One-shot guard so the OpenLevel unlock in the completion panel is written only once per
    /// scene load, even though OnGUI runs many times.
    /// </summary>
    public bool counter;
    public bool water;
    /// <summary>
    /// Holds the same GameObject references as the spawner's hiddenObjects, so names renamed in
    /// Update are what OnGUI switches on.
    /// </summary>
    public GameObject[] fiveObjects;
    public Texture2D background, pausedBox, failBox, helpBtn, resumeBtn, menuBtn, timerBg, completedBox, replyBtn, nextLevelBtn, brightStar, dullStar,
    pizza, icecream, gift, ball, donut, onion, corn, watermelon, pie, treaure, knife, carrot, burger, cake,
    pizzaTicked, icecreamTicked, giftTicked, ballTicked, donutTicked, onionTicked, cornTicked, watermelonTicked, pieTicked, treaureTicked, knifeTicked, carrotTicked, burgerTicked, cakeTicked;
    /// <summary>
    /// Tick flags for the item list, each set in Update when that item's name gains the "--Found"
    /// suffix.
    /// </summary>
    public bool pizzaCheck, icecreamCheck, giftCheck, ballCheck, donutCheck, onionCheck, cornCheck, watermelonCheck, pieCheck, treaureCheck, knifeCheck, carrotCheck, burgerCheck, cakeCheck;
    /// <summary>
    /// Once true, Update stops lowering the timer, so the star rating is frozen at the moment the
    /// fifth item was found.
    /// </summary>
    private bool levelCompleteCheck=false;
    /// <summary>
    /// Set by the wait coroutine two seconds after completion; while false the item list is drawn,
    /// once true the completion panel is drawn instead.
    /// </summary>
    public bool drawGUI;
    /// <summary>
    /// When true the timer background and label are hidden; Update sets it from pause and the fail
    /// and completion panels force it on.
    /// </summary>
    private bool timerVisibiltyCheck;

    /// <summary>
    /// Length in seconds of one countdown round; the timer restarts at this value after each
    /// expiry.
    /// </summary>
    public float timerMax = 60;
    public AudioSource tempAS;
    public AudioClip completeSound;
    public PlayerSpawningLevel1 levelSpawner;
    bool levelFailCheck = false;
    float timer = 0;
    /// <summary>
    /// Countdown rounds that have run out, from 0 to 5; 5 shows the fail panel and smaller values
    /// pick the timer prefix and star rating.
    /// </summary>
    public int count = 0;
    /// <summary>
    /// Derived in OnGUI as 4 minus count (count 0 gives 4, count 4 gives 0); saved as starCheck + 1
    /// and mapped to three, two or one bright stars.
    /// </summary>
    public int starCheck;
    private Ads _ads;
    
    void Awake() {
        // Looks up the ad component once by tag; ShowInterstitialAds needs it, so an object tagged
        // "AdsGameObject" must exist when this scene loads.
        _ads = GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads>();
    }

    /// <summary>
    /// Alternates between two ad paths on each call using the "aids" PlayerPrefs key. An unset key
    /// reads as 0, so the first call takes the else branch. That branch shows the interstitial and
    /// stores 1, and the next call then requests an ad through the Ads component and stores 0.
    /// </summary>
    public void ShowInterstitialAds()
    {
        if (PlayerPrefs.GetInt("aids") == 1)
        {
            // The request is made only in the free version, but the key is reset either way, so
            // the alternation continues for paid builds too.
            if (_ads.IsFreeVersion)
            {
                _ads.RequestInterstitialAd();
            }
            PlayerPrefs.SetInt("aids", 0);
        }
        else
        {
            HZInterstitialAd.show("default"); // show the interstitial ad
            PlayerPrefs.SetInt("aids", 1);
        }
    }

    /// <summary>
    /// Resolves scene objects by name ("GeneralScripts", "Player") and tag, so those objects must
    /// be present; then starts the first countdown round at timerMax.
    /// </summary>
    void Start()
    {
        // Log screen
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Fantasy Garden");
        }

        timer = 0;
        count = 0;
        style = new GUIStyle();
        tempAS = GameObject.Find("GeneralScripts").GetComponent<AudioSource>();
        tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
        buttons = GameObject.FindGameObjectsWithTag("Buttons");
        tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
        levelSpawner = GameObject.Find("GeneralScripts").GetComponent<PlayerSpawningLevel1>();
        fiveObjects = new GameObject[5];
        check = 0;
        timer = timerMax;

        // The array has five slots, so the spawner must supply at most five hidden objects; OnGUI
        // reads the name of every slot, so it is expected to supply exactly five.
        for (int i = 0; i < levelSpawner.hiddenObjects.Length; i++)
        {
            fiveObjects[i] = levelSpawner.hiddenObjects[i];
            print(fiveObjects[i].name);
        }
    }

    void OnEnable()
    {
        // Subscribing here and removing in OnDisable and OnDestroy keeps the static event from
        // calling into a disabled or destroyed component; removing a handler that is already gone
        // has no effect.
        EasyButton.On_ButtonDown += On_ButtonDown;
    }

    void OnDisable()
    {
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }
    
    void OnDestroy()
    {
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }

    /// <summary>
    /// Only the "Pause" button is handled; any other name from the button event is ignored.
    /// </summary>
    void On_ButtonDown(string buttonName)
    {
        if (buttonName == "Pause")
        {
            pause = true;
        }
    }

    void Update()
    {

        // Escape leaves the level from any state, running the alternating ad call before loading
        // the level-select scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ShowInterstitialAds();
            Application.LoadLevel("FantasyGarden(Levels)");				
        }


        // Each frame, any hidden object whose name equals the player's picked item name is marked
        // found. Example: "Carrot" becomes "Carrot--Found", carrotCheck is set and check goes from
        // 2 to 3. The renamed object no longer equals "Carrot", so it is not counted again on
        // later frames.
        for (int i = 0; i < levelSpawner.hiddenObjects.Length; i++)
        {
            if (levelSpawner.hiddenObjects[i].name.Equals(tempFoundItem.pickedItemName))
            {

                // Replacing the whole name with itself plus the suffix amounts to appending
                // "--Found"; the switch below and the ticked branch in OnGUI match on that
                // suffixed form.
                levelSpawner.hiddenObjects[i].name = levelSpawner.hiddenObjects[i].name.Replace(levelSpawner.hiddenObjects[i].name, levelSpawner.hiddenObjects[i].name + "--Found");
                // Names with no case here still get renamed and still raise check, but no tick
                // flag is set, so OnGUI draws neither icon for them.
                switch (levelSpawner.hiddenObjects[i].name)
                {
                    case "Carrot--Found":
                        carrotCheck = true;
                        break;
                    case "Knife--Found":
                        knifeCheck = true;
                        break;
                    case "Treasure--Found":
                        treaureCheck = true;
                        break;
                    case "Watermelon--Found":
                        watermelonCheck = true;
                        break;
                    case "Pie--Found":
                        pieCheck = true;
                        break;
                    case "Corn--Found":
                        cornCheck = true;
                        break;
                    case "Onion--Found":
                        onionCheck = true;
                        break;
                    case "Pink Donut--Found":
                        donutCheck = true;
                        break;
                    case "SpikeBall--Found":
                        ballCheck = true;
                        break;
                    case "GiftPack--Found":
                        giftCheck = true;
                        break;
                    case "IceCream--Found":
                        icecreamCheck = true;
                        break;
                    case "Pizza--Found":
                        pizzaCheck = true;
                        break;
                    case "Hambuger--Found":
                        burgerCheck = true;
                        break;
                    case "Cake--Found":
                        cakeCheck = true;
                        break;
                }
                check++;
            }
        }
        // Applied every frame, so whatever timeScale was set elsewhere is replaced by 1 here on
        // the next Update unless pause is true.
        if (pause == true)
        {
            Time.timeScale = 0;
            timerVisibiltyCheck = true;
        }
        else
        {

            Time.timeScale = 1;
            timerVisibiltyCheck = false;
        }
        // Each round runs timerMax seconds; when it drops below zero it restarts and count rises.
        // With timerMax 60, count reaches 5 after about 300 seconds, and the cap stops it there.
        if (!levelCompleteCheck)
        {
            timer -= Time.deltaTime;
            if (timer < 0 && count < 5)
            {
                timer = timerMax;
                count += 1;
            }
        }

    }
    /// <summary>
    /// Called possibly several times per frame; draws in order the pause panel or item list, then
    /// the timer, then the fail panel, then the completion panel, so later panels draw over earlier
    /// ones.
    /// </summary>
    void OnGUI()
    {
        style.fontSize = 30;
        style.fontStyle = FontStyle.Bold;
        style.normal.textColor = Color.white;
        if (pause == true)
        {
            // Hides the scene's on-screen buttons so they are not usable under the pause panel;
            // the normal-play branch below re-enables them.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].gameObject.SetActive(false);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f), pausedBox);
            // The GUI.Button calls use the "label" style so only the texture is drawn, and a click
            // returns true for that OnGUI call.
            if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), resumeBtn, "label"))
            {
                pause = false;
            }
            // Reloads the current scene, which resets all of this component's state since it is
            // recreated with the scene.
            if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
            {
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
            {
                // Each case reads the level's saved score and writes the same value back, then the
                // alternating ad runs and the level-select scene loads.
                int currentLevel = PlayerPrefs.GetInt("Level");
                switch (currentLevel)
                {
                    case 1:
                        {
                            PlayerPrefs.SetInt("Level1_Score", PlayerPrefs.GetInt("Level1_Score"));
                            break;
                        }
                    case 2:
                        {
                            PlayerPrefs.SetInt("Level2_Score", PlayerPrefs.GetInt("Level2_Score"));
                            break;
                        }
                    case 3:
                        {
                            PlayerPrefs.SetInt("Level3_Score", PlayerPrefs.GetInt("Level3_Score"));
                            break;
                        }
                    case 4:
                        {
                            PlayerPrefs.SetInt("Level4_Score", PlayerPrefs.GetInt("Level4_Score"));
                            break;
                        }
                    case 5:
                        {
                            PlayerPrefs.SetInt("Level5_Score", PlayerPrefs.GetInt("Level5_Score"));
                            break;
                        }
                    case 6:
                        {
                            PlayerPrefs.SetInt("Level6_Score", PlayerPrefs.GetInt("Level6_Score"));
                            break;
                        }
                    case 7:
                        {
                            PlayerPrefs.SetInt("Level7_Score", PlayerPrefs.GetInt("Level7_Score"));
                            break;
                        }
                    case 8:
                        {
                            PlayerPrefs.SetInt("Level8_Score", PlayerPrefs.GetInt("Level8_Score"));
                            break;
                        }
                    case 9:
                        {
                            PlayerPrefs.SetInt("Level9_Score", PlayerPrefs.GetInt("Level9_Score"));
                            break;
                        }
                    case 10:
                        {
                            PlayerPrefs.SetInt("Level10_Score", PlayerPrefs.GetInt("Level10_Score"));
                            break;
                        }
                }
                ShowInterstitialAds();
                Application.LoadLevel("FantasyGarden(Levels)");				
            }
        }

        else if ((pause == false) && (count != 5))
        {
            // The list is drawn only before the completion delay ends; once drawGUI is set the
            // completion panel replaces it.
            if(!drawGUI)
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].gameObject.SetActive(true);
                }
                // Two passes share one layout: slot i sits at 0.2 + 0.085 * i of screen height
                // (slot 0 at 0.2, slot 4 at 0.54). The first pass draws ticked icons for names
                // ending in "--Found". The second draws plain icons for names without it, so each
                // slot gets exactly one icon.
                float tickedOffset = 0;
                for (int i = 0; i < fiveObjects.Length; i++)
                {
					// The tick flag tested in each case is set in Update in the same step that
					// adds the suffix, so a suffixed name always shows its ticked texture.
					switch(fiveObjects[i].name)
					{
						case "Carrot--Found":if(carrotCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), carrotTicked);}break;
						case "Knife--Found":if(knifeCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), knifeTicked);}break;
						case "Treasure--Found":if(treaureCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), treaureTicked);}break;
						case "Watermelon--Found":if(watermelonCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), watermelonTicked);}break;
						case "Pie--Found":if(pieCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), pieTicked);}break;
						case "Corn--Found":if(cornCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), cornTicked);}break;
						case "Onion--Found":if(onionCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), onionTicked);}break;
						case "Pink Donut--Found":if(donutCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), donutTicked);}break;
						case "SpikeBall--Found":if(ballCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), ballTicked);}break;
						case "GiftPack--Found":if(giftCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), giftTicked);}break;
						case "IceCream--Found":if(icecreamCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), icecreamTicked);}break;
						case "Pizza--Found":if(pizzaCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), pizzaTicked);}break;
						case "Hambuger--Found":if(burgerCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), burgerTicked);}break;
						case "Cake--Found":if(cakeCheck){GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), cakeTicked);}break;

					}
					// The offset advances for every slot, matched or not, so an item keeps its row
					// position whether found or not.
					tickedOffset += 0.085f;
                }
                float plainOffset=0;
                for (int i = 0; i < fiveObjects.Length; i++)
                {
                    // Plain names only match objects not yet found, because found objects carry
                    // the suffix and fall through this switch.
                    switch(fiveObjects[i].name)
                    {
                        case "Carrot": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), carrot);break;
                        case "Knife": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), knife);break;
                        case "Treasure": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), treaure);break;
                        case "Watermelon": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), watermelon);break;
                        case "Pie": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), pie);break;
                        case "Corn": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), corn);break;
                        case "Onion": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), onion);break;
                        case "Pink Donut": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), donut);break;
                        case "SpikeBall": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), ball);break;
                        case "GiftPack": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), gift);break;
                        case "IceCream": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), icecream);break;
                        case "Pizza": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), pizza);break;
                        case "Hambuger": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), burger);break;
                        case "Cake": GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f+plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), cake);break;
                    }
                    plainOffset += 0.085f;
                }
            }
        }

        // The timer is shown whenever the pause panel and end panels are not forcing it hidden.
        if (!timerVisibiltyCheck)
            GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.125f, Screen.height * 0.09f), timerBg);

        // The prefix before the colon counts down the remaining rounds (4 at count 0, 0 at count
        // 4) and the number after it is the whole seconds left in the current round. Each branch
        // also sets starCheck to 4 minus count, freezing the rating when the timer stops.
        if ((count == 0) && (!timerVisibiltyCheck))
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "4 : " + seconds, style);
            starCheck = 4;
        }
        if ((count == 1) && (!timerVisibiltyCheck))
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "3 : " + seconds, style);
            starCheck = 3;
        }
        if ((count == 2) && (!timerVisibiltyCheck))
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "2 : " + seconds, style);
            starCheck = 2;
        }
        if ((count == 3) && (!timerVisibiltyCheck))
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "1 : " + seconds, style);
            starCheck = 1;
        }
        if ((count == 4) && (!timerVisibiltyCheck))
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "0 : " + seconds, style);
            starCheck = 0;
        }

        // Five expired rounds mean failure: time is frozen, the scene buttons are hidden, and a
        // panel with retry, menu and three dull stars is drawn every OnGUI call.
        if ((count == 5))
        {
            timerVisibiltyCheck = true;
            Time.timeScale = 0;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].gameObject.SetActive(false);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f), failBox);
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.56f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
            {
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.56f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
            {
                ShowInterstitialAds();
                Application.LoadLevel("FantasyGarden(Levels)");				
            }
            // These buttons serve only as images; their return values are ignored so clicks on the
            // stars do nothing.
            GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
            GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
            GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
        }
        // Completion begins as soon as five items are found. The timer stops and the wait
        // coroutine is started, and the panel itself appears only after drawGUI turns true two
        // seconds later.
        if (check == 5)
        {
            levelCompleteCheck = true;
            StartCoroutine(wait());
            if (drawGUI)
            {
                timerVisibiltyCheck = true;
                Time.timeScale = 0;
                tempAS.enabled = true;
                int level = PlayerPrefs.GetInt("Level");
                // Unlock rule: level 0 sets OpenLevel to 2; otherwise OpenLevel becomes level + 1
                // only when the current level is at or past it. Example: Level 3 with OpenLevel 3
                // gives 4, while Level 3 with OpenLevel 5 leaves 5 unchanged.
                if (counter == false)
                {
                    if (level == 0)
                    {
                        PlayerPrefs.SetInt("OpenLevel", level + 2);
                    }
                    else if (level >= PlayerPrefs.GetInt("OpenLevel"))
                    {
                        PlayerPrefs.SetInt("OpenLevel", level + 1);
                    }
                    counter = true;
                }
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].gameObject.SetActive(false);
                }
                GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f), completedBox);
                // Star display from starCheck: 4 or 3 give three bright stars, 2 or 1 give two,
                // and 0 gives one, so finishing in any round earns at least one star.
                if (starCheck == 4 || starCheck == 3)
                {
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                }
                if (starCheck == 2 || starCheck == 1)
                {
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
                }
                if (starCheck == 0)
                {
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), brightStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
                    GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
                }
                // Saves starCheck + 1 as this level's score (4 stores 5, 0 stores 1) for levels 1
                // to 10, then runs the alternating ad and loads level select; other level values
                // save nothing.
                if (GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
                {
                    int currentLevel = PlayerPrefs.GetInt("Level");
                    switch (currentLevel)
                    {
                        case 1:
                            {
                                PlayerPrefs.SetInt("Level1_Score", starCheck + 1);
                                break;
                            }
                        case 2:
                            {
                                PlayerPrefs.SetInt("Level2_Score", starCheck + 1);

                                break;
                            }
                        case 3:
                            {
                                PlayerPrefs.SetInt("Level3_Score", starCheck + 1);

                                break;
                            }
                        case 4:
                            {
                                PlayerPrefs.SetInt("Level4_Score", starCheck + 1);

                                break;
                            }
                        case 5:
                            {
                                PlayerPrefs.SetInt("Level5_Score", starCheck + 1);

                                break;
                            }
                        case 6:
                            {
                                PlayerPrefs.SetInt("Level6_Score", starCheck + 1);

                                break;
                            }
                        case 7:
                            {
                                PlayerPrefs.SetInt("Level7_Score", starCheck + 1);

                                break;
                            }
                        case 8:
                            {
                                PlayerPrefs.SetInt("Level8_Score", starCheck + 1);

                                break;
                            }
                        case 9:
                            {
                                PlayerPrefs.SetInt("Level9_Score", starCheck + 1);

                                break;
                            }
                        case 10:
                            {
                                PlayerPrefs.SetInt("Level10_Score", starCheck + 1);

                                break;
                            }
                    }
                    ShowInterstitialAds();
                    Application.LoadLevel("FantasyGarden(Levels)");					
                }
                if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
                // Stores Level as current + 1 before the switch, so the next scene reads the new
                // level number. Levels 1 to 10 save starCheck + 1 and load a scene, and cases 1
                // and 6 load without the ad call. For any other level value, Level is still raised
                // but no score is saved and no scene loads.
                if (GUI.Button(new Rect(Screen.width * 0.59f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), nextLevelBtn, "label"))
                {
                    int currentLevel = PlayerPrefs.GetInt("Level");
                    PlayerPrefs.SetInt("Level", currentLevel + 1);
                    switch (currentLevel)
                    {
                        case 1:
                            {
                                PlayerPrefs.SetInt("Level1_Score", starCheck + 1);
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 2:
                            {
                                PlayerPrefs.SetInt("Level2_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 3:
                            {
                                PlayerPrefs.SetInt("Level3_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 4:
                            {
                                PlayerPrefs.SetInt("Level4_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 5:
                            {
                                PlayerPrefs.SetInt("Level5_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 6:
                            {
                                PlayerPrefs.SetInt("Level6_Score", starCheck + 1);
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 7:
                            {
                                PlayerPrefs.SetInt("Level7_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 8:
                            {
                                PlayerPrefs.SetInt("Level8_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 9:
                            {
                                PlayerPrefs.SetInt("Level9_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("FantasyGarden-Level10");
                                break;
                            }
                        case 10:
                            {
                                PlayerPrefs.SetInt("Level10_Score", starCheck + 1);
                                ShowInterstitialAds();
                                Application.LoadLevel("AbundanedGraveyard");
                                break;
                            }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Uses scaled time, so the two-second delay advances only while Time.timeScale is above zero;
    /// Update keeps it at 1 when not paused.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        drawGUI = true;
    }
   
}
