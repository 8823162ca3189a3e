/*
 * Runs a timed hidden-object level. Start copies the spawner's hidden objects into fiveObjects.
 * Update marks an object found when the player's picked item name matches it, by appending
 * "--Found" to the GameObject's name and setting a per-item flag. OnGUI reads those names through
 * fiveObjects, which references the same GameObjects, and draws the checklist, the timer and the
 * pause, fail and completion panels with Unity's immediate-mode GUI. Time runs as up to five
 * periods of timerMax seconds counted by count: five expired periods fail the level, five found
 * objects complete it, and the stars depend on how many periods had passed. Scores, unlocked
 * levels and an ad-alternation flag are kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class HiddenObjectsLevel : MonoBehaviour 
{
	/// <summary>
	/// Objects tagged "Buttons", found in Start; hidden while the pause, fail or completed panel is
	/// drawn and shown again during normal play.
	/// </summary>
	public GameObject[] buttons;
	/// <summary>
	/// The player's PickingItems; Update compares its pickedItemName against each hidden object's
	/// name every frame.
	/// </summary>
	public PickingItems tempFoundItem;

	GUIStyle style;

	/// <summary>
	/// Number of name matches so far; OnGUI treats exactly 5 as level complete.
	/// </summary>
	public int check = 0;
	/// <summary>
	/// Length in seconds of one timer period; the level fails after five periods, so 300 seconds
	/// with the default 60.
	/// </summary>
	public float timerMax = 60;
	/// <summary>
	/// Set by the "Pause" button event and cleared only by the resume button in the pause panel.
	/// </summary>
	public bool pause;
	/// <summary>
	/// Guards the OpenLevel unlock on completion so it runs once, even though OnGUI repeats every
	/// GUI event.
	/// </summary>
	public bool counter = false;
	/// <summary>
	/// Holds the same GameObject references as the spawner's hiddenObjects, so the renames made in
	/// Update are visible here to OnGUI's checklist.
	/// </summary>
	public GameObject[] fiveObjects;
	public Texture2D background;
	public Texture2D pausedBox;
	public Texture2D failBox;
	public Texture2D helpBtn,resumeBtn,menuBtn;
	public Texture2D timerBg;
	public Texture2D completedBox;
	public Texture2D replyBtn,nextLevelBtn;
	public Texture2D brightStar,dullStar;
	public Texture2D pizza,icecream,gift,ball,donut,onion,corn,watermelon,pie,treaure,knife,carrot,burger,cake;
	public Texture2D pizzaTicked,icecreamTicked,giftTicked,ballTicked,donutTicked,onionTicked,cornTicked,watermelonTicked,pieTicked,treaureTicked,knifeTicked,carrotTicked,burgerTicked,cakeTicked;
	/// <summary>
	/// Per-item found flags, set in Update beside the rename; OnGUI draws an item's ticked icon
	/// only when its name ends in "--Found" and its flag is set.
	/// </summary>
	public bool pizzaCheck = false,icecreamCheck = false,giftCheck = false,ballCheck = false,donutCheck = false,onionCheck = false,cornCheck = false,watermelonCheck = false,pieCheck = false,treaureCheck = false,knifeCheck = false,carrotCheck = false;
	public bool burgerCheck = false,cakeCheck = false;
	/// <summary>
	/// Set once check reaches 5; stops the countdown in Update.
	/// </summary>
	private bool levelCompleteCheck;
	/// <summary>
	/// Becomes true two seconds after completion via wait(); until then the checklist stays on
	/// screen, afterwards the completed panel replaces it.
	/// </summary>
	public bool drawGUI;
	/// <summary>
	/// When true, the timer background and label are hidden and starCheck stops being updated.
	/// </summary>
	private bool timerVisibiltyCheck;
	private bool levelFailCheck;
	/// <summary>
	/// Seconds left in the current period, counting down from timerMax.
	/// </summary>
	float timer ;
	/// <summary>
	/// count is the number of expired periods (0 to 5, where 5 means failure); starCheck is the
	/// star tier 4 down to 0, derived from count while the timer is drawn.
	/// </summary>
	public int count = 0,starCheck;
	public  PlayerSpawningLevel3 LevelSpawner;
	/// <summary>
	/// Found by tag in Awake, so the scene needs a GameObject tagged "AdsGameObject" that carries
	/// an Ads component.
	/// </summary>
	private Ads _ads;
	
	void Awake ()
	{
		_ads = GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads>();
	}
	
	/// <summary>
	/// Alternates between two ad paths using the "aids" key. A stored 1 requests an Ads
	/// interstitial (free version only) and writes 0. Any other value, including an unset key read
	/// as 0, calls HZInterstitialAd.show and writes 1, so successive calls switch paths.
	/// </summary>
	public void ShowInterstitialAds()
	{
		if (PlayerPrefs.GetInt("aids") == 1)
		{
			if(_ads.IsFreeVersion)
			{
				_ads.RequestInterstitialAd();	
			}
			PlayerPrefs.SetInt("aids",0);
		}
		else
		{
			HZInterstitialAd.show("default");
			PlayerPrefs.SetInt("aids",1);
		}
	}
	
	/// <summary>
	/// Resets the timer state, looks up the player, the buttons and the spawner by name or tag, and
	/// copies the spawner's hidden objects into fiveObjects.
	/// </summary>
	void Start () 
	{
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen("Desert Cold");
		}
		timer = 0;
		count = 0;
		style = new GUIStyle();
		tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
		buttons = GameObject.FindGameObjectsWithTag("Buttons");
		tempFoundItem = GameObject.Find("Player").GetComponent<PickingItems>();
		LevelSpawner =GameObject.Find("GeneralScripts").GetComponent<PlayerSpawningLevel3>();
		fiveObjects = new GameObject[5];
		check = 0;
		// The first period starts full, so with timerMax 60 the label first reads "4 : 60".
		timer = timerMax;
		// Copies references only; fiveObjects has five slots, and OnGUI walks all five of them.
		for(int i = 0; i < LevelSpawner.hiddenObjects.Length; i++)
		{
			fiveObjects[i] = LevelSpawner.hiddenObjects[i];
			print(fiveObjects[i].name);
			
		}
	}
	
	/// <summary>
	/// Subscribes to EasyButton's static button-down event while enabled. OnDisable and OnDestroy
	/// both remove the handler; removing one that is already gone does nothing, so the second
	/// removal is harmless.
	/// </summary>
	void OnEnable()
    {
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
    /// Only a button named exactly "Pause" has an effect; other names are ignored.
    /// </summary>
    void On_ButtonDown(string buttonName)
    {
        if (buttonName == "Pause")
        {
            pause = true;
        }
    }
	
	void Update () 
	{
		// Escape leaves for the level-select scene, calling ShowInterstitialAds first.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ShowInterstitialAds();
			Application.LoadLevel("DesertCold(Levels)");
		}
	
		for (int i = 0; i < LevelSpawner.hiddenObjects.Length; i++)
		{
			if(LevelSpawner.hiddenObjects[i].name.Equals(tempFoundItem.pickedItemName))
			{
				// Replacing the whole name with itself plus the suffix appends "--Found", so
				// "Carrot" becomes "Carrot--Found". The renamed object no longer equals a plain
				// pickedItemName such as "Carrot", so later frames with the same picked name don't
				// count it again.
				LevelSpawner.hiddenObjects[i].name=LevelSpawner.hiddenObjects[i].name.Replace(LevelSpawner.hiddenObjects[i].name,LevelSpawner.hiddenObjects[i].name+"--Found");
				// Case labels must equal the spawned object names plus "--Found" exactly. A name
				// missing here is still counted in check but gets no flag, so no ticked icon is
				// drawn for it.
				switch (LevelSpawner.hiddenObjects[i].name)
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
				// Each match adds one, so check reaches 5 after five matches.
				check++;
			}
		}
	
		// With timeScale 0, Time.deltaTime is 0, so the countdown below also stops while paused.
		if(pause)
		{
			Time.timeScale = 0f;
			timerVisibiltyCheck= true;
		}
		else
		{
			Time.timeScale = 1f;
			timerVisibiltyCheck= false;
		}
	
		// Example with timerMax 60: after 60 seconds timer drops below 0, is reset to 60 and count
		// becomes 1. The fifth expiry sets count to 5, and the count<5 guard keeps it there.
		if(!levelCompleteCheck)
		{
			timer -= Time.deltaTime;
			if(timer<0 && count<5)	
			{
				timer = timerMax;
				count++;
			}
		}
	}
	
	/// <summary>
	/// The if blocks below are mostly independent, so the timer and a panel can be drawn in the
	/// same pass.
	/// </summary>
	void OnGUI()
	{
		style.fontSize = 30;
		style.fontStyle = FontStyle.Bold;
		style.normal.textColor = Color.white;
		
		if(pause)
		{
			for(int i = 0; i < buttons.Length; i++)
			{
				buttons[i].gameObject.SetActive(false);
			}
			
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height * 0.3f,Screen.width * 0.5f,Screen.height * 0.4f),pausedBox);
			
			if(GUI.Button(new Rect(Screen.width * 0.28f,Screen.height * 0.52f,Screen.width * 0.15f,Screen.height * 0.15f),resumeBtn,"label"))
			{
				pause = false;
			}
			if(GUI.Button(new Rect(Screen.width * 0.43f,Screen.height * 0.52f,Screen.width * 0.15f,Screen.height * 0.15f),replyBtn,"label"))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width * 0.58f,Screen.height * 0.52f,Screen.width * 0.15f,Screen.height * 0.15f),menuBtn,"label"))
			{
				// Writes the current level's stored score back with the value it already holds
				// (levels 21 to 30), then leaves for the level-select scene.
				int currentLevel =PlayerPrefs.GetInt("Level");
				switch (currentLevel)
				{
				case 21:
					PlayerPrefs.SetInt("Level21_Score",PlayerPrefs.GetInt("Level21_Score"));
					break;
				case 22:
					PlayerPrefs.SetInt("Level22_Score",PlayerPrefs.GetInt("Level22_Score"));
					break;
				case 23:
					PlayerPrefs.SetInt("Level23_Score",PlayerPrefs.GetInt("Level23_Score"));
					break;
				case 24:
					PlayerPrefs.SetInt("Level24_Score",PlayerPrefs.GetInt("Level24_Score"));
					break;
				case 25:
					PlayerPrefs.SetInt("Level25_Score",PlayerPrefs.GetInt("Level25_Score"));
					break;
				case 26:
					PlayerPrefs.SetInt("Level26_Score",PlayerPrefs.GetInt("Level26_Score"));
					break;				
				case 27:
					PlayerPrefs.SetInt("Level27_Score",PlayerPrefs.GetInt("Level27_Score"));
					break;
				case 28:
					PlayerPrefs.SetInt("Level28_Score",PlayerPrefs.GetInt("Level28_Score"));
					break;
				case 29:
					PlayerPrefs.SetInt("Level29_Score",PlayerPrefs.GetInt("Level29_Score"));
					break;
				case 30:
					PlayerPrefs.SetInt("Level30_Score",PlayerPrefs.GetInt("Level30_Score"));
					break;
				}
				ShowInterstitialAds();
				Application.LoadLevel("DesertCold(Levels)");
			}
		}
		else if(pause == false && count != 5 && drawGUI == false)
		{
			for(int i = 0; i < buttons.Length; i++)
			{
				buttons[i].gameObject.SetActive(true);
			}
				// Each row sits 0.085 of screen height below the previous one, starting at 0.2;
				// the third slot (i = 2) is drawn at 0.37 of screen height.
				float tickedOffset = 0f;
		// This pass draws ticked icons for names ending in "--Found", and the next pass draws
		// plain icons for bare names, so a slot shows one or the other. A name matching neither
		// list draws nothing.
		for (int i = 0; i < fiveObjects.Length; i++)
			{
				switch (fiveObjects[i].name)
				{
				case "Carrot--Found":
					if(carrotCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),carrotTicked);
						
					}
					break;
				case "Knife--Found":
					if(knifeCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),knifeTicked);					
					}
					break;
				case "Treasure--Found":
					if(treaureCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),treaureTicked);
					}
					break;
				case "Watermelon--Found":
					if(watermelonCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),watermelonTicked);
					}
					break;
				case "Pie--Found":
					if(pieCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),pieTicked);
					}
					break;
				case "Corn--Found":
					if(cornCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),cornTicked);
					}
					break;
				case "Onion--Found":
					if(onionCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),onionTicked);
					}
					break;
				case "Pink Donut--Found":
					if(donutCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),donutTicked);
					}
					break;
				case "SpikeBall--Found":
					if(ballCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),ballTicked);
					}
					break;
				case "GiftPack--Found":
					if(giftCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),giftTicked);
					}
					break;
				case "IceCream--Found":
					if(icecreamCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),icecreamTicked);
					}
					break;
				case "Pizza--Found":
					if(pizzaCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),pizzaTicked);
					}
					break;
				case "Hambuger--Found":
					if(burgerCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),burgerTicked);
					}
					break;
				case "Cake--Found":
					if(cakeCheck)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+tickedOffset),Screen.width * 0.1f,Screen.height *0.1f),cakeTicked);
					}
					break;
				}
				// The offset grows even when nothing is drawn, so each item keeps its own row.
				tickedOffset=tickedOffset + 0.085f;
			}
		
			float plainOffset = 0f;
			for (int i = 0; i < fiveObjects.Length; i++)
			{

				// Keys are the bare names and must match the "--Found" cases above without the
				// suffix.
				switch (fiveObjects[i].name)
				{
				case "Carrot":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),carrot);
					break;
				case "Knife":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),knife);
					break;
				case "Treasure":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),treaure);
					break;
				case "Watermelon":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),watermelon);
					break;
				case "Pie":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),pie);
					break;
				case "Corn":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),corn);
					break;
				case "Onion":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),onion);
					break;
				case "Pink Donut":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),donut);
					break;
				case "SpikeBall":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),ball);
					break;
				case "GiftPack":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),gift);
					break;
				case "IceCream":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),icecream);
					break;
				case "Pizza":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),pizza);
					break;
				case "Hambuger":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),burger);
					break;
				case "Cake":
					GUI.DrawTexture(new Rect(Screen.width * 0.875f,Screen.height *(0.2f+plainOffset),Screen.width * 0.1f,Screen.height *0.1f),cake);
					break;
				}
				plainOffset=plainOffset + 0.085f;
			}
		}
		
		if(!timerVisibiltyCheck)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.03f,Screen.height * 0.2f,Screen.width * 0.125f,Screen.height * 0.09f),timerBg);
		}
		
		// The label shows how many periods remain after this one, then whole seconds left in this
		// period: count 1 with timer 42.7 gives "3 : 42" and starCheck 3. starCheck changes only
		// while the timer is visible, so it keeps its last value once a panel hides the timer.
		if(count == 0 && !timerVisibiltyCheck)
		{
			int seconds = (int)timer;
			GUI.Label(new Rect(Screen.width * 0.05f,Screen.height * 0.22f , Screen.width * 0.1f, Screen.height * 0.1f), "4 : " + seconds.ToString(),style);
			starCheck = 4;
		}
		
		if(count == 1 && !timerVisibiltyCheck)
		{
			int seconds = (int)timer;
			GUI.Label(new Rect(Screen.width * 0.05f,Screen.height * 0.22f , Screen.width * 0.1f, Screen.height * 0.1f), "3 : " + seconds.ToString(),style);
			starCheck = 3;
		}
		
		if(count == 2 && !timerVisibiltyCheck)
		{
			int seconds = (int)timer;
			GUI.Label(new Rect(Screen.width * 0.05f,Screen.height * 0.22f , Screen.width * 0.1f, Screen.height * 0.1f), "2 : " + seconds.ToString(),style);
			starCheck = 2;
		}
		
		if(count == 3 && !timerVisibiltyCheck)
		{
			int seconds = (int)timer;
			GUI.Label(new Rect(Screen.width * 0.05f,Screen.height * 0.22f , Screen.width * 0.1f, Screen.height * 0.1f), "1 : " + seconds.ToString(),style);
			starCheck = 1;
		}
		
		if(count == 4 && !timerVisibiltyCheck)
		{
			int seconds = (int)timer;
			GUI.Label(new Rect(Screen.width * 0.05f,Screen.height * 0.22f , Screen.width * 0.1f, Screen.height * 0.1f), "0 : " + seconds.ToString(),style);
			starCheck = 0;
		}
		
		// Five expired periods bring up the fail panel with replay and menu buttons. The three
		// dull stars use GUI.Button only as images, and their results are ignored.
		if(count == 5)
		{
			timerVisibiltyCheck = true;
			Time.timeScale = 0;
			for(int i = 0; i < buttons.Length; i++)
			{
				buttons[i].gameObject.SetActive(false);
			}
			
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height * 0.3f,Screen.width * 0.5f,Screen.height * 0.4f),failBox);
			
			if(GUI.Button(new Rect(Screen.width * 0.35f,Screen.height * 0.56f,Screen.width * 0.15f,Screen.height * 0.15f),replyBtn,"label"))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width * 0.5f,Screen.height * 0.56f,Screen.width * 0.15f,Screen.height * 0.15f),menuBtn,"label"))
			{
				ShowInterstitialAds();
				Application.LoadLevel("DesertCold(Levels)");
			}
			
			GUI.Button(new Rect(Screen.width * 0.42f,Screen.height * 0.48f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
			GUI.Button(new Rect(Screen.width * 0.47f,Screen.height * 0.48f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
			GUI.Button(new Rect(Screen.width * 0.52f,Screen.height * 0.48f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
		}

		// On completion, levelCompleteCheck stops the countdown. wait() sets drawGUI after two
		// seconds, and until then the checklist branch keeps showing the found items.
		// StartCoroutine is called on every GUI pass while check is 5.
		if (check == 5)
		{
			levelCompleteCheck = true;
			StartCoroutine(wait());
			if(drawGUI)
			{
			timerVisibiltyCheck = true;
			Time.timeScale = 0;
			int level = PlayerPrefs.GetInt("Level");
			// Unlocks the next level only if this one is at or beyond the highest opened, so
			// replaying an earlier level never lowers OpenLevel; Level 23 with OpenLevel 23 stores
			// 24.
			if(!counter)
			{
				if(level >= PlayerPrefs.GetInt("OpenLevel"))
				{
					PlayerPrefs.SetInt("OpenLevel",level + 1);
					
				}
				counter = true;
			}
			
			for(int i = 0; i < buttons.Length; i++)
			{
				buttons[i].gameObject.SetActive(false);
			}
				
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height * 0.3f,Screen.width * 0.5f,Screen.height * 0.4f),completedBox);
					
					// Star tiers: starCheck 4 or 3 shows three bright stars, 2 or 1 shows two, and
					// 0 shows one.
					if(starCheck == 4 || starCheck == 3)
					{
						GUI.Button(new Rect(Screen.width * 0.42f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
						GUI.Button(new Rect(Screen.width * 0.47f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
						GUI.Button(new Rect(Screen.width * 0.52f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
					}
					
					if( starCheck == 2 || starCheck == 1)
					{
						GUI.Button(new Rect(Screen.width * 0.42f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
						GUI.Button(new Rect(Screen.width * 0.47f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
						GUI.Button(new Rect(Screen.width * 0.52f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
					}
					
					if(starCheck == 0)
					{
						GUI.Button(new Rect(Screen.width * 0.42f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), brightStar,"label");
						GUI.Button(new Rect(Screen.width * 0.47f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
						GUI.Button(new Rect(Screen.width * 0.52f,Screen.height * 0.47f,Screen.width * 0.1f,Screen.height * 0.1f), dullStar,"label");
					}
					
					// Saves starCheck + 1 (1 to 5) under the current level's key for levels 21 to
					// 30. Finishing during the second period gives starCheck 3 and a stored score
					// of 4.
					if(GUI.Button(new Rect(Screen.width * 0.29f,Screen.height * 0.55f,Screen.width * 0.15f,Screen.height * 0.15f),menuBtn,"label"))
					{
						int currentLevel =PlayerPrefs.GetInt("Level");
						switch (currentLevel)
						{
						case 21:
							PlayerPrefs.SetInt("Level21_Score",starCheck +1);
							break;
						case 22:
							PlayerPrefs.SetInt("Level22_Score",starCheck +1);
							break;
						case 23:
							PlayerPrefs.SetInt("Level23_Score",starCheck +1);
							break;
						case 24:
							PlayerPrefs.SetInt("Level24_Score",starCheck +1);
							break;
						case 25:
							PlayerPrefs.SetInt("Level25_Score",starCheck +1);
							break;
						case 26:
							PlayerPrefs.SetInt("Level26_Score",starCheck +1);
							break;				
						case 27:
							PlayerPrefs.SetInt("Level27_Score",starCheck +1);
							break;
						case 28:
							PlayerPrefs.SetInt("Level28_Score",starCheck +1);
							break;
						case 29:
							PlayerPrefs.SetInt("Level29_Score",starCheck +1);
							break;
						case 30:
							PlayerPrefs.SetInt("Level30_Score",starCheck +1);
							break;
						}
						ShowInterstitialAds();
						Application.LoadLevel("DesertCold(Levels)");
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.44f,Screen.height * 0.55f,Screen.width * 0.15f,Screen.height * 0.15f),replyBtn,"label"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
					
					// The Level pref is incremented before the switch, which still uses the old
					// value to pick the score key. Level 30 goes to "MainLevels" and the others
					// reload "DesertCold"; levels 21 and 28 skip ShowInterstitialAds. For a Level
					// outside 21 to 30 the pref is still incremented, but no scene is loaded.
					if(GUI.Button(new Rect(Screen.width * 0.59f,Screen.height *0.55f,Screen.width * 0.15f,Screen.height * 0.15f),nextLevelBtn,"label"))
					{
						int currentLevel =PlayerPrefs.GetInt("Level");
						PlayerPrefs.SetInt("Level",currentLevel+1);
						print("level"+currentLevel);
						switch (currentLevel)
						{
						case 21:
							PlayerPrefs.SetInt("Level21_Score", starCheck + 1);
							Application.LoadLevel("DesertCold");
							break;
						case 22:
							PlayerPrefs.SetInt("Level22_Score",starCheck + 1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 23:
							PlayerPrefs.SetInt("Level23_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 24:
							PlayerPrefs.SetInt("Level24_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 25:
							PlayerPrefs.SetInt("Level25_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 26:
							PlayerPrefs.SetInt("Level26_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;				
						case 27:
							PlayerPrefs.SetInt("Level27_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 28:
							PlayerPrefs.SetInt("Level28_Score",starCheck +1);
							Application.LoadLevel("DesertCold");
							break;
						case 29:
							PlayerPrefs.SetInt("Level29_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("DesertCold");
							break;
						case 30:
							PlayerPrefs.SetInt("Level30_Score",starCheck +1);
							ShowInterstitialAds();
							Application.LoadLevel("MainLevels");
							break;
						}

					}
				}
		}
	}
	
	/// <summary>
	/// Waits two seconds of scaled game time, then sets drawGUI so OnGUI switches from the
	/// checklist to the completed panel.
	/// </summary>
	IEnumerator wait()
	{	
		yield return new WaitForSeconds(2.0f);
		drawGUI = true;
	}
}
