// Stands in for the Unity player: builds the objects of the game's two scenes, runs their scripts'
// Awake, Start and Update, and hands them the player's input, one line of standard input a frame.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Player {

	/// <summary>
	/// Last printed state line of each object in the scene; Frame compares against it so that only
	/// changes are printed.
	/// </summary>
	static Dictionary<GameObject, string> states = new Dictionary<GameObject, string> ();

	static void Main () {
		Run (Console.In);
	}

	/// <summary>
	/// Starts in scene 0, then plays one frame per line until input ends or Application.Quit sets
	/// the quit flag. The flag is checked before each read, so no line after a quitting frame is
	/// read.
	/// </summary>
	public static void Run (TextReader input) {
		LoadLevel (0);
		string line;
		while (!Application.quit && (line = input.ReadLine ()) != null)
			Frame (line);
	}

	// scene 2 is the level, any other the menu
	public static void LoadLevel (int level) {
		Console.WriteLine ("scene " + level + " loads");
		GameObject.scene = new List<GameObject> ();
		if (level == 2)
			Level ();
		else
			Menu ();
		// Awake reaches every active object before Start reaches any. Objects left inactive, such
		// as the menu's loading screen, get neither.
		Send ("Awake");
		Send ("Start");
		// States are taken after Start, so changes made while starting are not printed as the
		// first frame's changes.
		states.Clear ();
		foreach (GameObject g in GameObject.scene)
			states [g] = State (g);
	}

	// a blank line, a key held (Escape), "enter A B" / "exit A B" (A's trigger and B's collider), or a button click
	public static void Frame (string line) {
		string[] words = line.Split (' ');
		Input.held.Clear ();
		// The whole line must be a KeyCode name, e.g. Escape. Since held was cleared above, the
		// key stays held for this frame only, and it is not also sent as a message.
		if (Enum.IsDefined (typeof (KeyCode), line))
			Input.held.Add ((KeyCode)Enum.Parse (typeof (KeyCode), line));
		else if (words.Length == 3 && (words [0] == "enter" || words [0] == "exit"))
			GameObject.Find (words [1]).SendMessage (words [0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", GameObject.Find (words [2]).GetComponent<Collider> ());
		else if (line != "")
			Send (line);
		Send ("Update");
		// At timeScale 1 a frame is 1/60 second, so 60 frames make one second. At 0, time stands
		// still and Destroy deadlines never arrive.
		Time.time += Time.timeScale / 60;
		foreach (GameObject g in GameObject.scene.FindAll (g => g.destroyTime <= Time.time)) {
			GameObject.scene.Remove (g);
			states.Remove (g);
			Console.WriteLine (g.name + ": destroyed");
		}
		foreach (GameObject g in GameObject.scene) {
			string state = State (g);
			if (state != states [g])
				Console.WriteLine (g.name + ": " + state);
			states [g] = state;
		}
		// The load waits for the end of the frame. The request is reset before LoadLevel, so a
		// request made during the new scene's Awake or Start survives to the next frame.
		if (Application.levelToLoad >= 0) {
			int level = Application.levelToLoad;
			Application.levelToLoad = -1;
			LoadLevel (level);
		}
	}

	static void Send (string method) {
		foreach (GameObject g in GameObject.scene)
			if (g.activeSelf)
				g.SendMessage (method);
	}

	/// <summary>
	/// Builds one line per object. For example, BusStop1 at (2, 0, 5) with only a Collider gives
	/// "on at (2, 0, 5)"; coordinates keep at most two decimals.
	/// </summary>
	static string State (GameObject g) {
		Vector3 p = g.transform.position;
		string state = (g.activeSelf ? "on" : "off") + string.Format (" at ({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z);
		SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
		Renderer look = g.GetComponent<Renderer> ();
		Rigidbody body = g.GetComponent<Rigidbody> ();
		AudioSource music = g.GetComponent<AudioSource> ();
		UILabel label = g.GetComponent<UILabel> ();
		// SpriteRenderer derives from Renderer, so sprites are checked first, and the else keeps
		// them from also printing a material.
		if (sprite != null)
			state += string.Format (" colour ({0}, {1}, {2})", sprite.color.r, sprite.color.g, sprite.color.b);
		else if (look != null)
			state += " material " + look.material.name;
		if (body != null)
			state += " drag " + body.drag;
		if (music != null)
			state += music.mute ? " music muted" : " music on";
		if (label != null)
			state += " text " + label.text;
		return state;
	}

	static void Menu () {
		foreach (string name in new [] { "Menu", "Setting", "Escape", "LevelS", "L1" })
			new GameObject (name);
		for (int n = 2; n <= 12; n++) {
			new GameObject ("L" + n);
			new GameObject ("Lock" + n);
		}
		for (int n = 1; n <= 7; n++)
			new GameObject ("Stop" + n).AddComponent<SpriteRenderer> ();
		for (int n = 1; n <= 5; n++)
			new GameObject ("SStop" + n).AddComponent<SpriteRenderer> ();
		// Being inactive, it gets no Awake or Start and Find cannot see it; MenuManager reaches it
		// only through its field.
		GameObject loading = new GameObject ("loading");
		loading.SetActive (false);
		GameObject manager = new GameObject ("MenuManager");
		manager.AddComponent<AudioSource> ();
		MenuManager menu = manager.AddComponent<MenuManager> ();
		menu.loading = loading;
		menu.SoundsLabel = new GameObject ("SoundsLabel").AddComponent<UILabel> ();
		menu.MusicLabel = new GameObject ("MusicLabel").AddComponent<UILabel> ();
		StopColorChange stops = manager.AddComponent<StopColorChange> ();
		stops.green = new Color (0, 1, 0, 1);
		stops.red = new Color (1, 0, 0, 1);
		stops.blue = new Color (0, 0, 1, 1);
		new GameObject ("Ads").AddComponent<AdsScript> ();
	}

	static void Level () {
		new GameObject ("Ads").AddComponent<AdInitialization> ();
		for (int n = 1; n <= 12; n++) {
			GameObject stop = new GameObject ("BusStop" + n);
			stop.tag = "BusStop";
			stop.AddComponent<Collider> ();
			stop.transform.position = new Vector3 (2 * n, 0, 5);
		}
		GameObject car = new GameObject ("LimoCar");
		car.tag = "Player";
		car.AddComponent<Collider> ();
		car.AddComponent<Rigidbody> ().drag = 1;
		car.transform.position = new Vector3 (0, 0, -5);
		GameObject civilian = new GameObject ("Civilian");
		civilian.AddComponent<Animator> ();
		civilian.AddComponent<Collider> ();
		civilian.AddComponent<civilianother> ();
		GameObject target = new GameObject ("Target");
		target.AddComponent<Renderer> ();
		target.transform.position = new Vector3 (0, 0, -10);
		TargetTriggered trigger = target.AddComponent<TargetTriggered> ();
		trigger.mat1 = new Material { name = "mat1" };
		trigger.mat2 = new Material { name = "mat2" };
	}
}
