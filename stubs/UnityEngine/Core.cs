// Stand-in for the Unity engine (UnityEngine): values, time, input, screen, application and
// saved preferences, as far as the game's scripts call them. Unity is not to be had here.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Time
	{
		/// <summary>The last frame's step times timeScale, as the host's frame set it.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message == null ? "Null" : message.ToString());
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public enum KeyCode { Escape }

	/// <summary>Reads the input that the host set for the current frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition => Engine.MousePosition;
		/// <summary>True in the frame the key goes down, not in the frames it is held after.</summary>
		public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key) && !Engine.lastKeys.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.MouseDown;
		public static bool GetMouseButton(int button) => button == 0 && Engine.MouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.MouseUp;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform => Engine.Platform;
		public static int loadedLevel => Engine.SceneIndex;

		/// <summary>Loads the scene at the end of the current frame, as Unity does.</summary>
		public static void LoadLevel(string name)
		{
			int index = Engine.SceneNames.IndexOf(name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the scene list");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index) => Engine.pendingLoad = index;

		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Print("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Engine.OpenedUrls.Add(url);
			Engine.Print("OpenURL " + url);
		}
	}

	/// <summary>Saved integers, kept in memory for the host's session.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
