// Stand-in for the Unity engine (UnityEngine): named art and sound assets, an audio source that
// keeps its playing state and one-shots, and an animator standing in for root motion. Unity is
// not to be had here, and nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>A disabled source plays nothing; enabling one with playOnAwake plays its clip and
	/// disabling it stops it.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		/// <summary>The clips played with PlayOneShot, in order.</summary>
		public readonly List<string> oneShots = new List<string>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (live)
				isPlaying = true;
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip)
		{
			if (live)
				oneShots.Add(clip ? clip.name : "null");
		}

		internal override void OnEnabled()
		{
			if (playOnAwake && clip)
				isPlaying = true;
		}

		internal override void OnDisabled() => Stop();
	}

	/// <summary>Keeps float parameters; each frame the engine moves its object by
	/// (Direction, 0, Speed) times UnitsPerSecond of scaled time.</summary>
	public class Animator : Behaviour
	{
		public const float UnitsPerSecond = 4;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0;
	}
}
