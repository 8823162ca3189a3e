/*
 * Opens each world from the MainLevels scene and checks its level list loads, then that Escape
 * goes back to Menu. A second test checks which lock objects exist for a given OpenLevel.
 */
using UnityEngine;
using Xunit;

public class WorldPickerTests
{
	[Fact]
	public void ATappedWorldOpensItsLevelListAfterAnAdAndBackReturnsToTheMenu()
	{
		Play.Start();
		// OpenLevel 21 unlocks all three worlds, so every press gets through.
		PlayerPrefs.SetInt("OpenLevel", 21);
		foreach (var (world, list, aids) in new[] { ("level1", "FantasyGarden(Levels)", 0), ("level2", "AbundanedGraveyard(Levels)", 1), ("level3", "DesertCold(Levels)", 0) })
		{
			Play.Run("load MainLevels", "press " + world);
			Assert.Equal(list, Engine.SceneName);
			Assert.Equal(aids, PlayerPrefs.GetInt("aids"));
		}
		// Three world opens show exactly one interstitial.
		Assert.Equal(new[] { "default" }, HZInterstitialAd.shown);
		Play.Run("load MainLevels", "key Escape");
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Fact]
	public void LocksFollowOpenLevel()
	{
		// Values sit on each side of the unlock thresholds at 11 and 21.
		foreach (var (openLevel, world2Open, world3Open) in new[] { (10, false, false), (11, true, false), (20, true, false), (21, true, true) })
		{
			Play.Start();
			PlayerPrefs.SetInt("OpenLevel", openLevel);
			Game.Run("load MainLevels");
			Assert.Equal(!world2Open, GameObject.Find("level2Lock") != null);
			Assert.Equal(!world3Open, GameObject.Find("level3Lock") != null);
		}
	}
}
