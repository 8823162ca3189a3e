// Unity's part, first half: the scenes the scripts expect, built on the engine stand-in in build
// order. The art is missing: each empty public Texture2D, AudioClip or prefab field gets a blank
// placeholder named after the field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>The hidden items' names, as the HUDs list them.</summary>
	static readonly string[] Items = { "Carrot", "Knife", "Treasure", "Watermelon", "Pie", "Corn", "Onion", "Pink Donut", "SpikeBall", "GiftPack", "IceCream", "Pizza", "Hambuger", "Cake" };

	public static void Add()
	{
		Add("Menu", Menu);
		Add("MainLevels", MainLevels);
		Add("FantasyGarden(Levels)", () => Levels(1, "FantasyGarden-Level10"));
		Add("AbundanedGraveyard(Levels)", () => Levels(11, "AbundanedGraveyard"));
		Add("DesertCold(Levels)", () => Levels(21, "DesertCold"));
		Add("FantasyGarden-Level10", Play<PlayerSpawningLevel1, Interface, Hints>);
		Add("AbundanedGraveyard", Play<PlayerSpawningLevel2, LevelHud, Hints2>);
		Add("DesertCold", Play<PlayerSpawningLevel3, HiddenObjectsLevel, Hints3>);
		Add("Reset", () => new GameObject("GeneralScripts").AddComponent<DeleteingPrefs>());
	}

	static void Add(string name, Action build) => Engine.AddScene(name, () =>
	{
		Common();
		build();
		Placeholders();
	});

	/// <summary>What every scene holds: ads, the camera with its music, analytics.</summary>
	static void Common()
	{
		var ads = new GameObject("AdsGameObject") { tag = "AdsGameObject" };
		ads.AddComponent<AdMobPlugin>();
		ads.AddComponent<Ads>();
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 20, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>().clip = Clip("music");
		camera.AddComponent<MusicOff>();
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
	}

	static void Menu()
	{
		var menu = new GameObject("GeneralScripts").AddComponent<MainMenu>();
		menu.btn1 = Button("Play", 800, 150, "On_ButtonDown");
		menu.btn2 = Button("More", 800, 250, "On_ButtonDown");
		menu.btn3 = Button("Share", 800, 350, "On_ButtonDown");
		menu.btn5 = Button("Sound", 800, 450, "On_ButtonDown");
		menu.btn6 = Button("SoundOff", 800, 450, "On_ButtonDown");
		Button("Help", 50, 600, "On_ButtonDown");
		Button("RateUs", 1030, 600, "On_ButtonDown");
		menu.quiter = new GameObject("quiter");
		Button("Yes", 440, 400, "On_ButtonDown").transform.parent = menu.quiter.transform;
		Button("No", 690, 400, "On_ButtonDown").transform.parent = menu.quiter.transform;
		new GameObject("GooglePlayCenterWrapper").AddComponent<GooglePlayCenterWrapper>();
	}

	static void MainLevels()
	{
		var screen = new GameObject("GeneralScripts").AddComponent<MainLevelScreen>();
		Button("level1", 140, 260, "clicker");
		Button("level2", 490, 260, "clicker");
		Button("level3", 840, 260, "clicker");
		screen.level2Lock = Button("level2Lock", 490, 260, "clicker");
		screen.level3Lock = Button("level3Lock", 840, 260, "clicker");
	}

	/// <summary>A world's level list: a button a level, named by its number.</summary>
	static void Levels(int first, string play)
	{
		new GameObject("GeneralScripts").AddComponent<LevelList>().playScene = play;
		for (int i = 0; i < 10; i++)
			Button((first + i).ToString(), 40 + 250 * (i % 5), 150 + 250 * (i / 5), "On_ButtonDown");
	}

	static void Play<TSpawner, THud, THints>() where TSpawner : MonoBehaviour, new() where THud : MonoBehaviour, new() where THints : MonoBehaviour, new()
	{
		var scripts = new GameObject("GeneralScripts");
		var complete = scripts.AddComponent<AudioSource>();
		complete.clip = Clip("completeSound");
		complete.enabled = false;
		var spawner = scripts.AddComponent<TSpawner>();
		scripts.AddComponent<THud>();
		scripts.AddComponent<THints>();

		// The touch buttons come before the Player, so that in each frame PickingItems' hold on Speed
		// follows their press events.
		Touch("Pause", 20, 20);
		Touch("Hint", 300, 20);
		Touch("Forward", 110, 470);
		Touch("Backward", 110, 630);
		Touch("Left", 20, 550);
		Touch("Right", 200, 550);

		var player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(0, 0, 10);
		player.AddComponent<Collider>();
		player.AddComponent<Animator>();
		var steps = player.AddComponent<AudioSource>();
		steps.clip = Clip("steps");
		steps.playOnAwake = false;
		player.AddComponent<PickingItems>();
		player.AddComponent<PlayerMovement>();
		player.AddComponent<MusicOff>();
		var root = new GameObject("Root");
		root.transform.parent = player.transform;
		root.AddComponent<AudioSource>().playOnAwake = false;

		// A solid wall 5 units behind where the third world leaves the Player, clear of the items and
		// the spawn points.
		new GameObject("Wall").AddComponent<Collider>().transform.position = new Vector3(0, 0, 5);

		// Five items a group, in a row across the top of the screen, clear of buttons and panels.
		for (int g = 1; g <= 10; g++)
		{
			var group = new GameObject("hiddenObjectsLevel" + g);
			for (int i = 0; i < 5; i++)
			{
				var item = new GameObject(Items[(5 * (g - 1) + i) % Items.Length]) { tag = "HiddenItems" };
				item.transform.parent = group.transform;
				item.transform.position = new Vector3(-20 + 10 * i, 0, 21);
				item.AddComponent<Collider>().isTrigger = true;
			}
			group.SetActive(false);
			typeof(TSpawner).GetField(group.name).SetValue(spawner, group);
		}
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>A button of the game's UI, 200 x 80 pixels.</summary>
	static GameObject Button(string name, float x, float y, string message)
	{
		var button = new GameObject(name).AddComponent<UiButton>();
		button.rect = new Rect(x, y, 200, 80);
		button.message = message;
		return button.gameObject;
	}

	/// <summary>An on-screen touch button, 80 x 80 pixels.</summary>
	static void Touch(string name, float x, float y)
	{
		var button = new GameObject(name) { tag = "Buttons" }.AddComponent<EasyButton>();
		button.buttonName = name;
		button.rect = new Rect(x, y, 80, 80);
	}

	static void Placeholders()
	{
		foreach (var behaviour in Engine.Objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (var field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.GetValue(behaviour) == null)
				{
					if (field.FieldType == typeof(Texture2D))
						field.SetValue(behaviour, new Texture2D { name = field.Name });
					else if (field.FieldType == typeof(AudioClip))
						field.SetValue(behaviour, Clip(field.Name));
					else if (field.FieldType == typeof(GameObject))
						field.SetValue(behaviour, Engine.Prefab(field.Name));
				}
	}
}

/// <summary>A button of the game's UI: a tap inside its rect sends its message with its name to
/// GeneralScripts, unless an active button made after it lies over the point.</summary>
public class UiButton : MonoBehaviour
{
	static readonly System.Collections.Generic.List<UiButton> all = new System.Collections.Generic.List<UiButton>();
	public Rect rect;
	public string message;

	void Awake() => all.Add(this);
	void OnDestroy() => all.Remove(this);

	void Update()
	{
		var point = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
		if (!Input.GetMouseButtonDown(0) || !rect.Contains(point))
			return;
		if (all.Skip(all.IndexOf(this) + 1).Any(b => b.gameObject.activeInHierarchy && b.rect.Contains(point)))
			return;
		GameObject.Find("GeneralScripts").SendMessage(message, name);
	}
}
