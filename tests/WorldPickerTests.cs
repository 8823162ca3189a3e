using UnityEngine;
using Xunit;

public class WorldPickerTests
{
	[Fact]
	public void LocksFollowOpenLevel()
	{
		foreach (var (openLevel, world2Open, world3Open) in new[] { (10, false, false), (11, true, false), (20, true, false), (21, true, true) })
		{
			Game.Start(_ => { });
			PlayerPrefs.SetInt("OpenLevel", openLevel);
			Game.Run("load MainLevels");
			Assert.Equal(!world2Open, GameObject.Find("level2Lock") != null);
			Assert.Equal(!world3Open, GameObject.Find("level3Lock") != null);
		}
	}
}
