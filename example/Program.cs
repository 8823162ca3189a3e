// Unity's part, second half: runs frames on the engine stand-in and turns typed commands, one a
// line on standard input, into taps, held buttons and the back key. The tests drive the game
// through Game.Run as a player does.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	public const float FrameTime = 1f / 30;
	static Action<string> output = Console.WriteLine;
	static string lastLog;
	static int repeats;

	static void Main()
	{
		Start(Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}

	/// <summary>Starts the game on the menu, on Android, with no saved prefs.</summary>
	public static void Start(Action<string> print)
	{
		output = print;
		Engine.Output = Log;
		if (Engine.SceneNames.Count == 0)
			Scenes.Add();
		Engine.Reset();
		Engine.Platform = RuntimePlatform.Android;
		Load("Menu");
	}

	const string Usage = "commands: tap X Y, press NAME, hold NAME SECONDS, key Escape, wait SECONDS, load SCENE, prefs, look, quit";

	/// <summary>Runs one command; false once the game has quit.</summary>
	public static bool Run(string line)
	{
		try
		{
			return Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			output(Usage);
			return true;
		}
	}

	static bool Command(string[] words)
	{
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "tap":
				Touch(new Vector3(Number(words[1]), Number(words[2]), 0), 0);
				break;
			case "press":
			case "hold":
				var rect = RectOf(words[1]);
				if (rect is Rect r)
					Touch(Centre(r), words[0] == "hold" ? Number(words[2]) : 0);
				else
					output("no button " + words[1]);
				break;
			case "key":
				Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
				Frame();
				Engine.Keys.Clear();
				break;
			case "wait":
				for (float t = 0; t < Number(words[1]) - FrameTime / 2; t += FrameTime)
					Frame();
				break;
			case "load":
				Load(words[1]);
				break;
			case "prefs":
				Flush();
				foreach (var pref in Engine.Prefs.OrderBy(p => p.Key))
					output(pref.Key + " = " + pref.Value);
				break;
			case "look":
				Look();
				break;
			case "quit":
				Flush();
				return false;
			default:
				output(Usage);
				break;
		}
		Flush();
		return !Engine.QuitRequested;
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static void Load(string scene)
	{
		Engine.Load(scene);
		output("scene " + scene);
		Frame();
	}

	static void Frame()
	{
		// A load replaces every object, the first one made too, even when it reloads the same scene.
		var first = Engine.Objects.FirstOrDefault();
		Engine.Step(FrameTime);
		if (Engine.Objects.FirstOrDefault() != first)
		{
			// A new scene is shown after its first frame, which this input does not reach.
			Flush();
			output("scene " + Engine.SceneName);
			Engine.MouseDown = false;
			Engine.Keys.Clear();
			Engine.Step(FrameTime);
		}
	}

	/// <summary>Touches the screen at GUI pixels (origin top-left) for one frame, or holds the touch
	/// for the seconds given, then lifts it.</summary>
	static void Touch(Vector3 point, float seconds)
	{
		Engine.MousePosition = new Vector3(point.x, Screen.height - point.y, 0);
		Engine.MouseDown = Engine.MouseHeld = true;
		Frame();
		Engine.MouseDown = false;
		for (float t = FrameTime; t < seconds - FrameTime / 2; t += FrameTime)
			Frame();
		Engine.MouseHeld = false;
		Engine.MouseUp = true;
		Frame();
		Engine.MouseUp = false;
	}

	/// <summary>An active scene button's rect, or else a GUI button's the last frame drew.</summary>
	static Rect? RectOf(string name)
	{
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy && o.name == name))
			if (ButtonRect(o) is Rect rect)
				return rect;
		foreach (var drawn in Engine.Drawn.Where(d => d.kind == "button" && d.text == name))
			return drawn.rect;
		return null;
	}

	/// <summary>The rect of the object's UI button or touch button, if it has one.</summary>
	static Rect? ButtonRect(GameObject o)
	{
		if (o.GetComponent<UiButton>())
			return o.GetComponent<UiButton>().rect;
		if (o.GetComponent<EasyButton>())
			return o.GetComponent<EasyButton>().rect;
		return null;
	}

	/// <summary>A screen point in GUI pixels, origin top-left.</summary>
	public static Vector3 ScreenPoint(GameObject o)
	{
		var p = Camera.main.WorldToScreenPoint(o.transform.position);
		return new Vector3(p.x, Screen.height - p.y, 0);
	}

	static Vector3 Centre(Rect r) => new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
	static string Show(Rect r) => string.Format(CultureInfo.InvariantCulture, "({0:0},{1:0} {2:0}x{3:0})", r.x, r.y, r.width, r.height);
	static string Show(Vector3 p) => string.Format(CultureInfo.InvariantCulture, "({0:0},{1:0})", p.x, p.y);

	static void Look()
	{
		Flush();
		output("scene " + Engine.SceneName + ", time scale " + Time.timeScale);
		foreach (var d in Engine.Drawn)
			output("  " + d.kind + " " + d.text + " " + Show(d.rect));
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			if (ButtonRect(o) is Rect rect)
				output("  " + (o.GetComponent<UiButton>() ? "scene" : "touch") + " button " + o.name + " at " + Show(Centre(rect)));
			if (o.tag == "HiddenItems")
				output("  item " + o.name + " at " + Show(ScreenPoint(o)));
			if (o.GetComponent<Animator>())
				output("  player at " + o.transform.position + ", Speed " + o.GetComponent<Animator>().GetFloat("Speed") + ", Direction " + o.GetComponent<Animator>().GetFloat("Direction"));
			foreach (var a in o.GetComponents<AudioSource>())
				output("  audio " + o.name + ": " + (a.enabled ? "enabled" : "disabled") + ", " + (a.isPlaying ? "playing " + a.clip.name : "stopped")
					+ (a.oneShots.Count > 0 ? ", one-shots " + string.Join(" ", a.oneShots) : ""));
		}
	}

	/// <summary>Prints a log line; one repeated on consecutive frames prints once, with its count.</summary>
	static void Log(string line)
	{
		if (line == lastLog)
		{
			repeats++;
			return;
		}
		Flush();
		lastLog = line;
		repeats = 1;
	}

	static void Flush()
	{
		if (lastLog != null)
			output(repeats > 1 ? lastLog + " (x" + repeats + ")" : lastLog);
		lastLog = null;
	}
}
