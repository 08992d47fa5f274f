// Stand-in for the Unity engine's player: the frame loop that calls the scripts' messages, and
// the engine services they use (Time, Screen, Input, Application, PlayerPrefs, QualitySettings,
// Debug). A host (the tests, the example) sets the screen and one frame's input, runs frames and
// reads what they showed and logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> removals = new List<Object>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static bool loading;
		static int frames;

		// One frame's input, set by the host and cleared after the frame.
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<int> mouseButtons = new HashSet<int>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		/// <summary>The text of the GUI button to press, or null.</summary>
		public static string press;
		/// <summary>The value to set the GUI slider to, or null.</summary>
		public static float? slide;
		internal static bool[] held = new bool[3], wasHeld = new bool[3];

		/// <summary>The GUI windows, labels, buttons and sliders drawn in the last frame.</summary>
		public static readonly List<string> shown = new List<string>();
		/// <summary>Sounds, quality changes, level loads and quit, since the host started.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>Starts from nothing: clears the scene, input, time and log, and reads the prefs
		/// that PlayerPrefs.Save wrote into persistentDataPath.</summary>
		public static void Reset(string persistentDataPath)
		{
			foreach (GameObject o in scene.ToArray()) Remove(o);
			removals.Clear();
			invokes.Clear();
			log.Clear();
			EndInput();
			wasHeld = new bool[3];
			loading = false;
			frames = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 480;
			Random.generator = new System.Random(0);
			Application.platform = RuntimePlatform.Android;
			Application.persistentDataPath = persistentDataPath;
			Directory.CreateDirectory(persistentDataPath);
			PlayerPrefs.Load();
		}

		/// <summary>One frame: Awake and Main, Start, Update, LateUpdate, OnGUI, due invokes, removals.</summary>
		public static void Frame()
		{
			if (frames++ > 0) Time.time += Time.deltaTime;
			held[0] = mouseButtons.Contains(0) || touches.Length > 0 && touches[0].phase != TouchPhase.Ended && touches[0].phase != TouchPhase.Canceled;
			held[1] = mouseButtons.Contains(1);
			held[2] = mouseButtons.Contains(2);
			Each(s => !s.awoken, s =>
			{
				s.awoken = true;
				s.Send("Awake");
				s.Send("Main");
			});
			Each(s => s.enabled && !s.started, s =>
			{
				s.started = true;
				s.Send("Start");
			});
			Each(s => s.enabled, s => s.Send("Update"));
			Each(s => s.enabled, s => s.Send("LateUpdate"));
			shown.Clear();
			GUI.enabled = true;
			Each(s => s.enabled, s => s.Send("OnGUI"));
			foreach (Call call in invokes.ToArray())
				while (invokes.Contains(call) && call.due <= Time.time)
				{
					if (call.rate > 0) call.due += call.rate;
					else invokes.Remove(call);
					call.target.Send(call.method);
				}
			if (loading) removals.AddRange(scene.Where(o => !o.kept));
			loading = false;
			foreach (Object o in removals.ToArray()) Remove(o);
			removals.Clear();
			EndInput();
		}

		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> message)
		{
			foreach (GameObject o in scene.ToArray())
				foreach (Component c in o.components.ToArray())
					if (o.active && c is MonoBehaviour s && when(s)) message(s);
		}

		static void EndInput()
		{
			Array.Copy(held, wasHeld, 3);
			touches = new Touch[0];
			mouseButtons.Clear();
			axes.Clear();
			keys.Clear();
			press = null;
			slide = null;
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				scene.Remove(g);
				foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
				foreach (Component c in g.components.ToArray()) Remove(c);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour s)
				{
					invokes.RemoveAll(call => call.target == s);
					if (s.awoken) s.Send("OnDestroy");
				}
			}
		}
	}

	public static class Time
	{
		/// <summary>Game seconds from the first frame to this one.</summary>
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float deltaTime => timeScale / 60;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape, Menu }

	/// <summary>A touch also drives mouse button 0, as the engine's touch player does.</summary>
	public static class Input
	{
		public static Touch[] touches => Player.touches;
		public static int touchCount => Player.touches.Length;
		public static Touch GetTouch(int index) => Player.touches[index];
		public static bool GetMouseButton(int button) => Player.held[button];
		public static bool GetMouseButtonDown(int button) => Player.held[button] && !Player.wasHeld[button];
		public static bool GetMouseButtonUp(int button) => !Player.held[button] && Player.wasHeld[button];
		public static float GetAxis(string axisName) => Player.axes.GetValueOrDefault(axisName);
		public static bool GetKeyDown(KeyCode key) => Player.keys.Contains(key);
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		/// <summary>The game is built for Android.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string persistentDataPath { get; internal set; }
		/// <summary>The host's scene is level 0.</summary>
		public static int loadedLevel => 0;

		public static void LoadLevel(string name) => Load(name);
		public static void LoadLevel(int index) => Load(index.ToString());
		public static void LoadLevelAsync(string levelName) => Load(levelName);
		public static void Quit() => Player.log.Add("quit");

		/// <summary>At the end of the frame every object that DontDestroyOnLoad did not keep is removed.</summary>
		static void Load(string level)
		{
			Player.log.Add("level " + level);
			Player.loading = true;
		}
	}

	/// <summary>Kept in memory; Save writes them to the file "prefs" in persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		static string FileName => Path.Combine(Application.persistentDataPath, "prefs");

		public static int GetInt(string key) => prefs.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void DeleteKey(string key) => prefs.Remove(key);
		public static void Save() => File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + p.Value));

		internal static void Load()
		{
			prefs.Clear();
			if (!File.Exists(FileName)) return;
			foreach (string line in File.ReadAllLines(FileName))
				prefs[line.Substring(0, line.LastIndexOf('\t'))] = int.Parse(line.Substring(line.LastIndexOf('\t') + 1));
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => Player.log.Add("quality " + index);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
