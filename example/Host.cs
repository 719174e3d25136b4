// The start: plays the part of Unity and NGUI for the game's scripts. It builds each scene in
// code (in place of the scene files), runs the player loop of stubs/ once a frame, and turns
// typed commands into the clicks, swipes and keys that the engine would deliver.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host {
	/// <summary>
	/// Each frame adds a tenth of a second to the stub clock, so wait 1.5 runs 15 frames.
	/// </summary>
	public const float FrameTime = 0.1f;
	/// <summary>
	/// Panels checks these names in this order and lists only the ones active in the hierarchy.
	/// </summary>
	public static readonly string[] PanelNames = { "TutPage", "PauseBox", "MatchPair", "NoMoveLeft", "EndPanel" };

	/// <summary>
	/// Buttons that NGUI wires to a public method in the inspector; the others get OnClick.
	/// </summary>
	static readonly Dictionary<string, string> wired = new Dictionary<string, string> {
		{ "Play", "ShowMode" }, { "TimeMode", "StartGameTimeMode" }, { "StepMode", "StartGameStepMode" },
		{ "Mode1", "SelectMode" }, { "Mode2", "SelectMode" }, { "Pause", "Pause" }, { "Continue", "Continue" },
		{ "Restart", "Restart" }, { "MainMenu", "Home" }, { "GameContinue", "GameContinue" }
	};

	/// <summary>
	/// Arguments are read in pairs, so a trailing flag without a value, or an unknown flag, is
	/// ignored. --screen takes WIDTHxHEIGHT, as in 720x960. Both take effect before Launch builds
	/// the first scene.
	/// </summary>
	static void Main (string[] args) {
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args [i] == "--seed")
				UnityEngine.Random.seed = int.Parse (args [i + 1]);
			if (args [i] == "--screen") {
				string[] size = args [i + 1].Split ('x');
				Screen.width = int.Parse (size [0]);
				Screen.height = int.Parse (size [1]);
			}
		}
		Launch ();
		Print ();
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
			Print ();
		}
	}

	public static void Launch () {
		Application.LoadLevel ("HomePage");
		Frames (2);
	}

	/// <summary>
	/// click NAME, swipe right|left|up|down, back, or wait SECONDS.
	/// </summary>
	public static void Run (string command) {
		// Only the first two words count. An empty or unknown command prints the help and runs no
		// frames.
		string[] words = command.Trim ().Split (' ');
		string arg = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "click":
			// Find sees only objects active in the hierarchy, so a button that is hidden, or sits
			// inside a hidden panel, is reported as missing instead of clicked.
			GameObject button = GameObject.Find (arg);
			if (!button)
				Console.WriteLine ("no button " + arg + " on screen");
			else
				button.SendMessage (wired.ContainsKey (arg) ? wired [arg] : "OnClick");
			break;
		case "swipe":
			GameObject board = GameObject.Find ("GameController");
			int dir = Array.IndexOf (new[] { "right", "left", "up", "down" }, arg);
			if (!board || dir < 0) {
				Console.WriteLine ("no swipe " + arg);
				break;
			}
			// The pointer moves 100 along one axis between the press and the release. For swipe
			// up, the press is at (240, 400) and the release at (240, 500).
			Input.mousePosition = new Vector3 (240, 400, 0);
			board.SendMessage ("OnMouseDown");
			Input.mousePosition = new Vector3 (240 + 100 * new[] { 1, -1, 0, 0 } [dir], 400 + 100 * new[] { 0, 0, 1, -1 } [dir], 0);
			board.SendMessage ("OnMouseUp");
			break;
		case "back":
			// The key stays down until the end of the next frame, so Update sees it in exactly one
			// frame.
			Input.keyDown = KeyCode.Escape;
			break;
		case "wait":
			// Rounding turns seconds into frames, so wait 0.2 runs 2 frames. Returning here skips
			// the two frames below.
			Frames ((int)Math.Round (float.Parse (arg) / FrameTime));
			return;
		default:
			Console.WriteLine ("commands: click NAME, swipe right|left|up|down, back, wait SECONDS");
			return;
		}
		// The first frame applies what the input started: Update for back, any pending destroys,
		// and a requested level load with its scene build. The second frame gives that new scene's
		// behaviours Awake and Start.
		Frames (2);
	}

	public static void Frames (int count) {
		// When a step loads a level, its scene is built at once, so its behaviours get Awake and
		// Start on the next step.
		for (int i = 0; i < count && !Application.quit; i++) {
			if (PlayerLoop.Step (FrameTime))
				Build (Application.loadedLevelName);
		}
	}

	/// <summary>
	/// The board as 5 rows of 4 cells: the number, W S T B for wall, spring, tunnel, bomb, . for
	/// empty.
	/// </summary>
	public static string[] Cells () {
		string[] rows = new string[5];
		for (int r = 0; r < 5; r++) {
			for (int c = 0; c < 4; c++) {
				BoxHolder h = GameObject.Find ("BoxHolder" + (r + 1) + (c + 1)).GetComponent<BoxHolder> ();
				// Each row starts as null, which concatenation treats as empty, so the first cell
				// has no leading space. Other types show the character at their numeric value in
				// .?WSTB, so 3 gives S.
				rows [r] += (c > 0 ? " " : "") + (h.type == BoxType.Number ? h.boxText.text : ".?WSTB".Substring ((int)h.type, 1));
			}
		}
		return rows;
	}

	/// <summary>
	/// The end panel also shows its label's text in quotes, as in EndPanel "Be Mine".
	/// </summary>
	public static string Panels () {
		return string.Join (" ", PanelNames.Where (n => GameObject.Find (n))
			.Select (n => n == "EndPanel" ? n + " \"" + GameObject.Find ("EndGameLine").GetComponent<UILabel> ().text + "\"" : n));
	}

	static void Print () {
		Console.WriteLine ("level: " + Application.loadedLevelName);
		GameObject board = GameObject.Find ("GameController");
		if (!board || !GameObject.Find ("BoxHolder11"))
			return;
		foreach (string row in Cells ())
			Console.WriteLine ("  " + row);
		Console.WriteLine ("timer: " + board.GetComponent<GameController> ().timer.text + "   panels: " + Panels ());
	}

	/// <summary>
	/// A new object joins the player loop's list at once. With no parent it is a root, which the
	/// next level load destroys unless it is kept. Find and the loop both skip inactive objects.
	/// </summary>
	static GameObject Make (string name, GameObject parent, bool active = true) {
		GameObject g = new GameObject (name);
		g.transform.parent = parent ? parent.transform : null;
		g.SetActive (active);
		return g;
	}

	static void Build (string level) {
		if (level == "HomePage")
			HomePage ();
		else if (level == "Play")
			Play ();
		else
			Console.WriteLine ("there is no scene for level " + level);
	}

	static void HomePage () {
		GameObject root = Make ("UI Root", null);
		root.AddComponent<CustomUIStretch> ();
		GameObject audio = Make ("AudioController", null);
		audio.AddComponent<AudioSource> ();
		audio.AddComponent<AudioController> ();
		GameObject bgm = Make ("BGMController", null);
		bgm.AddComponent<AudioSource> ();
		bgm.AddComponent<BGMController> ().BGM = new[] { new AudioClip { name = "bgm" } };
		Make ("MunerisController", null).AddComponent<MunerisController> ();
		Make ("HomeScreenController", null).AddComponent<HomeScreenController> ();

		// The Play button is its own PlayButton. The two start buttons are created hidden, so
		// clicking them fails until Play shows them.
		HomePageButton play = Make ("Play", root).AddComponent<HomePageButton> ();
		play.PlayButton = play.gameObject;
		play.timeModeButton = Make ("TimeMode", root, false);
		play.timeModeButton.AddComponent<HomePageButton> ();
		play.stepModeButton = Make ("StepMode", root, false);
		play.stepModeButton.AddComponent<HomePageButton> ();
		// Both mode buttons share one array holding the two transforms. Each has a child sprite
		// and label named after it, such as Mode1Sprite and Mode1Label.
		Transform[] modes = { Make ("Mode1", root).transform, Make ("Mode2", root).transform };
		foreach (Transform mode in modes) {
			Make (mode.name + "Sprite", mode.gameObject).AddComponent<UISprite> ();
			Make (mode.name + "Label", mode.gameObject).AddComponent<UILabel> ();
			mode.gameObject.AddComponent<HomePageButton> ().modeButtons = modes;
		}

		foreach (MunerisButton.GameSettingBtnType type in Enum.GetValues (typeof (MunerisButton.GameSettingBtnType)))
			Make (type.ToString (), root).AddComponent<MunerisButton> ().gameSettingBtnType = type;
		Make ("Privacy", root).AddComponent<PrivacyPolicy> ();

		// The level buttons sit inside the hidden Cover, so they can be clicked only after one of
		// the five mode buttons shows it.
		GameObject cover = Make ("Cover", root, false);
		foreach (string name in new[] { "Rush", "Timed", "Sum", "OddNum", "XYZNum" })
			Make (name, root).AddComponent<EnterPlayScreen> ().cover = cover;
		foreach (string name in new[] { "Easy", "Medium", "Hard" })
			Make (name, cover).AddComponent<ChooseLevel> ();
	}

	static void Play () {
		GameObject root = Make ("UI Root", null);
		root.AddComponent<CustomUIStretch> ();
		// The samples sit under an inactive root, so they never run and Find misses them. A copy
		// made with Instantiate keeps the sample's own active flag but has no parent, so the copy
		// runs.
		GameObject prefabs = Make ("Prefabs", null, false);
		GameObject box = Make ("BoxSample", prefabs);
		box.AddComponent<SpriteRenderer> ();
		box.AddComponent<TweenScale> ().enabled = false;
		Make ("Number", box).AddComponent<TextMesh> ();
		GameObject holder = Make ("BoxHolderSample", prefabs);
		holder.AddComponent<SpriteRenderer> ();
		holder.AddComponent<BoxHolder> ();

		GameController game = Make ("GameController", null).AddComponent<GameController> ();
		game.BoxSample = box;
		game.BoxHolderSample = holder;
		game.starPrefab = Make ("Star", prefabs).AddComponent<ParticleSystem> ();
		game.timer = Make ("Timer", root).AddComponent<UILabel> ();
		game.carts = new Transform[0];
		game.bombAnimatorController = new RuntimeAnimatorController { name = "bomb" };
		game.springAnimatorController = new RuntimeAnimatorController { name = "spring" };
		game.BG = Make ("BG", root, false);
		game.TutPage = Make ("TutPage", root, false);
		game.MatchPair = Make ("MatchPair", root, false);
		game.female = Make ("Female", game.MatchPair);
		Make ("FemaleBody", game.female).AddComponent<UISprite> ();
		game.male = Make ("Male", game.MatchPair);
		Make ("MaleBody", game.male).AddComponent<UISprite> ();
		game.endPanel = Make ("EndPanel", root, false);
		game.endGameLine = Make ("EndGameLine", game.endPanel);
		game.endGameLine.AddComponent<UILabel> ();
		game.NoMoveLeft = Make ("NoMoveLeft", root, false);

		// Pause and Restart sit on the root, Continue and MainMenu inside the pause box, and
		// GameContinue inside NoMoveLeft, so each can be clicked only while its panel shows. Every
		// button gets the same controller and panel references.
		GameObject pauseBox = Make ("PauseBox", root, false);
		string[] names = { "Pause", "Restart", "Continue", "MainMenu", "GameContinue" };
		GameObject[] parents = { root, root, pauseBox, pauseBox, game.NoMoveLeft };
		for (int i = 0; i < names.Length; i++) {
			InGameButton button = Make (names [i], parents [i]).AddComponent<InGameButton> ();
			button.controller = game;
			button.pauseBox = pauseBox;
			button.NoMoveLeft = game.NoMoveLeft;
		}
		Make ("Home", root).AddComponent<Home> ();
	}
}
