using UnityEngine;

/// <summary>
/// Does the Unity player's part for the scripts: builds each scene's objects, passes on typed
/// commands (one a line) and runs one frame after each, so that what it prints is that frame.
/// </summary>
public static class Player {
	const string Commands = "commands: click X Y | hit TAG | load N | pref KEY [N] | size W H | look";
	static int shown;

	public static void Main () {
		Begin ();
		for (string line; (line = System.Console.ReadLine ()) != null;) Run (line);
	}

	/// <summary>A fresh start: the engine emptied, then scene 0 built and shown.</summary>
	public static void Begin () {
		Engine.Reset ();
		shown = -1;
		Run ("look");
	}

	public static void Run (string line) {
		var a = line.Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		switch (a.Length > 0 ? a[0] : "") {
		case "click": Engine.click = new Vector3 (float.Parse (a[1]), float.Parse (a[2]), 0); break;
		case "hit": GameObject.Find ("target")?.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject (a[1]) { tag = a[1] } }); break;
		case "load": Application.LoadLevel (int.Parse (a[1])); shown = -1; break;
		case "pref" when a.Length > 2: PlayerPrefs.SetInt (a[1], int.Parse (a[2])); break;
		case "pref": System.Console.WriteLine ($"{a[1]} = {PlayerPrefs.GetInt (a[1])}"); break;
		case "size": Screen.width = int.Parse (a[1]); Screen.height = int.Parse (a[2]); break;
		case "look": break;
		default: System.Console.WriteLine (Commands); break;
		}
		if (Application.loadedLevel != shown) Build (shown = Application.loadedLevel);
		Engine.Frame ();
	}

	/// <summary>The objects that scene level holds: 0 main menu, 1 garage, 4 to 11 the levels.</summary>
	static void Build (int level) {
		if (level == 0) {
			new GameObject ("gamecontrol").AddComponent<gamecontrol> ();
			new GameObject ("mainmenu").AddComponent<mainmenu2> ().background = new Texture ();
			new GameObject ("explosion") { tag = "Boom" };
			new GameObject ("Exploder").AddComponent<ExploderObject> ();
			new GameObject ("target").AddComponent<menuexplosionator> ().transform.position = new Vector3 (0, 1, 10);
		} else if (level == 1) {
			new GameObject ("camera").AddComponent<rotation> ().transform.rotation = Quaternion.Euler (12, 0, 0);
		} else if (level >= 4 && level <= 11) {
			new GameObject ("payout").AddComponent<payout> ();
		}
	}
}
