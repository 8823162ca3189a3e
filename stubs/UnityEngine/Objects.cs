// Stand-in for the Unity engine (UnityEngine): objects, components and the messages Unity sends
// them. Unity is not to be had here; Engine runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal string ownName;
		internal bool destroyed;

		/// <summary>A component's name is its GameObject's.</summary>
		public string name
		{
			get => this is Component c ? c.gameObject.ownName : ownName;
			set
			{
				if (this is Component c)
					c.gameObject.ownName = value;
				else
					ownName = value;
			}
		}

		/// <summary>False for null and for destroyed objects, as in Unity.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// Unlike Unity's Instantiate, which copies the original with all its components and
		/// children and applies the rotation, this stub makes a bare GameObject that keeps only the
		/// name plus "(Clone)", the tag and the given position; the rotation is ignored and the
		/// original must be a GameObject.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		/// <summary>Destroys a GameObject once this many seconds of scaled time have passed.</summary>
		public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj, Engine.scaledTime + t));
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (!prefab)
				Engine.components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>Sends OnEnable or OnDisable to the components whose activity this changes; a
		/// component that never woke wakes now.</summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			var tree = Tree().ToList();
			var was = tree.Select(o => o.activeInHierarchy).ToList();
			active = value;
			if (Engine.building || prefab)
				return;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy == was[i])
					continue;
				foreach (var c in tree[i].components.ToList())
				{
					if (value && !c.awake)
						c.Awaken();
					else if (c.awake && c.isEnabled)
					{
						if (value)
							c.OnEnabled();
						else
							c.OnDisabled();
					}
				}
			}
		}

		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal bool awake;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual bool isEnabled => true;
		/// <summary>Awake, enabled and on an active object: the engine sends it messages.</summary>
		internal bool live => awake && !destroyed && isEnabled && gameObject.activeInHierarchy;

		internal void Awaken()
		{
			awake = true;
			OnAwake();
			if (isEnabled)
				OnEnabled();
		}

		internal virtual void OnAwake() { }
		internal virtual void OnEnabled() { }
		internal virtual void OnDisabled() { }
		internal virtual void OnDestroyed() { }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>World position; a parent does not move its children.</summary>
		public Vector3 position { get; set; }

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
		/// <summary>
		/// Returns the direction unchanged, unlike Unity, which rotates it by the transform's
		/// rotation.
		/// </summary>
		public Vector3 TransformDirection(Vector3 direction) => direction;
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled
		{
			get => enabledFlag;
			set
			{
				if (enabledFlag == value)
					return;
				bool was = live;
				enabledFlag = value;
				if (live == was)
					return;
				if (value)
					OnEnabled();
				else
					OnDisabled();
			}
		}

		internal override bool isEnabled => enabledFlag;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), (MethodInfo, int)> methods = new Dictionary<(Type, string), (MethodInfo, int)>();
		internal bool started;

		internal override void OnAwake() => Call("Awake");
		internal override void OnEnabled() => Call("OnEnable");
		internal override void OnDisabled() => Call("OnDisable");
		internal override void OnDestroyed() => Call("OnDestroy");

		/// <summary>Runs the routine to its first yield at once; the engine resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Resume(coroutine);
			return coroutine;
		}

		public static void print(object message) => Debug.Log(message);

		/// <summary>Calls the named method, private ones too, as Unity sends its messages; an
		/// exception is logged and the frame goes on.</summary>
		internal void Call(string name, object argument = null)
		{
			var key = (GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				var info = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method = (info, info == null ? 0 : info.GetParameters().Length);
			}
			if (method.Item1 == null)
				return;
			try
			{
				method.Item1.Invoke(this, method.Item2 == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + GetType().Name + "." + name + ")");
			}
		}
	}
}
