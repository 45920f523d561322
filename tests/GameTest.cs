using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the example as a user would, with empty settings, and drives it with the example's commands.
public abstract class GameTest {
	protected readonly StringWriter Output = new StringWriter ();

	/// <summary>
	/// Prefs, statics and Host.Objects outlive a test, so each test resets what it relies on. Tests
	/// run one at a time for the same reason, and because Console output is redirected.
	/// </summary>
	protected GameTest () {
		PlayerPrefs.All.Clear ();
		GameManager.NextBuutonClicked = false;
		Console.SetOut (Output);
	}

	protected static void Run (params string[] lines) {
		foreach (var line in lines)
			Example.Run (line);
	}

	// Starts a level from the menu with the given tutorial state, and presses the tutorial panel's OK.
	protected static void Play (int level, int tutorial = 2) {
		// The tutorial state is set after the menu starts, so it overrides the first-launch
		// defaults.
		Example.Start ();
		PlayerPrefs.SetInt ("MainButtonsTaturial", tutorial);
		Run ("click LevelNoButton " + level, "wait 2", "click OkButonfnc");
	}

	protected static GameObject Find (string name) { return Example.Find (name); }
	protected static bool On (string name) { return Find (name).activeSelf; }
	protected static string Text (string name) { return Find (name).GetComponent<Text> ().text; }
	protected static int Count (string name) { return Host.Objects.Count (o => o.name == name); }
	/// <summary>
	/// Counts output lines containing the text, not exact matches.
	/// </summary>
	protected int Printed (string line) { return Output.ToString ().Split ('\n').Count (l => l.Contains (line)); }
}
