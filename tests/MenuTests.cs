/*
 * Starts the game at the menu through Play.Start and checks the menu's buttons, the sound toggle,
 * the help and quit dialogs, the store links, the alternation of ads, the Reset scene and the
 * Google Play bridge. Ads are read from Play.AdMob.shown, HZInterstitialAd.shown and the aids
 * pref, and bridge calls from GoogleGameCenter.instance().calls.
 */
using System;
using System.Linq;
using com.sdk.unity.google.gamecenter;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheMenuWithItsButtonsLogsItsScreenStartsHeyzapAndShowsAds()
	{
		Play.Start();
		// "look" prints each scene button as a line starting "  scene button <name> ". At start
		// SoundOff and the quit dialog's Yes are absent, and one AdMob interstitial and a banner
		// have already been shown.
		Play.Run("look");
		Assert.Equal("Menu", Engine.SceneName);
		Assert.True(Play.Drew("title"));
		foreach (var button in new[] { "Play", "More", "Share", "Sound", "Help", "RateUs" })
			Assert.Contains(Play.Lines, l => l.StartsWith("  scene button " + button + " "));
		Assert.DoesNotContain(Play.Lines, l => l.StartsWith("  scene button SoundOff ") || l.StartsWith("  scene button Yes "));
		Assert.Contains("Analytics: screen Main Menu", Play.Lines);
		Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.publisherId);
		Assert.Equal(new[] { "interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID", "banner YOUR_ADMOB_BANNER_UNIT_ID" }, Play.AdMob.shown);
	}

	[Fact]
	public void PlayOpensTheWorldPicker()
	{
		Play.Start();
		Play.Run("press Play");
		Assert.Equal("MainLevels", Engine.SceneName);
		Assert.Equal(new[] { "Level Selection" }, GoogleAnalytics.instance.screens);
	}

	[Fact]
	public void SoundOffSilencesTheMusicAndThePlayerSoundOnUndoesIt()
	{
		Play.Start();
		// Sound stores 1 in the Sound pref, swaps the Sound button for SoundOff and disables the
		// music. The setting carries into a level, where the player's audio and that of its Root
		// child are disabled.
		Play.Run("press Sound");
		var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Null(GameObject.Find("Sound"));
		Assert.NotNull(GameObject.Find("SoundOff"));
		Assert.False(music.enabled || music.isPlaying);

		Play.Run("load FantasyGarden(Levels)", "press 1");
		Assert.False(Play.Player.GetComponent<AudioSource>().enabled);
		Assert.False(Play.Player.transform.FindChild("Root").GetComponent<AudioSource>().enabled);

		// Loading the menu again makes new objects, so the music source is looked up afresh before
		// checking that SoundOff re-enabled and restarted it.
		Play.Run("load Menu", "press SoundOff");
		music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.NotNull(GameObject.Find("Sound"));
		Assert.True(music.enabled && music.isPlaying);
	}

	[Fact]
	public void HelpBoxOpensOverAFrozenMenuAndItsMenuButtonClosesIt()
	{
		Play.Start();
		// Help freezes time and hides the menu's Play button until the help box's menu button
		// closes it.
		Play.Run("press Help");
		Assert.True(Play.Drew("helpBox"));
		Assert.Equal(0, Time.timeScale);
		Assert.Null(GameObject.Find("Play"));

		Play.Run("press menuButton");
		Assert.False(Play.Drew("helpBox"));
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("Play"));
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogNoClosesItYesQuits()
	{
		Play.Start();
		Play.Run("key Escape");
		Assert.NotNull(GameObject.Find("Yes"));
		Assert.Equal(0, Time.timeScale);

		Play.Run("press No");
		Assert.Null(GameObject.Find("No"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Engine.QuitRequested);

		Play.Run("key Escape");
		// Game.Run returns false once Yes has asked to quit.
		Assert.False(Game.Run("press Yes"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void StorePagesOpenAndMenuAdsAlternate()
	{
		Play.Start();
		int Interstitials() => Play.AdMob.shown.Count(a => a.StartsWith("interstitial"));

		// The tuple is (AdMob interstitials, Heyzap interstitials, aids). Each ad-showing step
		// alternates between an AdMob interstitial, which leaves aids at 0, and a Heyzap one,
		// which leaves it at 1: Share, More and the No of the quit dialog give (2, 0, 0), (2, 1,
		// 1) and (3, 1, 0).
		Play.Run("press Share");
		Assert.Equal((2, 0, 0), (Interstitials(), HZInterstitialAd.shown.Count, PlayerPrefs.GetInt("aids")));
		Play.Run("press More");
		Assert.Equal((2, 1, 1), (Interstitials(), HZInterstitialAd.shown.Count, PlayerPrefs.GetInt("aids")));
		Assert.Contains("/store/apps/developer?id=", Engine.OpenedUrls.Single());
		Play.Run("key Escape", "press No");
		Assert.Equal((3, 1, 0), (Interstitials(), HZInterstitialAd.shown.Count, PlayerPrefs.GetInt("aids")));
		Play.Run("press RateUs");
		Assert.Contains("/store/apps/details?id=", Engine.OpenedUrls.Last());
		Play.Run("key Escape", "press Yes");
		Assert.Equal((3, 2, 1), (Interstitials(), HZInterstitialAd.shown.Count, PlayerPrefs.GetInt("aids")));
	}

	[Fact]
	public void PaidVersionRequestsNoInterstitialButKeepsTheAlternation()
	{
		Play.Start();
		// In the paid version the first Share shows no AdMob interstitial beyond the one at
		// startup but leaves aids at 0, and the next Share still shows Heyzap's "default"
		// interstitial and sets aids to 1.
		GameObject.FindGameObjectWithTag("AdsGameObject").GetComponent<Ads>().IsFreeVersion = false;
		Play.Run("press Share");
		Assert.Single(Play.AdMob.shown, a => a.StartsWith("interstitial"));
		Assert.Equal(0, PlayerPrefs.GetInt("aids"));
		Play.Run("press Share");
		Assert.Equal(new[] { "default" }, HZInterstitialAd.shown);
		Assert.Equal(1, PlayerPrefs.GetInt("aids"));
	}

	[Fact]
	public void ResetDeletesEverySavedKey()
	{
		Play.Start();
		foreach (var key in new[] { "OpenLevel", "Level", "Level7_Score", "Sound" })
			PlayerPrefs.SetInt(key, 3);
		// Loading the Reset scene empties every saved pref.
		Play.Run("load Reset");
		Assert.Empty(Engine.Prefs);
	}

	[Fact]
	public void OnAndroidTheBridgeRegistersSignsInAndForwardsEachCall()
	{
		Play.Start();
		// At start the bridge has already registered its callback handler. beginSignIn fires the
		// success event before it returns and leaves the player signed in, and each later call is
		// recorded as one Java call with its arguments.
		var java = GoogleGameCenter.instance();
		Assert.Equal("SetCallbackHandlerName GooglePlayCenterWrapper", java.calls.Last());
		int before = java.calls.Count;
		bool succeeded = false;
		Action onSucceeded = () => succeeded = true;
		GooglePlayCenterWrapper.onSignInSucceededEvent += onSucceeded;
		GooglePlayCenterWrapper.beginSignIn();
		GooglePlayCenterWrapper.onSignInSucceededEvent -= onSucceeded;
		Assert.True(succeeded);
		Assert.True(GooglePlayCenterWrapper.isSignedIn());

		GooglePlayCenterWrapper.showAcievements();
		GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.leaderboard_kill_board);
		GooglePlayCenterWrapper.unlockAchievement("first_level");
		GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board, 42);
		Assert.Equal(new[] { "beginSignIn", "ShowAchievements", "ShowScore YOUR_LEADERBOARD_ID", "UnlockAchievement first_level", "SubmitScore YOUR_LEADERBOARD_ID 42" },
			java.calls.Skip(before));
	}

	[Fact]
	public void OffAndroidTheBridgeCallsNothingAndIsNotSignedIn()
	{
		Play.Start();
		var java = GoogleGameCenter.instance();
		int before = java.calls.Count;
		// With the Java object cleared and a non-Android platform, reloading the menu and calling
		// the bridge adds no Java calls and reports not signed in.
		GooglePlayCenterWrapper.googlePlayObject = null;
		Engine.Platform = RuntimePlatform.LinuxPlayer;
		Play.Run("load Menu");
		GooglePlayCenterWrapper.beginSignIn();
		GooglePlayCenterWrapper.showAcievements();
		GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board, 42);
		Assert.False(GooglePlayCenterWrapper.isSignedIn());
		Assert.Equal(before, java.calls.Count);
	}
}
