// Stand-in for the Unity engine, which is not rebuilt: an in-memory scene with only the members
// these scripts call and Unity's rules for them. It renders, plays, animates and simulates nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Destroy accepts only GameObjects here and removes them at once, whereas Unity also
			// takes components and waits until the end of the frame.
			var go = (GameObject)obj;
			if (!Engine.objects.Remove(go)) return;
			if (go.activeSelf) go.Broadcast("OnDisable");
			Engine.invokes.RemoveAll(i => i.target.gameObject == go);
		}

		public static void DontDestroyOnLoad(Object obj) { Engine.kept.Add((GameObject)obj); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			// Awake runs here even on an inactive object; Unity waits until the object is first
			// activated.
			Engine.Call(c, "Awake");
			if (activeSelf) Engine.Call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Broadcast(value ? "OnEnable" : "OnDisable");
		}

		internal void Broadcast(string method)
		{
			foreach (var c in components.OfType<Behaviour>().Where(b => b.enabled).ToList()) Engine.Call(c, method);
		}

		public void SendMessage(string method, object value = null)
		{
			// A method that no component has is skipped silently here, whereas Unity's SendMessage
			// logs an error by default.
			foreach (var c in components.ToList()) Engine.Call(c, method, value);
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string method, float seconds) { Engine.invokes.Add(new Engine.Pending { target = this, method = method, due = Time.time + seconds }); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.target == this); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;

		public void LookAt(Transform target)
		{
			var d = Vector3.Normalize(target.position - position);
			rotation = Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y), 0);
		}
	}

	public class Collider : Component { }

	public class Animation : Behaviour
	{
		string clip;
		public void CrossFade(string animation) { clip = animation; }
		public bool IsPlaying(string animation) { return clip == animation; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.GetValueOrDefault(name); }
		public void SetLayerWeight(int layer, float weight) { weights[layer] = weight; }
		public float GetLayerWeight(int layer) { return weights.GetValueOrDefault(layer); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener { public static float volume = 1; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Time { public static float time, deltaTime; }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for one run, whereas Unity's PlayerPrefs keeps them on disk
		/// between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;

		public static void LoadLevel(string name)
		{
			foreach (var o in Engine.objects.Except(Engine.kept).ToList()) Object.Destroy(o);
			loadedLevelName = name;
			Debug.Log("Level loaded: " + name);
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("URL opened: " + url);
		}
	}

	// The engine's own part, for the example and the tests: the frame loop and a clean start.
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal class Pending { public MonoBehaviour target; public string method; public float due; }
		internal static readonly List<GameObject> objects = new List<GameObject>(), kept = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static int frames;

		internal static void Call(Component c, string method, object value = null)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}

		// Runs the clock forward in fixed frames: Start for new behaviours, Update, then due Invokes.
		public static void Run(float seconds)
		{
			// Every frame lasts exactly 0.02 s here, whereas Unity's frame time varies.
			for (int n = (int)MathF.Round(seconds / FrameTime); n > 0; n--)
			{
				Time.deltaTime = FrameTime;
				Time.time = ++frames * FrameTime;
				var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
				foreach (var b in live.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
				foreach (var b in live.Where(b => b.gameObject.activeSelf && b.enabled)) Call(b, "Update");
				Pending due;
				while ((due = invokes.Where(i => i.due <= Time.time + 0.001f).OrderBy(i => i.due).FirstOrDefault()) != null)
				{
					invokes.Remove(due);
					Call(due.target, due.method);
				}
			}
		}

		public static void Clear()
		{
			foreach (var o in objects.ToList()) Object.Destroy(o);
			kept.Clear();
			invokes.Clear();
			PlayerPrefs.values.Clear();
			frames = 0;
			Time.time = 0;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

namespace UnityEngine.SocialPlatforms.GameCenter { }
