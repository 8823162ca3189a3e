/*
 * Checks that, one frame after it wakes, the level-three spawner activates only the hidden-object
 * group matching the saved Level and gathers that group's children into hiddenObjects. Levels 21
 * to 30 map to groups 1 to 10, while 20 and 31 activate nothing and leave hiddenObjects null.
 */
using UnityEngine;
using Xunit;

public class SpawnerTests
{
	[Fact]
	public void ThirdWorldLevelActivatesItsGroupAndFillsHiddenObjectsOthersActivateNothing()
	{
		foreach (var (level, group) in new[] { (21, 1), (30, 10), (20, 0), (31, 0) })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Level", level);
			new GameObject("Player") { tag = "Player" };
			var spawner = new GameObject("GeneralScripts").AddComponent<PlayerSpawningLevel3>();
			// Eleven slots so index i is group i; slot 0 stays unused.
			var groups = new GameObject[11];
			for (int i = 1; i <= 10; i++)
			{
				groups[i] = new GameObject("hiddenObjectsLevel" + i);
				new GameObject("Item" + i) { tag = "HiddenItems" }.transform.parent = groups[i].transform;
				groups[i].SetActive(false);
				typeof(PlayerSpawningLevel3).GetField("hiddenObjectsLevel" + i).SetValue(spawner, groups[i]);
			}
			Engine.Step(Game.FrameTime);
			for (int i = 1; i <= 10; i++)
				Assert.Equal(i == group, groups[i].activeSelf);
			// Group 0 marks a level outside the third world.
			if (group == 0)
				Assert.Null(spawner.hiddenObjects);
			else
				Assert.Equal(new[] { "Item" + group }, System.Array.ConvertAll(spawner.hiddenObjects, o => o.name));
		}
	}
}
