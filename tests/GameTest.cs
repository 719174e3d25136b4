using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Muneris.AppEvent;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test is a stretch of one session of the start: it begins on HomePage, with what the
/// engine keeps through level loads (the Muneris controller, the audio objects) kept.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter log = new StringWriter ();
	readonly int firstEvent;

	static GameTest () {
		// A 720x960 screen stretches the UI by 600/480 = 1.25; Helper caches it at first use.
		Screen.width = 720;
		Screen.height = 960;
	}

	protected GameTest () {
		Console.SetOut (log);
		Application.quit = false;
		PlayerPrefs.SetInt ("GameCompleted", 0);
		Host.Launch ();
		firstEvent = AppEvents.reported.Count;
	}

	/// <summary>
	/// The app events reported since the test began.
	/// </summary>
	protected List<string> Events {
		get { return AppEvents.reported.Skip (firstEvent).ToList (); }
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands)
			Host.Run (command);
	}

	protected static void StartGame (string mode, int seed = 1) {
		UnityEngine.Random.seed = seed;
		Run ("click Play", "click " + mode);
	}

	protected static void Swipes (int count, string direction) {
		for (int i = 0; i < count; i++)
			Run ("swipe " + direction);
	}

	protected static string Timer {
		get { return GameObject.Find ("GameController").GetComponent<GameController> ().timer.text; }
	}

	protected static BoxHolder Holder (int row, int column) {
		return GameObject.Find ("BoxHolder" + row + column).GetComponent<BoxHolder> ();
	}

	/// <summary>
	/// Lays a known board out through BoxHolder, with the board's own boxes (named BoxRC by
	/// createBox) for the numbers; the boxes left over stay off the board.
	/// Tunnels must stand where the seed put them (seed 1: row 2 column 4 and row 4 column 2),
	/// since GameController keeps its own list of them.
	/// </summary>
	protected static void Board (params string[] rows) {
		List<BoxHolder> holders = Enumerable.Range (0, 20).Select (i => Holder (i / 4 + 1, i % 4 + 1)).ToList ();
		Queue<Transform> boxes = new Queue<Transform> (holders.Select (h => GameObject.Find ("Box" + h.name.Substring (9)))
			.Where (box => box).Select (box => box.transform));
		foreach (BoxHolder h in holders)
			h.Clear (true);
		for (int i = 0; i < 20; i++) {
			string cell = rows [i / 4].Split (' ') [i % 4];
			int number;
			if (int.TryParse (cell, out number)) {
				holders [i].SetNumber (boxes.Dequeue ());
				holders [i].Init (number);
			} else
				holders [i].Init (cell == "." ? 0 : ".?WSTB".IndexOf (cell) + 10);
		}
	}

	/// <summary>
	/// The cells of the board in character order, for what is on it wherever it stands.
	/// </summary>
	protected static string Sorted (string[] rows) {
		return new string (string.Concat (rows).Replace (" ", "").OrderBy (c => c).ToArray ());
	}

	protected static readonly string[] Empty = { ". . . .", ". . . .", ". . . .", ". . . .", ". . . ." };
}
