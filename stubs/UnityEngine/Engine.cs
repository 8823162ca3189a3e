// Stand-in for the Unity engine (UnityEngine): the host's control surface. Unity is not to be had
// here; the example program and the tests play its part through this class alone: the scene list
// and loading, the input of a frame, one frame, and what the frame drew.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly List<Action> builders = new List<Action>();
		internal static float scaledTime;
		internal static int frame;
		internal static int? pendingLoad;
		internal static bool building;

		/// <summary>Where logs, quits and opened URLs are printed as they happen.</summary>
		public static Action<string> Output;
		public static readonly List<string> SceneNames = new List<string>();
		public static int SceneIndex { get; private set; } = -1;
		public static string SceneName => SceneIndex < 0 ? null : SceneNames[SceneIndex];
		public static RuntimePlatform Platform;

		// The input of the next frame: mouse position in pixels, origin bottom-left.
		public static bool MouseDown, MouseHeld, MouseUp;
		public static Vector3 MousePosition;
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		// The keys held in the last frame, for Input.GetKeyDown.
		internal static readonly HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();

		/// <summary>What the last frame's OnGUI drew.</summary>
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static bool QuitRequested;
		public static readonly List<string> OpenedUrls = new List<string>();

		public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.values;
		/// <summary>The loaded scene's objects, in creation order.</summary>
		public static IEnumerable<GameObject> Objects => objects;

		internal static void Print(string line) => Output?.Invoke(line);

		/// <summary>Adds a scene to the build list; build makes its objects.</summary>
		public static void AddScene(string name, Action build)
		{
			SceneNames.Add(name);
			builders.Add(build);
		}

		/// <summary>A GameObject kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name) { prefab = true };
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>Unloads the scene and forgets saved prefs, time and what the host was told.</summary>
		public static void Reset()
		{
			Unload();
			SceneIndex = -1;
			pendingLoad = null;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.deltaTime = 0;
			MouseDown = MouseHeld = MouseUp = false;
			Keys.Clear();
			lastKeys.Clear();
			Drawn.Clear();
			QuitRequested = false;
			OpenedUrls.Clear();
		}

		/// <summary>Destroys every object of the loaded scene, builds the named one and wakes it.</summary>
		public static void Load(string name)
		{
			int index = SceneNames.IndexOf(name);
			if (index < 0)
				throw new ArgumentException("no scene " + name);
			Unload();
			SceneIndex = index;
			building = true;
			try
			{
				builders[index]();
			}
			finally
			{
				building = false;
			}
			Wake();
		}

		static void Unload()
		{
			foreach (var o in objects.ToList())
				if (!o.destroyed)
					Destroy(o);
			coroutines.Clear();
			destroys.Clear();
			contacts.Clear();
		}

		/// <summary>One frame of the given length.</summary>
		public static void Step(float seconds)
		{
			Wake();
			Time.deltaTime = seconds * Time.timeScale;
			scaledTime += Time.deltaTime;
			foreach (var b in Behaviours())
				if (b.live && !b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (var b in Behaviours())
				if (b.live && b.started)
					b.Call("Update");
			foreach (var c in coroutines.ToList())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy)
					coroutines.Remove(c);
				else if (c.frame < frame && scaledTime >= c.resumeAt)
					Resume(c);
			}
			foreach (var a in components.OfType<Animator>().Where(a => a.live).ToList())
				a.transform.position += new Vector3(a.GetFloat("Direction"), 0, a.GetFloat("Speed")) * (Animator.UnitsPerSecond * Time.deltaTime);
			Collide();
			Drawn.Clear();
			foreach (var b in Behaviours())
				if (b.live)
					b.Call("OnGUI");
			foreach (var d in destroys.Where(d => d.due <= scaledTime).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject o && !o.destroyed)
					Destroy(o);
			}
			frame++;
			lastKeys.Clear();
			lastKeys.UnionWith(Keys);
			if (pendingLoad is int next)
			{
				pendingLoad = null;
				Load(SceneNames[next]);
			}
		}

		static List<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().ToList();

		/// <summary>Awake then OnEnable for each new component on an active object, in the order added.</summary>
		static void Wake()
		{
			foreach (var c in components.ToList())
				if (!c.awake && !c.destroyed && c.gameObject.activeInHierarchy)
					c.Awaken();
		}

		internal static void Resume(Coroutine c)
		{
			c.frame = frame;
			if (!c.routine.MoveNext())
				coroutines.Remove(c);
			else
				c.resumeAt = scaledTime + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>Sends OnTriggerEnter, OnCollisionEnter and OnCollisionExit for the pairs of
		/// active colliders that started or stopped overlapping.</summary>
		static void Collide()
		{
			var live = components.OfType<Collider>().Where(c => c.live).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].Overlaps(live[j]))
						now.Add((live[i], live[j]));
			foreach (var (a, b) in now.Where(p => !contacts.Contains(p)).ToList())
				Touch(a, b, a.isTrigger || b.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter");
			foreach (var (a, b) in contacts.Where(p => !now.Contains(p) && !p.Item1.isTrigger && !p.Item2.isTrigger).ToList())
				Touch(a, b, "OnCollisionExit");
			contacts = now;
		}

		static void Touch(Collider a, Collider b, string message)
		{
			foreach (var (to, other) in new[] { (a, b), (b, a) })
				foreach (var m in to.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (m.live)
						m.Call(message, message == "OnTriggerEnter" ? other : new Collision { collider = other });
		}

		/// <summary>Sends OnDisable and OnDestroy to the object's and its children's components and
		/// takes them out of the scene.</summary>
		static void Destroy(GameObject o)
		{
			foreach (var child in o.transform.children.ToList())
				Destroy(child.gameObject);
			foreach (var c in o.components)
				if (c.live)
					c.OnDisabled();
			foreach (var c in o.components)
			{
				if (c.awake)
					c.OnDestroyed();
				c.destroyed = true;
				components.Remove(c);
			}
			o.destroyed = true;
			objects.Remove(o);
			o.transform.parent = null;
		}
	}
}
