/*
 * Runs the in-level HUD for a hidden-object level: it tracks which of up to five hidden objects
 * the player has picked, runs a countdown, and draws the checklist, timer, pause, fail and
 * completion panels with Unity's immediate-mode GUI. Start copies the spawner's hidden objects
 * into fiveObjects. Update compares each one against the player's picked item name, renames a
 * match with a "--Found" suffix, sets its tick flag, raises check and advances the timer. OnGUI
 * reads those names, flags, check and count on every GUI pass to choose what to draw. Panel
 * buttons write PlayerPrefs progress and scores, call ShowInterstitialAds on some paths and load
 * scenes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects one instance per level scene. Start looks up the objects named "Player" and
/// "GeneralScripts", and Awake looks up the object tagged "AdsGameObject", so those must exist in
/// the scene or the GetComponent calls fail on a null result.
/// </summary>
public class LevelHud : MonoBehaviour {
    /// <summary>
    /// Filled in Start with every object tagged "Buttons". The pause, fail and completion panels
    /// hide them, and the running HUD turns them back on.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// The player's PickingItems component; Update compares its pickedItemName with each hidden
    /// object's name.
    /// </summary>
    public PickingItems tempFoundItem;
    /// <summary>
    /// Length in seconds of one timer period. Five periods must expire before the level fails, so
    /// 60 gives five minutes in all.
    /// </summary>
    public float timerMax = 60f;
    /// <summary>
    /// Created in Start and set up again on every OnGUI pass; only the timer label uses it.
    /// </summary>
    GUIStyle style;
    /// <summary>
    /// Number of hidden objects found so far; OnGUI treats exactly 5 as level complete.
    /// </summary>
    public int check;
    /// <summary>
    /// Set by the Pause button event and cleared by the resume button; Update turns it into the
    /// time scale each frame.
    /// </summary>
    public bool pause;

    /// <summary>
    /// Guards the OpenLevel unlock so it runs once per completion rather than on every GUI pass.
    /// </summary>
    public bool counter;
    /// <summary>
    /// Fixed at five slots. It holds the same GameObject references as the spawner's list, so the
    /// "--Found" renames done in Update are seen here too, which the checklist drawing depends on.
    /// </summary>
    public GameObject[] fiveObjects;
    public Texture2D background, pausedBox, failBox, helpBtn, resumeBtn,
                     menuBtn, timerBg;

    public Texture2D completedBox, replyBtn, nextLevelBtn, brightStar, dullStar;
    //objects to be drawn GUI
    public Texture2D pizza, icecream, gift, ball, donut, onion, corn, watermelon,
                     pie, treaure, knife, carrot, burger, cake;
    ////Ticketed image
    public Texture2D pizzaTicked, icecreamTicked, giftTicked, ballTicked, donutTicked,
                     onionTicked, cornTicked, watermelonTicked, pieTicked,
        treaureTicked, knifeTicked, carrotTicked, burgerTicked, cakeTicked;
    //////Bool for ticket verification
    public bool pizzaCheck, icecreamCheck, giftCheck, ballCheck, donutCheck,
                onionCheck, cornCheck, watermelonCheck, pieCheck,
        treaureCheck, knifeCheck, carrotCheck, burgerCheck, cakeCheck;
    /// <summary>
    /// Set once check reaches 5; from then on Update stops the countdown.
    /// </summary>
    bool levelCompleteCheck;
    /// <summary>
    /// Set by the wait coroutine two seconds after completion. It hides the checklist and lets the
    /// completion panel draw.
    /// </summary>
    public bool drawGUI;
    /// <summary>
    /// When true the timer labels are skipped, and starCheck stops being updated.
    /// </summary>
    bool timerVisibiltyCheck;
    bool levelFailCheck;
    /// <summary>
    /// Seconds left in the current period, counting down from timerMax.
    /// </summary>
    float timer;
    /// <summary>
    /// Number of timer periods that have expired; 5 means the level is failed.
    /// </summary>
    public int count;
    /// <summary>
    /// Minutes left as last shown on the timer label, 4 down to 0. The completion panel reads it
    /// for the stars and the saved score.
    /// </summary>
    public int starCheck;

    public PlayerSpawningLevel2 LevelSpawner;

    Ads _ads;

    void Awake()
    {
        // Awake runs before Start, so _ads is set before Update or OnGUI can reach
        // ShowInterstitialAds.
        _ads = GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads> ();
    }

    /// <summary>
    /// Alternates between two ad paths through the "aids" PlayerPrefs flag. With the key unset,
    /// GetInt returns 0, so the first call takes the else branch, calls HZInterstitialAd.show and
    /// stores 1. The next call requests an interstitial through _ads only when IsFreeVersion is
    /// true and stores 0. The flag flips on every call, whatever IsFreeVersion holds.
    /// </summary>
    public void ShowInterstitialAds()
    {
        if (PlayerPrefs.GetInt ("aids") == 1)
        {
            if (_ads.IsFreeVersion)
                _ads.RequestInterstitialAd ();
            PlayerPrefs.SetInt ("aids", 0);
        }
        else
        {
            HZInterstitialAd.show ("default");
            PlayerPrefs.SetInt ("aids", 1);
        }
    }

    void Start()
    {
        if (GoogleAnalytics.instance)
            GoogleAnalytics.instance.LogScreen("Abandoned Graveyard");

        // timer is zeroed here and then set to timerMax below, so each level starts with a full
        // period and count at 0.
        timer = 0;
        count = 0;
        style = new GUIStyle();
        // The PickingItems on the object named "Player" supplies the name that Update matches
        // against.
        tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
        buttons = GameObject.FindGameObjectsWithTag("Buttons");
        tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
        LevelSpawner = GameObject.Find("GeneralScripts").GetComponent<PlayerSpawningLevel2>();
        // The spawner's hiddenObjects must hold at most five entries, or the copy runs past this
        // array. OnGUI reads all five slots by name, so each slot must also be filled here.
        fiveObjects = new GameObject[5];
        check = 0;
        timer = timerMax;
        //fitting 5 objects in side an array to draw in gui
        for (int i = 0; i < LevelSpawner.hiddenObjects.Length; i++)
        {
            fiveObjects[i] = LevelSpawner.hiddenObjects[i];
            print(fiveObjects[i].name);
        }
    }

    void OnEnable()
    {
        // Subscribes to the static EasyButton event; OnDisable and OnDestroy remove the handler
        // again.
        EasyButton.On_ButtonDown += On_ButtonDown;
    }
    void OnDisable()
    {
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }
    void OnDestroy()
    {
        // Repeats the unsubscribe from OnDisable; removing a handler that is no longer attached to
        // a C# event does nothing.
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }
    /// <summary>
    /// Only the "Pause" button name is handled. Resuming goes through the resume button drawn in
    /// OnGUI, not through this event.
    /// </summary>
    void On_ButtonDown(string buttonName)
    {
        if (buttonName == "Pause")
        {
            pause=true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        //When press Escape go back to Level selector
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Runs whether or not the game is paused, and shows the ad step before loading the
            // level select scene.
            ShowInterstitialAds();
            Application.LoadLevel("AbundanedGraveyard(Levels)");
        }
        //We loop on the 5 hidden objects to detect them 
        //each ticket will appear once the game found the right object
        //assigned to each tickest as well.
        for (int i = 0; i < LevelSpawner.hiddenObjects.Length; i++)
        {
            //This is the code that makes sure that the selected objects have a "--Found" in their name
            // we use that to detect if game succesfully found that object or not.
            if (LevelSpawner.hiddenObjects[i].name.Equals(tempFoundItem.pickedItemName))
            {
                // Replacing the whole name with itself plus the suffix turns "Pie" into
                // "Pie--Found". Once renamed, the name no longer equals pickedItemName, so each
                // object matches only once and check grows by one per object. If two hidden
                // objects share a name, both match in the same frame and check rises by two.
                LevelSpawner.hiddenObjects[i].name = LevelSpawner.hiddenObjects[i].name.Replace(LevelSpawner.hiddenObjects[i].name, LevelSpawner.hiddenObjects[i].name + "--Found");
                //we assign each ticket to its right object
                switch (LevelSpawner.hiddenObjects[i].name)
                {
                    // A name missing from these cases is still renamed and counted in check, but
                    // no flag is set. OnGUI then draws no picture for that slot, before or after
                    // it is found.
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
                // check counts found objects; OnGUI starts the completion sequence when it equals
                // 5.
                check++;
            }
        }
        //Time handling
        if (pause)
        {
            // Time scale and timer visibility are rewritten every frame from pause alone. For that
            // reason the fail and completion panels in OnGUI set them again on each GUI pass.
            Time.timeScale = 0;
            timerVisibiltyCheck = true;
        }
        else
        {
            Time.timeScale = 1;
            timerVisibiltyCheck = false;
        }

        if (!levelCompleteCheck)
        {
            // Time.deltaTime is scaled, so the countdown stops while timeScale is 0. With timerMax
            // 60: once timer drops below 0 it is reset to 60 and count goes from 0 to 1, and the
            // fifth expiry sets count to 5. After that timer keeps falling with no reset, but no
            // label shows it.
            timer -= Time.deltaTime;
            if (timer < 0 && count < 5)
            {
                timer = timerMax;
                count++;
            }
        }
    }

    void OnGUI()
    {
        // Only the timer label uses this style: 30 point bold white text.
        style.fontSize = 30;
        style.fontStyle = FontStyle.Bold;
        style.normal.textColor = Color.white;
        //Here we use the picked pause scripts and disable them
        if (pause)
        {
            // Hides the tagged buttons while the pause panel is shown; the running HUD branch
            // turns them back on.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].gameObject.SetActive(false);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f), pausedBox);
            // GUI.Button with the "label" style draws just the texture and returns true on a
            // click. Clearing pause lets Update restore timeScale 1 on the next frame.
            if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), resumeBtn, "label"))
            {
                pause = false;
            }
            //replay level
            if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
            {
                // Reloads the current scene, which runs this HUD's Start again with fresh state.
                Application.LoadLevel(Application.loadedLevel);
            }
            //back to level menu
            if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.52f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
            {
                // Each case writes back the score already stored, so leaving from the pause panel
                // keeps the saved score unchanged. A Level outside 11 to 20 skips the switch.
                int currentLevel = PlayerPrefs.GetInt("Level");
                switch (currentLevel)
                {
                    case 11:
                        PlayerPrefs.SetInt("Level11_Score", PlayerPrefs.GetInt("Level11_Score"));
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Level12_Score", PlayerPrefs.GetInt("Level12_Score"));
                        break;
                    case 13:
                        PlayerPrefs.SetInt("Level13_Score", PlayerPrefs.GetInt("Level13_Score"));
                        break;
                    case 14:
                        PlayerPrefs.SetInt("Level14_Score", PlayerPrefs.GetInt("Level14_Score"));
                        break;
                    case 15:
                        PlayerPrefs.SetInt("Level15_Score", PlayerPrefs.GetInt("Level15_Score"));
                        break;
                    case 16:
                        PlayerPrefs.SetInt("Level16_Score", PlayerPrefs.GetInt("Level16_Score"));
                        break;
                    case 17:
                        PlayerPrefs.SetInt("Level17_Score", PlayerPrefs.GetInt("Level17_Score"));
                        break;
                    case 18:
                        PlayerPrefs.SetInt("Level18_Score", PlayerPrefs.GetInt("Level18_Score"));
                        break;
                    case 19:
                        PlayerPrefs.SetInt("Level19_Score", PlayerPrefs.GetInt("Level19_Score"));
                        break;
                    case 20:
                        PlayerPrefs.SetInt("Level20_Score", PlayerPrefs.GetInt("Level20_Score"));
                        break;
                }

                ShowInterstitialAds();
                Application.LoadLevel("AbundanedGraveyard(Levels)");
            }
        }
        else if (!pause && count != 5 && !drawGUI)
        {
            //same as above but in revers using the array and for loops
            for (int i = 0; i < buttons.Length; i++)
            {
                // This branch runs only during play: not paused, not failed, and before drawGUI is
                // set. The tagged buttons are re-enabled on every pass.
                buttons[i].gameObject.SetActive(true);
            }
            //local variable to store the position from which objects will be
            //drawn on the screen
            float tickedOffset = 0;
            //drow 5 objects from the array
            //for each object we match it with the tickect its siggnel
            for (int i = 0; i < fiveObjects.Length; i++)
            {
                // Ticked pass: a slot gets its ticked picture only when its name carries "--Found"
                // and the matching flag was set in Update.
                switch (fiveObjects[i].name)
                {
                    case "Carrot--Found":
                        if (carrotCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), carrotTicked);
                        }
                        break;
                    case "Knife--Found":
                        if (knifeCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), knifeTicked);
                        }
                        break;
                    case "Treasure--Found":
                        if (treaureCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), treaureTicked);
                        }
                        break;
                    case "Watermelon--Found":
                        if (watermelonCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), watermelonTicked);
                        }
                        break;
                    case "Pie--Found":
                        if (pieCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), pieTicked);
                        }
                        break;
                    case "Corn--Found":
                        if (cornCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), cornTicked);
                        }
                        break;
                    case "Onion--Found":
                        if (onionCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), onionTicked);
                        }
                        break;
                    case "Pink Donut--Found":
                        if (donutCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), donutTicked);
                        }
                        break;
                    case "SpikeBall--Found":
                        if (ballCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), ballTicked);
                        }
                        break;
                    case "GiftPack--Found":
                        if (giftCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), giftTicked);
                        }
                        break;
                    case "IceCream--Found":
                        if (icecreamCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), icecreamTicked);
                        }
                        break;
                    case "Pizza--Found":
                        if (pizzaCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), pizzaTicked);
                        }
                        break;
                    case "Hambuger--Found":
                        if (burgerCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), burgerTicked);
                        }
                        break;
                    case "Cake--Found":
                        if (cakeCheck)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + tickedOffset), Screen.width * 0.1f, Screen.height * 0.1f), cakeTicked);
                        }
                        break;
                }
                // The offset grows even when nothing is drawn, so slot i always sits at 0.2 +
                // 0.085 * i of the screen height; slot 3, for example, starts at 0.455. Both
                // passes use the same positions.
                tickedOffset = tickedOffset + 0.085f;
            }
            //We duplicate the above and add it draw the objects out side when not found yet
            float plainOffset = 0;
            // Plain pass: it matches only names without the suffix, so each slot shows either its
            // plain or its ticked picture, never both.
            for (int i = 0; i < fiveObjects.Length; i++)
            {
                switch (fiveObjects[i].name)
                {

                    case "Carrot":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), carrot);
                        break;
                    case "Knife":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), knife);
                        break;
                    case "Treasure":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), treaure);
                        break;
                    case "Watermelon":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), watermelon);
                        break;
                    case "Pie":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), pie);
                        break;
                    case "Corn":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), corn);
                        break;
                    case "Onion":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), onion);
                        break;
                    case "Pink Donut":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), donut);
                        break;
                    case "SpikeBall":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), ball);
                        break;
                    case "GiftPack":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), gift);
                        break;
                    case "IceCream":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), icecream);
                        break;
                    case "Pizza":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), pizza);
                        break;
                    case "Hambuger":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), burger);
                        break;
                    case "Cake":
                        GUI.DrawTexture(new Rect(Screen.width * 0.875f, Screen.height * (0.2f + plainOffset), Screen.width * 0.1f, Screen.height * 0.1f), cake);
                        break;
                }
                plainOffset = plainOffset + 0.085f;
            }
        }

        //Draw the timer with the minutes left
        if (!timerVisibiltyCheck)
        {
            // Because this sits outside the play-state branch, the background also shows during
            // the two-second delay after completion, until drawGUI switches to the completion
            // panel.
            GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.125f, Screen.height * 0.09f), timerBg);
        }
        // The minutes shown are always 4 - count and starCheck gets the same value. count 0 shows
        // "4 : seconds" and count 4 shows "0 : seconds". At count 5 no label is drawn and the fail
        // panel takes over.
        if (count == 0 && !timerVisibiltyCheck)
        {
            // The cast to int truncates, so timer 37.8 shows "4 : 37". Update resets timer before
            // this pass, so a negative value is not shown while count is below 5.
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "4 : " + seconds, style);
            // starCheck stops changing once timerVisibiltyCheck turns true, so the completion
            // panel reads the value from the last visible pass.
            starCheck = 4;
        }
        if (count == 1 && !timerVisibiltyCheck)
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "3 : " + seconds, style);
            starCheck = 3;
        }
        if (count == 2 && !timerVisibiltyCheck)
        {
            int seconds = (int)timer;
            starCheck = 2;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "2 : " + seconds, style);
        }
        if (count == 3 && !timerVisibiltyCheck)
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "1 : " + seconds, style);
            starCheck = 1;
        }
        if (count == 4 && !timerVisibiltyCheck)
        {
            int seconds = (int)timer;
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.22f, Screen.width * 0.1f, Screen.height * 0.1f), "0 : " + seconds, style);
            starCheck = 0;
        }
        if (count == 5)
        {
            // Update sets timeScale back to 1 and timerVisibiltyCheck back to false on every
            // unpaused frame, so the fail panel sets both again on each pass.
            timerVisibiltyCheck = true;
            Time.timeScale = 0;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].gameObject.SetActive(false);
            }
            // The panel spans 0.25 to 0.75 of the screen width and 0.3 to 0.7 of the height. All
            // three stars on it are drawn dull.
            GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f), failBox);

            //scorBaord when level failed buttons
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.56f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
            {
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.56f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
            {
                ShowInterstitialAds();
                Application.LoadLevel("AbundanedGraveyard(Levels)");
            }

            //Draw the three stars in scorebaord
            GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
            GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
            GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.1f), dullStar, "label");
        }

        //When all objects are found
        //The game creates a delay using a courtine
        //before drawing the scoreboard
        if (check == 5)
        {
            // Stops the countdown from the next Update onward. wait() is started on every GUI pass
            // while check is 5, so several coroutines may run. The first to finish sets drawGUI
            // and the others set it again. The completion panel waits on that flag.
            levelCompleteCheck = true;
            StartCoroutine(wait());
            if (drawGUI)
            {
                timerVisibiltyCheck = true;
                Time.timeScale = 0;
                // Unlocks the next level once. With Level 13 and OpenLevel 13 it stores 14; if
                // OpenLevel is already 16, it is left alone.
                int level = PlayerPrefs.GetInt("Level");
                if (!counter)
                {
                    if (level >= PlayerPrefs.GetInt("OpenLevel"))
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

                //Draw stars according to time spent.
                //3 stars with 3 or more minutes left
                //2 stars with 1 or 2 minutes left
                //1 star with less than a minute left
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

                //scorBaord when level complete buttons
                if (GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), menuBtn, "label"))
                {

                    // Saves starCheck + 1 as the level's score, so 4 minutes left stores 5 and
                    // under a minute stores 1. A Level outside 11 to 20 saves nothing.
                    int currentLevel = PlayerPrefs.GetInt("Level");
                    switch (currentLevel)
                    {
                        case 11:
                            PlayerPrefs.SetInt("Level11_Score", starCheck + 1);
                            break;
                        case 12:
                            PlayerPrefs.SetInt("Level12_Score", starCheck + 1);
                            break;
                        case 13:
                            PlayerPrefs.SetInt("Level13_Score", starCheck + 1);
                            break;
                        case 14:
                            PlayerPrefs.SetInt("Level14_Score", starCheck + 1);
                            break;
                        case 15:
                            PlayerPrefs.SetInt("Level15_Score", starCheck + 1);
                            break;
                        case 16:
                            PlayerPrefs.SetInt("Level16_Score", starCheck + 1);
                            break;
                        case 17:
                            PlayerPrefs.SetInt("Level17_Score", starCheck + 1);
                            break;
                        case 18:
                            PlayerPrefs.SetInt("Level18_Score", starCheck + 1);
                            break;
                        case 19:
                            PlayerPrefs.SetInt("Level19_Score", starCheck + 1);
                            break;
                        case 20:
                            PlayerPrefs.SetInt("Level20_Score", starCheck + 1);
                            break;
                    }

                    ShowInterstitialAds();
                    Application.LoadLevel("AbundanedGraveyard(Levels)");
                }
                if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), replyBtn, "label"))
                {
                    // Replay reloads the scene without saving a score for this completion.
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(Screen.width * 0.59f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.15f), nextLevelBtn, "label"))
                {
                    // Level is raised before the switch, but the switch still reads the old value
                    // in currentLevel. Clearing level 20 moves on to the DesertCold scene instead of
                    // another AbundanedGraveyard level. Level 11 loads the next level without
                    // calling ShowInterstitialAds.
                    int currentLevel = PlayerPrefs.GetInt("Level");
                    // Raising Level before the load means the reloaded scene reads the next level
                    // number. A Level outside 11 to 20 is still raised, but no scene is loaded.
                    PlayerPrefs.SetInt("Level", currentLevel + 1);
                    print("level" + currentLevel);
                    switch (currentLevel)
                    {
                        case 11:
                            PlayerPrefs.SetInt("Level11_Score", starCheck + 1);
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 12:
                            PlayerPrefs.SetInt("Level12_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 13:
                            PlayerPrefs.SetInt("Level13_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 14:
                            PlayerPrefs.SetInt("Level14_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 15:
                            PlayerPrefs.SetInt("Level15_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 16:
                            PlayerPrefs.SetInt("Level16_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 17:
                            PlayerPrefs.SetInt("Level17_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 18:
                            PlayerPrefs.SetInt("Level18_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 19:
                            PlayerPrefs.SetInt("Level19_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("AbundanedGraveyard");
                            break;
                        case 20:
                            PlayerPrefs.SetInt("Level20_Score", starCheck + 1);
                            ShowInterstitialAds();
                            Application.LoadLevel("DesertCold");
                            break;
                    }
                }
            }
        }
    }
    //Courtine to wait before the scoreboard
    //is drawn after completing the level
    IEnumerator wait()
    {
        // WaitForSeconds counts scaled time, so the two seconds pass only while timeScale is above
        // 0. Once set, drawGUI stays true for the rest of the scene.
        yield return new WaitForSeconds(2f);
        drawGUI = true;
    }
}
