/*
 * Drives levels through the Play helper and the stub engine, and checks what the HUD draws, what
 * PlayerPrefs holds, which scene is open and which object groups are active. Each test opens a
 * level with Play.Level, then taps, presses, waits, holds or sends keys, and reads the results
 * from Engine.Drawn, Engine.SceneName, object lookups and audio sources.
 * CompleteReplayNextAndLeave holds the shared path from finding every item, through replay and
 * next level, back to the world's level list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Comparing as one tuple makes a failure show all three coordinates at once; the height is
	/// always expected to be 0.
	/// </summary>
	static void AssertAt(float x, float z, GameObject o) =>
		Assert.Equal((x, 0f, z), (o.transform.position.x, o.transform.position.y, o.transform.position.z));

	/// <summary>
	/// GameObject.Find sees only active objects, so a group counts as active when it is found. The
	/// loop runs from 1 to 10, so passing 0 asserts that no group is found.
	/// </summary>
	static void AssertOnlyGroupActive(int group)
	{
		for (int g = 1; g <= 10; g++)
			Assert.Equal(g == group, GameObject.Find("hiddenObjectsLevel" + g) != null);
	}

	/// <summary>From a level just opened: all five found, the completed panel, then replay, next
	/// level and menu, each checked.</summary>
	static void CompleteReplayNextAndLeave(int level, string scene, string list, System.Action completed = null)
	{
		// Finishing a level gives three bright stars and raises OpenLevel to the next level, for
		// example to 13 after level 12.
		Play.FindAll();
		completed?.Invoke();
		Assert.True(Play.Drew("completedBox"));
		Assert.Equal(3, Play.Count("brightStar"));
		Assert.Equal(level + 1, PlayerPrefs.GetInt("OpenLevel"));

		// Replay reloads the same scene with all five hidden items back and the completed panel
		// gone.
		Play.Run("press replyBtn");
		Assert.Equal(scene, Engine.SceneName);
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("HiddenItems").Length);
		Assert.False(Play.Drew("completedBox"));

		Play.FindAll();
		// Next level stays in the same scene, saves Level as level + 1 and a score of 5 for the
		// finished level, and switches the active group to (level + 1) % 10. After level 12 that
		// is group 13 % 10 = 3, and after level 25 it is group 6.
		Play.Run("press nextLevelBtn");
		Assert.Equal((level + 1, 5), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("Level" + level + "_Score")));
		Assert.Equal(scene, Engine.SceneName);
		AssertOnlyGroupActive((level + 1) % 10);

		Play.FindAll();
		// Leaving by the menu button after finishing the next level saves that level's score too,
		// and then opens the world's level list.
		Play.Run("press menuBtn");
		Assert.Equal(5, PlayerPrefs.GetInt("Level" + (level + 1) + "_Score"));
		Assert.Equal(list, Engine.SceneName);
	}

	[Fact]
	public void FirstWorldLevelIsPlayedPickedCompletedReplayedAndLeft()
	{
		// Level 3 lies in the first world's scene with group 3. The five item icons drawn at x =
		// 1120 give the find list in order, and the clock starts at "4 : 59".
		Play.Level(3);
		Assert.Equal("FantasyGarden-Level10", Engine.SceneName);
		AssertOnlyGroupActive(3);
		AssertAt(17, -26, Play.Player);
		Assert.Equal(new[] { "icecream", "pizza", "burger", "cake", "carrot" }, Engine.Drawn.Where(d => d.rect.x == 1120).Select(d => d.text));
		Assert.Equal("4 : 59", Play.Label);

		// A tap on an item spawns fireworks, plays the achievement one-shot on the player and
		// swaps the icon for its ticked form; the fireworks are gone after 2 seconds.
		Play.Tap(GameObject.Find("IceCream"));
		Assert.NotNull(GameObject.Find("fireworks(Clone)"));
		Assert.Equal(new[] { "achivementSound" }, Play.Player.GetComponent<AudioSource>().oneShots);
		Assert.True(Play.Drew("icecreamTicked"));
		Assert.False(Play.Drew("icecream"));
		Play.Run("wait 2");
		Assert.Null(GameObject.Find("fireworks(Clone)"));

		// The callback runs right after the last find, before the panel checks, so it sees the
		// GeneralScripts audio playing at completion.
		CompleteReplayNextAndLeave(3, "FantasyGarden-Level10", "FantasyGarden(Levels)",
			() => Assert.True(GameObject.Find("GeneralScripts").GetComponent<AudioSource>().isPlaying));
	}

	[Fact]
	public void SecondWorldLevelIsPlayedCompletedReplayedAndLeft()
	{
		Play.Level(12);
		Assert.Equal("AbundanedGraveyard", Engine.SceneName);
		Assert.Contains("Analytics: screen Abandoned Graveyard", Play.Lines);
		AssertOnlyGroupActive(2);
		AssertAt(-1.4f, 1, Play.Player);
		Play.Tap(GameObject.FindGameObjectsWithTag("HiddenItems")[0]);
		Assert.True(Play.Drew("cornTicked"));
		CompleteReplayNextAndLeave(12, "AbundanedGraveyard", "AbundanedGraveyard(Levels)");
	}

	[Fact]
	public void ThirdWorldLevelIsPlayedCompletedReplayedAndLeft()
	{
		Play.Level(25);
		Assert.Equal("DesertCold", Engine.SceneName);
		Assert.Contains("Analytics: screen Desert Cold", Play.Lines);
		AssertOnlyGroupActive(5);
		AssertAt(0, 10, Play.Player);
		Play.Tap(GameObject.FindGameObjectsWithTag("HiddenItems")[0]);
		Assert.True(Play.Drew("onionTicked"));
		CompleteReplayNextAndLeave(25, "DesertCold", "DesertCold(Levels)");
	}

	[Fact]
	public void NextLevelAfterEachWorldsLastLevelOpensTheFollowingScene()
	{
		// The last level of each world opens the next world's first scene; after level 30 the game
		// goes back to the world picker, where no group is found.
		foreach (var (level, scene) in new[] { (10, "AbundanedGraveyard"), (20, "DesertCold"), (30, "MainLevels") })
		{
			Play.Level(level);
			Play.FindAll();
			Play.Run("press nextLevelBtn");
			Assert.Equal(scene, Engine.SceneName);
			Assert.Equal((level + 1, 5), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("Level" + level + "_Score")));
		}
		AssertOnlyGroupActive(0);
	}

	[Fact]
	public void AStageIsLostEachMinuteAndFiveMinutesFailTheLevel()
	{
		// After 60.5 seconds one minute has been lost and the clock reads "3 : 59"; after 300.5
		// seconds in all the level fails, with three dull stars, no clock label and time stopped.
		Play.Level(1);
		Play.Run("wait 60.5");
		Assert.Equal("3 : 59", Play.Label);
		Play.Run("wait 240");
		Assert.True(Play.Drew("failBox"));
		Assert.Equal(3, Play.Count("dullStar"));
		Assert.Null(Play.Label);
		Assert.Equal(0, Time.timeScale);

		// Replay from the fail panel restarts the clock at "4 : 59"; failing again and leaving
		// saves a score of 0.
		Play.Run("press replyBtn");
		Assert.False(Play.Drew("failBox"));
		Assert.Equal("4 : 59", Play.Label);

		Play.Run("wait 300.5", "press menuBtn");
		Assert.Equal("FantasyGarden(Levels)", Engine.SceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("Level1_Score"));
	}

	[Fact]
	public void StarsAndSavedScoreFollowTheMinutesLost()
	{
		// Each row is (minutes lost, bright stars, saved score). Waiting minutes * 60 + 1 seconds,
		// for example 121 for two minutes, gives 2 bright and 1 dull star and a score of 3.
		foreach (var (minutes, bright, score) in new[] { (1, 3, 4), (2, 2, 3), (4, 1, 1) })
		{
			Play.Level(15);
			Play.Run("wait " + (minutes * 60 + 1));
			Play.FindAll();
			Assert.Equal((bright, 3 - bright), (Play.Count("brightStar"), Play.Count("dullStar")));
			Play.Run("press menuBtn");
			Assert.Equal(score, PlayerPrefs.GetInt("Level15_Score"));
		}
	}

	[Fact]
	public void OpenLevelIsRaisedByTheHighestLevelAndNeverLowered()
	{
		// OpenLevel is preset to 17 after the level opens: finishing 13 leaves it at 17 rather
		// than lowering it to 14, and finishing 17 raises it to 18.
		foreach (var (level, open) in new[] { (13, 17), (17, 18) })
		{
			Play.Level(level);
			PlayerPrefs.SetInt("OpenLevel", 17);
			Play.FindAll();
			Assert.Equal(open, PlayerPrefs.GetInt("OpenLevel"));
		}
	}

	[Fact]
	public void AFoundItemIsCountedOnce()
	{
		// Two taps a second apart on the same item add one to the count, because the first tap
		// renames the item with a "--Found" suffix.
		Play.Level(21);
		var item = GameObject.FindGameObjectsWithTag("HiddenItems")[0];
		Play.Tap(item);
		Play.Run("wait 1");
		Play.Tap(item);
		Assert.Equal(1, Play.Hud<HiddenObjectsLevel>().check);
		Assert.Equal("Carrot--Found", item.name);
		Assert.True(Play.Drew("carrotTicked"));
	}

	[Fact]
	public void PauseFreezesTheClockAndItsButtonsResumeReplayAndLeave()
	{
		Play.Level(11);
		PlayerPrefs.SetInt("Level11_Score", 2);
		// The clock runs one second before the pause; the 70 seconds waited while paused are not
		// counted, so it reads "4 : 58" after resume. While paused, all six "Buttons" objects are
		// hidden.
		Play.Run("wait 1", "press Pause", "wait 70");
		Assert.True(Play.Drew("pausedBox"));
		Assert.Equal(0, Time.timeScale);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Buttons"));
		Assert.Equal(0, Play.Hud<LevelHud>().count);

		Play.Run("press resumeBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(6, GameObject.FindGameObjectsWithTag("Buttons").Length);
		Assert.Equal("4 : 58", Play.Label);

		// Replay clears the pause flag and restarts time, and leaving from the pause menu keeps
		// the preset score of 2.
		Play.Run("press Pause", "press replyBtn");
		Assert.False(Play.Hud<LevelHud>().pause);
		Assert.Equal(1, Time.timeScale);

		Play.Run("press Pause", "press menuBtn");
		Assert.Equal("AbundanedGraveyard(Levels)", Engine.SceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("Level11_Score"));
	}

	[Fact]
	public void TwoHintsALevelSparkleTheFirstItemThenTheyRunOut()
	{
		// The first level of each world starts with two hints. The first hint parents sparkles to
		// the first hidden item, shows the hint text and plays the hint sound. The third press
		// only logs "hints finished" with no sound, so exactly two one-shots are heard; the hint
		// text is gone within 10 seconds.
		foreach (var level in new[] { 1, 11, 21 })
		{
			Play.Level(level);
			Assert.True(Play.Drew("two"));
			var first = GameObject.FindGameObjectsWithTag("HiddenItems")[0];
			Play.Run("press Hint");
			Assert.Equal(first.transform, GameObject.Find("hintSparkles(Clone)").transform.parent);
			Assert.NotNull(GameObject.Find("hintText(Clone)"));
			Assert.Equal(new[] { "hintSound" }, Play.Player.GetComponent<AudioSource>().oneShots);
			Assert.True(Play.Drew("one"));

			Play.Run("press Hint", "press Hint");
			Assert.Contains("hints finished", Play.Lines);
			Assert.Equal(2, Play.Player.GetComponent<AudioSource>().oneShots.Count);
			Assert.False(Play.Drew("one") || Play.Drew("two"));
			Play.Run("wait 10");
			Assert.Null(GameObject.Find("hintText(Clone)"));
		}
	}

	[Fact]
	public void HeldButtonsMoveThePlayerAndForwardPlaysSteps()
	{
		Play.Level(21);
		var anim = Play.Player.GetComponent<Animator>();
		var steps = Play.Player.GetComponent<AudioSource>();
		// At the Animator stub's 4 units per second, 1 second forward and 0.5 seconds back give a
		// net of 2 units on z, and the same on x from right and left. The player ends at x = 2 and
		// z = 12, and the animator floats are back at 0 once nothing is held.
		Play.Run("hold Forward 1", "hold Backward 0.5", "hold Right 1", "hold Left 0.5");
		Assert.Equal(12, Play.Player.transform.position.z, 3);
		Assert.Equal(2, Play.Player.transform.position.x, 3);
		Assert.Equal((0f, 0f), (anim.GetFloat("Speed"), anim.GetFloat("Direction")));
		Assert.False(steps.isPlaying);

		// Mid-hold, as the host holds the touch down.
		var forward = GameObject.Find("Forward").GetComponent<EasyButton>().rect;
		// GUI rects count y from the top of the screen, while the mouse counts it from the bottom,
		// so y is flipped to press 40 pixels inside the Forward button's top-left corner.
		Engine.MousePosition = new Vector3(forward.x + 40, Screen.height - forward.y - 40, 0);
		Engine.MouseDown = Engine.MouseHeld = true;
		// One frame with the button down and held sets Speed to 1 and starts the footsteps; the
		// frame with the mouse released stops them.
		Engine.Step(Game.FrameTime);
		Assert.Equal(1, anim.GetFloat("Speed"));
		Assert.True(steps.isPlaying);
		Engine.MouseDown = Engine.MouseHeld = false;
		Engine.MouseUp = true;
		Engine.Step(Game.FrameTime);
		Engine.MouseUp = false;
		Assert.False(steps.isPlaying);
	}

	[Fact]
	public void WalkingIntoAnItemPicksItAndASolidColliderHoldsSpeedAtZero()
	{
		Play.Level(21);
		// Three seconds forward, 12 units, walks the player into the Treasure, which is picked,
		// removed from the scene and ticked on the HUD.
		Play.Run("hold Forward 3");
		Assert.Equal("Treasure", Play.Player.GetComponent<PickingItems>().pickedItemName);
		Assert.Null(GameObject.Find("Treasure"));
		Assert.True(Play.Drew("treaureTicked"));

		// The example's wall stands 5 units behind the start, at z = 5: backing into it stops the
		// player against it, sliding left clears it, and backing up then moves on past it.
		var player = Play.Player.transform;
		Play.Run("hold Backward 5");
		Assert.InRange(player.position.z, 5.5f, 6f);
		Assert.Equal(0, Play.Player.GetComponent<Animator>().GetFloat("Speed"));
		Play.Run("hold Left 1", "hold Backward 1");
		Assert.Equal(-4, player.position.x, 3);
		Assert.InRange(player.position.z, 1.5f, 2.5f);
	}

	[Fact]
	public void BackKeyInALevelShowsAnAdAndOpensItsWorldsLevelList()
	{
		// The Escape key in the first level of each world opens that world's level list and leaves
		// the aids pref at 0.
		foreach (var (level, list) in new[] { (1, "FantasyGarden(Levels)"), (11, "AbundanedGraveyard(Levels)"), (21, "DesertCold(Levels)") })
		{
			Play.Level(level);
			Play.Run("key Escape");
			Assert.Equal(list, Engine.SceneName);
			Assert.Equal(0, PlayerPrefs.GetInt("aids"));
		}
	}
}
