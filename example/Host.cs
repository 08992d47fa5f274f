// The short host on the engine stand-in: builds the scene of one script as the editor's saved
// scene would have held it, runs the commands typed on standard input a frame at a time, and
// prints what each frame showed.
//   dotnet run --project example -- CLASS [WIDTH HEIGHT]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Start has to run before Do or Show, because Show compares against the snapshot in last and
/// counts log lines from logged, both of which Start sets.
/// </summary>
public static class Host
{
	/// <summary>
	/// Null fields of these asset types get a new instance named after the field, so a sound in the
	/// log reads, for example, "sound clip".
	/// </summary>
	static readonly Type[] assets = { typeof(Texture), typeof(AudioClip), typeof(Mesh), typeof(GUISkin) };
	static MonoBehaviour script;
	/// <summary>
	/// Keyed by object plus "object" (on or off) or "at" (position and angles), and replaced on
	/// each Show so the next Show prints only what changed.
	/// </summary>
	static Dictionary<(GameObject, string), string> last;
	/// <summary>
	/// How many Player.log lines have been printed already, so each Show prints only the newer
	/// ones.
	/// </summary>
	static int logged;

	public static void Main(string[] args)
	{
		// Prefs live under the local application data folder, so saved values carry over between
		// runs.
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-scripts-example");
		// The size is read only when both width and height are given; "Lotto 1024" still runs at
		// 800 by 480.
		Start(data, args[0], args.Length > 2 ? int.Parse(args[1]) : 800, args.Length > 2 ? int.Parse(args[2]) : 480);
		// One frame runs before any input, so the first print shows what Start and the first OnGUI
		// produced.
		Player.Frame();
		Console.Write(Show());
		// Reading stops once the log holds an entry "quit" or standard input ends.
		for (string line; !Player.log.Contains("quit") && (line = Console.ReadLine()) != null;)
		{
			Console.WriteLine("> " + line);
			Do(line);
			Console.Write(Show());
		}
		// The player writes the prefs when the game ends.
		PlayerPrefs.Save();
	}

	/// <summary>Starts the player on the prefs in dataPath and builds the scene of the script className.</summary>
	public static MonoBehaviour Start(string dataPath, string className, int width = 800, int height = 480)
	{
		Player.Reset(dataPath);
		Screen.width = width;
		Screen.height = height;
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject self = new GameObject(className);
		// A 100-pixel button in the middle of the screen.
		self.AddComponent<GUITexture>().pixelInset = new Rect(width / 2 - 50, height / 2 - 50, 100, 100);
		self.AddComponent<GUIText>();
		self.AddComponent<MeshFilter>();
		self.AddComponent<MeshCollider>();
		// Only classes in the game scripts' assembly are found; an unknown name throws.
		script = (MonoBehaviour)self.AddComponent(typeof(Lotto).Assembly.GetType(className, true));
		// Each public field still null gets a fresh object, as the editor's references would
		// supply; for Lotto, n1 becomes a TextMesh on a new object "n1". Fields the constructor
		// set, and value-type fields, are left alone.
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
		{
			Type type = field.FieldType;
			// Seven slots, enough for Lotto's num indexes 0 to 6.
			if (type == typeof(int[])) field.SetValue(script, new int[7]);
			else if (type == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
			else if (type == typeof(Transform)) field.SetValue(script, new GameObject(field.Name).transform);
			else if (typeof(Component).IsAssignableFrom(type)) field.SetValue(script, new GameObject(field.Name).AddComponent(type));
			else if (assets.Contains(type))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		switch (className)
		{
			case "Lotto":
				for (int i = 1; i <= 7; i++)
				{
					// Parenting the win markers under voitot lets
					// voitot.SetActiveRecursively(false) hide them all, and each starts hidden.
					Field<GameObject>("voitto" + i).transform.parent = Field<GameObject>("voitot").transform;
					Field<GameObject>("voitto" + i).active = false;
				}
				break;
			case "bo":
				// The workshop starts closed.
				for (int i = 1; i <= 15; i++)
				{
					Field<GameObject>("bey" + i).transform.parent = Field<GameObject>("bey").transform;
					// For i = 3 this hides "beys33"; the names repeat the digits.
					Field<GameObject>($"beys{i}{i}").active = false;
				}
				Field<GameObject>("bg").active = false;
				break;
			case "movelimiter":
			case "movelimiter2":
				self.transform.position = new Vector3(-20, 0, 0);
				break;
			case "movelimit":
				Field<movelimiter2>("movelimiter").transform.position = new Vector3(-20, 0, 0);
				break;
			case "loadarenastadiumr":
				((loadarenastadiumr)script).canload = true;
				break;
			case "tutorial2":
				Field<GameObject>("tpg1").active = false;
				Field<GUITexture>("gui").enabled = false;
				break;
			case "SmoothFollow":
				new GameObject("knight dranzerAI").transform.position = new Vector3(3, 0, 0);
				new GameObject("knight dranzer");
				break;
			case "SmoothFollowArcade":
				new GameObject("knight dranzer");
				break;
			case "lookat":
			case "SmoothLookAt":
				Field<Transform>("target").position = new Vector3(3, 0, 3);
				break;
			case "IAP":
			case "Demo":
				new GameObject("UnityGameObjectReceiver").AddComponent<UnityGameObjectReceiver>();
				break;
			case "threeinst":
				Field<GameObject>("roundsys").name = "3round";
				break;
			case "tournamentinst":
				Field<GameObject>("tournament").name = "tournament controller";
				break;
			case "tournamentinst1":
				Field<GameObject>("tournament").name = "tournament controller2";
				break;
			case "trytoaddmusic":
				new GameObject("audioplayer(Clone)");
				break;
		}
		last = Snapshot();
		logged = 0;
		return script;
	}

	/// <summary>
	/// A wrong field name or type throws.
	/// </summary>
	static T Field<T>(string name) => (T)script.GetType().GetField(name).GetValue(script);

	/// <summary>Runs one command; each runs at least one frame.</summary>
	public static void Do(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Everything after the first space, so "click Arvo Lotto-Numerot" presses a button whose
		// text contains spaces; with no space, rest is the whole command.
		string rest = command.Substring(command.IndexOf(' ') + 1);
		switch (words.FirstOrDefault())
		{
			case "touch":
				// Two frames at the same point: one with the finger down, one with it lifted.
				Finger(float.Parse(words[1]), float.Parse(words[2]), TouchPhase.Began, 1);
				Finger(float.Parse(words[1]), float.Parse(words[2]), TouchPhase.Ended, 1);
				break;
			case "touches":
				// All N fingers sit at the screen centre for a single frame, so only the began
				// phase is ever seen.
				Finger(Screen.width / 2, Screen.height / 2, TouchPhase.Began, int.Parse(words[1]));
				break;
			case "drag":
				// The drag is split into four equal steps over five frames; "drag 0 0 100 40"
				// gives x 0, 25, 50, 75, 100 and Mouse X 2.5 from the second frame on.
				float x1 = float.Parse(words[1]), y1 = float.Parse(words[2]), dx = (float.Parse(words[3]) - x1) / 4, dy = (float.Parse(words[4]) - y1) / 4;
				for (int i = 0; i <= 4; i++)
				{
					// The mouse axes follow the finger, a tenth of its pixels.
					Player.axes["Mouse X"] = i == 0 ? 0 : dx / 10;
					Player.axes["Mouse Y"] = i == 0 ? 0 : dy / 10;
					Finger(x1 + dx * i, y1 + dy * i, i == 0 ? TouchPhase.Began : i == 4 ? TouchPhase.Ended : TouchPhase.Moved, 1);
				}
				break;
			case "key":
				Player.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Player.Frame();
				break;
			case "click":
				Player.press = rest;
				Player.Frame();
				break;
			case "slide":
				// The slider clamps this to its range, so "slide 9" gives Lotto's mn 7.
				Player.slide = float.Parse(words[1]);
				Player.Frame();
				break;
			case "frames":
				for (int i = int.Parse(words[1]); i > 0; i--) Player.Frame();
				break;
			case "wait":
				// At least one frame runs, so "wait 0" still advances once.
				float end = Time.time + float.Parse(words[1]);
				do Player.Frame();
				while (Time.time < end);
				break;
			case "pref":
				// The purchase marker is the store's alone.
				if (words[1] == "tmp") Console.WriteLine("  refused: tmp is set only by the store");
				else PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				Player.Frame();
				break;
			case "call":
				// As a button or another script calls the script's method.
				script.GetType().GetMethod(words[1])?.Invoke(script, null);
				Player.Frame();
				break;
			default:
				Console.WriteLine("  commands: touch X Y, touches N, drag X1 Y1 X2 Y2, key NAME, click TEXT, slide VALUE, frames N, wait SECONDS, pref KEY VALUE, call METHOD");
				Player.Frame();
				break;
		}
	}

	static void Finger(float x, float y, TouchPhase phase, int count)
	{
		// Every finger gets the same position and phase.
		Player.touches = Enumerable.Repeat(new Touch { position = new Vector2(x, y), phase = phase }, count).ToArray();
		Player.Frame();
	}

	/// <summary>Each object's state and place, to print what changed.</summary>
	static Dictionary<(GameObject, string), string> Snapshot()
	{
		Dictionary<(GameObject, string), string> now = new Dictionary<(GameObject, string), string>();
		foreach (GameObject o in Player.scene)
		{
			now[(o, "object")] = o.active ? "on" : "off";
			now[(o, "at")] = o.transform.position + " facing " + o.transform.eulerAngles;
		}
		return now;
	}

	/// <summary>What the last frame showed: its GUI, texts, textures and offsets, then the objects
	/// switched on or off, new, removed or moved since the last call, then the new log lines.</summary>
	public static string Show()
	{
		StringWriter shown = new StringWriter();
		// Only active objects appear in the texts, textures and offsets lines.
		GameObject[] active = Player.scene.Where(o => o.active).ToArray();
		Line(shown, "gui", Player.shown.Select(item => item.TrimEnd().Replace("\n", " / ")));
		Line(shown, "texts", active.Where(o => o.GetComponent<TextMesh>() != null).Select(o => o.name + " " + o.GetComponent<TextMesh>().text));
		Line(shown, "textures", active.Where(o => o.guiTexture != null).Select(o => $"{o.name} {o.guiTexture.texture?.name ?? "none"} {o.guiTexture.pixelInset}{(o.guiTexture.enabled ? "" : " disabled")}"));
		Line(shown, "offsets", active.Where(o => o.guiText != null).Select(o => o.name + " " + o.guiText.pixelOffset));
		Dictionary<(GameObject, string), string> now = Snapshot();
		foreach (var (key, value) in now)
			if (last.TryGetValue(key, out string before) ? before != value : key.Item2 == "object")
				shown.WriteLine($"  {key.Item2} {key.Item1.name}: {(before == null ? "new" : value)}");
		// Objects present in the last snapshot but gone now are reported once as removed.
		foreach (var (key, _) in last.Where(p => p.Key.Item2 == "object" && !now.ContainsKey(p.Key)))
			shown.WriteLine($"  object {key.Item1.name}: removed");
		foreach (string line in Player.log.Skip(logged)) shown.WriteLine("  log: " + line);
		logged = Player.log.Count;
		last = now;
		return shown.ToString();
	}

	static void Line(StringWriter shown, string what, IEnumerable<string> items)
	{
		// A category with no items prints no line.
		if (items.Any()) shown.WriteLine($"  {what}: {string.Join(" | ", items)}");
	}
}
