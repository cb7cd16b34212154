// Stand-in for the game engine's runtime (UnityEngine): the loaded scene, the scripts' lifecycle
// called by reflection, frames, coroutines and the static services the scripts use. Not the engine:
// the host (the example program) hands it the build list and a builder that makes each scene's
// objects, and drives it with Settle and Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] buildList = new string[0];
		public static Action<string> buildScene;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object o, float t)> delayed = new List<(Object o, float t)>();
		internal static string pending;
		static readonly List<Routine> routines = new List<Routine>();
		static bool running;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		/// <summary>Clears the scene and every static the engine and its plugin keep.</summary>
		public static void Reset ()
		{
			Unload();
			pending = null;
			quit = false;
			PlayerPrefs.values.Clear();
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Application.platform = Application.os;
			SA_Singleton<UM_AdManager>.instance = null;
			SA_Singleton<UM_InAppPurchaseManager>.instance = null;
		}

		/// <summary>Carries out a LoadLevel asked for by the script that just returned.</summary>
		public static void Settle ()
		{
			while (pending != null && !quit)
			{
				string name = pending;
				pending = null;
				Unload();
				Application.loadedLevelName = name;
				Application.loadedLevel = Array.IndexOf(buildList, name);
				Debug.Log("Scene " + name + " loaded");
				buildScene(name);
				running = true;
				foreach (GameObject g in Roots())
					Refresh(g);
				StartAll();
			}
		}

		/// <summary>One frame of dt real seconds: Start, Update, coroutines, delayed Destroy.</summary>
		public static void Frame (float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			StartAll();
			foreach (MonoBehaviour b in Live())
				if (b.live)
					Call(b, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if ((r.wait -= Time.deltaTime) <= 0f)
					Advance(r);
			}
			for (int i = delayed.Count - 1; i >= 0; i--)
			{
				(Object o, float t) d = delayed[i];
				d.t -= Time.deltaTime;
				delayed[i] = d;
				if (d.t <= 0f)
				{
					delayed.RemoveAt(i);
					Destroy(d.o);
				}
			}
			Settle();
		}

		/// <summary>Calls a message such as OnTriggerEnter on the active scripts of g.</summary>
		public static void Send (GameObject g, string message, params object[] args)
		{
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
				if (b.live)
					Call(b, message, args);
		}

		public static List<GameObject> Roots () => objects.Where(g => g.transform.parent == null).ToList();

		public static IEnumerable<GameObject> Tree (GameObject g) =>
			new[] { g }.Concat(g.transform.Cast<Transform>().SelectMany(t => Tree(t.gameObject)));

		static void Unload ()
		{
			running = false;
			foreach (GameObject g in Roots())
				Destroy(g);
			routines.Clear();
			delayed.Clear();
		}

		/// <summary>Awake once and OnEnable for the scripts under root that became active,
		/// OnDisable for those that stopped being.</summary>
		internal static void Refresh (GameObject root)
		{
			if (!running)
				return;
			foreach (GameObject g in Tree(root).ToList())
				foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
				{
					if (b.destroyed)
						continue;
					if (g.activeInHierarchy && !b.live)
					{
						if (!b.awoken)
						{
							b.awoken = true;
							Call(b, "Awake");
						}
						b.live = true;
						Call(b, "OnEnable");
					}
					else if (!g.activeInHierarchy && b.live)
					{
						b.live = false;
						Call(b, "OnDisable");
					}
				}
		}

		internal static void Destroy (Object o)
		{
			if (o is GameObject g)
			{
				foreach (GameObject d in Tree(g).ToList())
				{
					foreach (Component c in d.components.ToList())
						Destroy(c);
					objects.Remove(d);
					d.destroyed = true;
				}
				g.transform.SetParent(null);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour b && b.live)
				{
					b.live = false;
					Call(b, "OnDisable");
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		internal static GameObject Copy (GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
				copy.components.Add(c.Clone(copy));
			foreach (Transform t in original.transform)
				Copy(t.gameObject, copy.transform);
			return copy;
		}

		internal static void StartCoroutine (MonoBehaviour owner, string name)
		{
			Routine r = new Routine { owner = owner, body = (IEnumerator)Call(owner, name) };
			routines.Add(r);
			Advance(r);
		}

		/// <summary>Runs a coroutine to its next yield; a WaitForSeconds there counts scaled time.</summary>
		static void Advance (Routine r)
		{
			if (r.body.MoveNext())
				r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0f;
			else
				routines.Remove(r);
		}

		static List<MonoBehaviour> Live () =>
			objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.live).ToList();

		static void StartAll ()
		{
			foreach (MonoBehaviour b in Live())
				if (b.live && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
		}

		static object Call (object target, string name, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public static class Application
	{
		internal static readonly RuntimePlatform os = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		/// <summary>The operating system it runs on; a test may pretend to be another device.</summary>
		public static RuntimePlatform platform = os;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>From the current UI culture, so LANG=ru_RU.UTF-8 gives Russian.</summary>
		public static SystemLanguage systemLanguage =>
			Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(" (")[0], out SystemLanguage l) ? l : SystemLanguage.Unknown;

		/// <summary>Carried out once the calling script has returned.</summary>
		public static void LoadLevel (string name)
		{
			if (Array.IndexOf(Engine.buildList, name) < 0)
				Debug.Log("Scene " + name + " is not in the build list");
			else
				Engine.pending = name;
		}

		public static void OpenURL (string url) => Debug.Log("Open " + url);

		public static void Quit ()
		{
			Engine.quit = true;
			Debug.Log("Quit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt (string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static float GetFloat (string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

		public static void SetInt (string key, int value) => values[key] = value;

		public static void SetFloat (string key, float value) => values[key] = value;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class HideInInspectorAttribute : Attribute { }

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, WindowsEditor, LinuxPlayer, Android }

	public enum SystemLanguage { English, German, Russian, Ukrainian, Unknown }

	public enum TextAnchor { LowerCenter }
}
