// Does Unity's part for the scripts: loads a scene (first argument, "Garage" where none is given),
// then reads commands, one a line, runs them and prints what a player would now see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host {
	public static string Scene;
	static readonly string[] hiddenAtStart = { "Carselect", "LevelSelect", "Modeselection_1", "Loadingscreen", "ClickButtonSound", "_300", "_500", "_700", "MapOff" };

	public static void Main (string[] args) {
		Load (args.Length > 0 ? args[0] : "Garage");
		Show ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			Run (line);
			Show ();
		}
	}

	/// <summary>As Unity loads a scene file: objects inactive, scripts added, fields assigned, then shown.</summary>
	public static void Load (string scene) {
		foreach (var g in Object.FindObjectsOfType<GameObject> (true)) Object.Destroy (g);
		Application.loadedLevelName = Scene = scene;
		RenderSettings.skybox = null;
		GUILayout.drawn.Clear ();
		if (scene == "Garage") {
			var menu = Add<ModeSelection> ();
			menu.levell = Add<Levels_> ();
			Add<Levels_Off> (menu.levell.Loadingscreen, s => s.Levels_ = menu.LevelSelect);
			Add<MainMenuoff> (menu.LevelSelect, s => s.MainMenu__ = menu.MainMenu);
			Add<moregames> (null, s => s.ClickButtonSound = menu.ClickButtonSound);
			Add<LevelPopUpOff> ();
			Add<VehicleSelect> ();
		} else if (scene == "Sample") {
			Add<MoveSample> ();
			Add<RotateSample> ();
			Add<SampleInfo> ();
		} else {
			if (scene == "Offroad Drift") Add<LevelManager> ();
			Add<modenumber> (null, s => s.skyboxNight = Enumerable.Range (0, 4).Select (i => new Material { name = "skyboxNight[" + i + "]" }).ToArray ());
			Add<detectionOfItems> (Make ("Player"));
			Add<looktowards> (Make ("Arrow"));
			var route = Make ("Route");
			route.tag = "Route";
			route.transform.position = new Vector3 (5, 5, 0);
			var map = Add<MapIndication> (null, s => s.Objec = Add<oBJECTIVE> ().oBJECTIVE_);
			Add<MapOff> (null, s => s.MapDeactivate_ = map.Maps_);
		}
		var scripted = Object.FindObjectsOfType<MonoBehaviour> (true).Select (s => s.gameObject).ToHashSet ();
		foreach (var g in Object.FindObjectsOfType<GameObject> (true).OrderBy (scripted.Contains))
			if (!hiddenAtStart.Contains (g.name)) g.SetActive (true);
	}

	/// <summary>One command; a line that names nothing in the scene says so and changes nothing.</summary>
	public static void Run (string line) {
		var words = line.Split (' ', 2);
		var arg = words.Length > 1 ? words[1] : null;
		var done = words[0] switch {
			"wait" => float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && Wait (seconds),
			"enter" => Enter (arg),
			"on" or "off" => Find (arg) is GameObject g && Activate (g, words[0] == "on"),
			"joystick" when arg is "on" or "off" => (EasyJoystick.FootStepSounds = arg == "on") || true,
			"press" => GUILayout.drawn.Contains ("[" + arg + "]") && Press (arg),
			_ => Click (words[0], arg),
		};
		if (!done) Console.WriteLine ("nothing here answers to: " + line);
		if (Application.loadedLevelName != Scene) Load (Application.loadedLevelName);
	}

	public static GameObject Find (string name) => Object.FindObjectsOfType<GameObject> (true).FirstOrDefault (g => g.name == name);

	static bool Wait (float seconds) {
		Time.Pass (seconds);
		return true;
	}
	static bool Activate (GameObject g, bool value) {
		g.SetActive (value);
		return true;
	}
	static bool Enter (string tag) {
		var player = Object.FindObjectsOfType<detectionOfItems> ().FirstOrDefault ();
		if (player == null) return false;
		var item = new GameObject (tag) { tag = tag };
		player.gameObject.SendMessage ("OnTriggerEnter", item.AddComponent<Collider> ());
		return true;
	}
	static bool Press (string caption) {
		GUILayout.pressed = caption;
		return Wait (Time.deltaTime);
	}
	/// <summary>A button wired to NAME: the public method NAME, with N where given, of each active script that has it.</summary>
	static bool Click (string name, string arg) {
		int n = 0;
		var types = arg == null ? Type.EmptyTypes : int.TryParse (arg, out n) ? new[] { typeof (int) } : null;
		var scripts = Object.FindObjectsOfType<MonoBehaviour> ().Where (s => types != null && s.GetType ().GetMethod (name, types) != null).ToArray ();
		foreach (var s in scripts) s.gameObject.SendMessage (name, arg == null ? null : n);
		return scripts.Length > 0;
	}

	static GameObject Make (string name) {
		var g = new GameObject (name);
		g.SetActive (false);
		return g;
	}
	/// <summary>Adds the script, links by hand what two scripts share, then gives each unset field a new object named after it.</summary>
	static T Add<T> (GameObject on = null, Action<T> link = null) where T : MonoBehaviour {
		var script = (on ?? Make (typeof (T).Name)).AddComponent<T> ();
		link?.Invoke (script);
		foreach (var f in typeof (T).GetFields ().Where (f => !f.IsStatic && f.GetValue (script) == null))
			f.SetValue (script, Field (f.Name, f.FieldType));
		return script;
	}
	static object Field (string name, Type type) {
		if (type.IsArray) {
			var array = Array.CreateInstance (type.GetElementType (), 20);
			for (int i = 0; i < 20; i++) array.SetValue (Field (name + "[" + i + "]", type.GetElementType ()), i);
			return array;
		}
		if (type == typeof (GameObject)) return Make (name);
		if (type == typeof (Material)) return new Material { name = name };
		return type == typeof (Text) || type == typeof (Button) ? Make (name).AddComponent (type) : null;
	}

	/// <summary>The scene, the objects shown, with their transforms where not the defaults, texts, GUI and skybox.</summary>
	public static void Show () {
		var shown = Object.FindObjectsOfType<GameObject> ().Select (g => g.name + Pose (g.transform));
		Console.WriteLine ("[" + Scene + "] shown: " + string.Join (", ", shown));
		foreach (var t in Object.FindObjectsOfType<Text> ()) Console.WriteLine (t.name + ": " + t.text);
		foreach (var d in GUILayout.drawn) Console.WriteLine ("gui: " + d);
		if (RenderSettings.skybox != null) Console.WriteLine ("skybox: " + RenderSettings.skybox.name);
	}
	static string Pose (Transform t) => Part (" at ", t.position, "(0, 0, 0)") + Part (" turned ", t.eulerAngles, "(0, 0, 0)") + Part (" scaled ", t.localScale, "(1, 1, 1)");
	static string Part (string label, Vector3 value, string otherwise) => value.ToString () == otherwise ? "" : label + value;
}
