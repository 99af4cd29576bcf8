// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.UI): only the
// members the game's scripts call, plus Engine, the frame loop, scene table and triggers that the
// console player drives. Nothing is drawn: a sprite is its colour, a sound says its name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		internal virtual bool Alive { get { return !destroyed; } }

		// As the engine's own ==, a destroyed object, or one of a scene that was left, equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || !a.Alive, bNull = (object)b == null || !b.Alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object target)
		{
			// Destroy acts at once here, so the object counts as null from the next line on and a
			// component leaves its list, where Unity waits until the end of the frame; no
			// OnDestroy is sent either.
			if (target == null) return;
			if (target is GameObject gameObject) Engine.Disable(gameObject);
			else ((Component)target).gameObject.components.Remove((Component)target);
			target.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();
		int scene;

		public GameObject(string name)
		{
			this.name = name;
			scene = Engine.loads;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		internal override bool Alive
		{
			get { return !destroyed && scene == Engine.loads && ((object)transform.parent == null || transform.parent.gameObject.Alive); }
		}
		public bool activeInHierarchy
		{
			get { return activeSelf && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(g => g.name == name && g.Alive && g.activeInHierarchy);
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		/// <summary>
		/// Only the flag changes: unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>
		/// A message that no script on the object has a method for is skipped in silence, where
		/// Unity's SendMessage by default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) Engine.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		internal override bool Alive { get { return !destroyed && gameObject.Alive; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		/// <summary>
		/// Each position belongs to its object alone: moving a parent does not move its children,
		/// unlike Unity, where position is in world space and follows the parent.
		/// </summary>
		public Vector3 position, localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		/// <summary>
		/// The angles are simply added, with no wrap into 0 to 360 as Unity's localEulerAngles
		/// gives and no true composition of rotations about several axes.
		/// </summary>
		public void Rotate(Vector3 eulers) { localEulerAngles = localEulerAngles + eulers; }
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool started;
		public virtual bool enabled { get { return on; } set { on = value; } }
		internal virtual void Begin() { }
		internal virtual void Tick() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal override void Begin() { Engine.Call(this, "Start", null); }
		internal override void Tick() { Engine.Call(this, "Update", null); }
		public void Invoke(string methodName, float time) { Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Console.WriteLine("open: " + url); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		// Turned on, a source plays, as one set to play on awake does.
		public override bool enabled
		{
			get { return base.enabled; }
			set { if (value && !base.enabled) Play(); if (!value) Stop(); base.enabled = value; }
		}
		public void Play() { isPlaying = true; Console.WriteLine("sound: " + gameObject.name); }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class Material
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) { Vector2 offset; offsets.TryGetValue(name, out offset); return offset; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	// The scene gives each clip its length and the method, if any, that its end calls as an
	// animation event; with playAutomatically the first clip starts with the scene.
	public class Animation : Behaviour
	{
		public bool playAutomatically;
		Dictionary<string, Tuple<float, string>> clips = new Dictionary<string, Tuple<float, string>>();
		string first, playing;
		float left;

		public void AddClip(string name, float length, string endEvent)
		{
			clips[name] = Tuple.Create(length, endEvent);
			first = first ?? name;
		}
		/// <summary>
		/// An unknown clip name throws here, where Unity returns false; a known one always returns
		/// true and restarts the clip from its full length.
		/// </summary>
		public bool Play(string animation) { playing = animation; left = clips[animation].Item1; return true; }
		public bool isPlaying { get { return playing != null; } }
		internal override void Begin() { if (playAutomatically) Play(first); }
		internal override void Tick()
		{
			if (playing == null) return;
			left -= Time.deltaTime;
			if (left > 0) return;
			string endEvent = clips[playing].Item2;
			playing = null;
			if (endEvent != null) gameObject.SendMessage(endEvent);
		}
	}

	public static class GUILayout
	{
		// What OnGUI drew this frame ("label: ..." and "button: ..."), and the button text the
		// player clicked, which Button answers in the next frame.
		public static List<string> drawn = new List<string>();
		public static string clicked;

		public static void Label(string text) { drawn.Add("label: " + text); }
		public static bool Button(string text) { drawn.Add("button: " + text); return text == clicked; }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}

	// The engine's own loop: frames of 0.02 s, the loaded scene's objects, the table of scene
	// builders by name, the Invoke calls waiting, and triggers between two colliders.
	public static class Engine
	{
		public const float frame = 0.02f;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static List<GameObject> objects = new List<GameObject>();
		internal static int loads;
		internal static string pending;
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		// Starts a game: time runs from 0 at normal speed, and the named scene is built at once.
		public static void Open(string name)
		{
			Time.time = 0;
			Time.timeScale = 1;
			pending = null;
			Load(name);
		}

		internal static void Load(string name)
		{
			foreach (var gameObject in objects.ToList()) Disable(gameObject);
			loads++;
			objects = new List<GameObject>();
			invokes.Clear();
			scene = name;
			scenes[name]();
			Console.WriteLine("scene: " + name);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / frame); i++) Frame();
		}

		public static void Frame()
		{
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
			Time.deltaTime = frame * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Begin();
				}
			}
			foreach (var behaviour in Behaviours()) if (behaviour.started) behaviour.Tick();
			foreach (var call in invokes.Where(i => i.Item3 <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (call.Item1.Alive) Call(call.Item1, call.Item2, null);
			}
			GUILayout.drawn.Clear();
			// OnGUI runs once per frame here, where Unity calls it several times a frame, once for
			// each GUI event.
			foreach (var behaviour in Behaviours().OfType<MonoBehaviour>()) if (behaviour.started) Call(behaviour, "OnGUI", null);
			GUILayout.clicked = null;
		}

		static List<Behaviour> Behaviours()
		{
			return objects.Where(g => g.Alive && g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>().Where(b => b.enabled)).ToList();
		}

		internal static void Disable(GameObject gameObject)
		{
			if (!gameObject.Alive || !gameObject.activeInHierarchy) return;
			foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) Call(behaviour, "OnDisable", null);
		}

		// Calls a script's method by name, private ones too, with the value when it takes one.
		internal static void Call(MonoBehaviour behaviour, string name, object value)
		{
			if (!behaviour.Alive) return;
			var key = Tuple.Create(behaviour.GetType(), name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method != null) method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		// Why the object can take no trigger now, or null when it can.
		static string Blocked(GameObject gameObject)
		{
			if (gameObject == null || !gameObject.activeInHierarchy) return "an object is gone";
			var collider = gameObject.GetComponent<Collider>();
			if (collider == null) return gameObject.name + " has no collider";
			return collider.enabled ? null : gameObject.name + "'s collider is off";
		}

		// One object dragged onto another: both get OnTriggerEnter with the other's collider, then
		// OnTriggerStay after each frame of the given seconds while both still stand.
		public static string Drag(GameObject a, GameObject b, float seconds)
		{
			string blocked = Blocked(a) ?? Blocked(b);
			if (blocked != null) return blocked;
			Trigger(a, b, "OnTriggerEnter");
			for (int i = 0; i < Math.Round(seconds / frame); i++)
			{
				Frame();
				if (Blocked(a) != null || Blocked(b) != null) break;
				Trigger(a, b, "OnTriggerStay");
			}
			return null;
		}

		static void Trigger(GameObject a, GameObject b, string message)
		{
			a.SendMessage(message, b.GetComponent<Collider>());
			b.SendMessage(message, a.GetComponent<Collider>());
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the start of the next frame.
		public static void LoadScene(string sceneName) { Engine.pending = sceneName; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
