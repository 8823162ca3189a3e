using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as a player does, and reads what came back.</summary>
static class Play
{
	public static readonly List<string> Lines = new List<string>();

	public static void Start()
	{
		Lines.Clear();
		HZInterstitialAd.shown.Clear();
		HeyzapAds.publisherId = null;
		Game.Start(Lines.Add);
	}

	public static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Game.Run(command);
	}

	/// <summary>Starts the game and opens a level from its world's level list.</summary>
	public static void Level(int level)
	{
		Start();
		Run("load " + (level <= 10 ? "FantasyGarden(Levels)" : level <= 20 ? "AbundanedGraveyard(Levels)" : "DesertCold(Levels)"), "press " + level);
	}

	public static void Tap(GameObject o)
	{
		var point = Game.ScreenPoint(o);
		Run(FormattableString.Invariant($"tap {point.x} {point.y}"));
	}

	/// <summary>Taps every hidden item, then waits out the completed panel's delay.</summary>
	public static void FindAll()
	{
		foreach (var item in GameObject.FindGameObjectsWithTag("HiddenItems"))
			Tap(item);
		Run("wait 2.1");
	}

	public static bool Drew(string text) => Engine.Drawn.Any(d => d.text == text);
	public static int Count(string text) => Engine.Drawn.Count(d => d.text == text);
	public static string Label => Engine.Drawn.Where(d => d.kind == "label").Select(d => d.text).FirstOrDefault();
	public static AdMobPlugin AdMob => GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<AdMobPlugin>();
	public static GameObject Player => GameObject.Find("Player");
	public static T Hud<T>() => GameObject.Find("GeneralScripts").GetComponent<T>();
}
