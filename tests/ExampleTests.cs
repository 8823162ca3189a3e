using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void StartingShowsTheMainMenuWithItsButtonsAndLogsItsScreen()
	{
		var lines = new List<string>();
		Game.Start(lines.Add);
		Game.Run("look");
		Assert.Equal("Menu", Engine.SceneName);
		Assert.Contains(Engine.Drawn, d => d.kind == "texture" && d.text == "title");
		foreach (var button in new[] { "Play", "More", "Share", "Sound", "Help", "RateUs" })
			Assert.Contains(lines, l => l.StartsWith("  scene button " + button + " "));
		Assert.Contains("Analytics: screen Main Menu", lines);
	}
}
