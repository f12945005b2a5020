// The scenes as the start builds them, from a clean engine for each test: the engine's state is
// static and shared, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {

	protected GameTest(){
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		AudioListener.pause = false;
		Mainmeu.isQuit = false;
		Engine.quit = false;
		GameManager.Score = 0;
		GameManager.bestScore = 0;
		GameUI.Mode = 0;
		Scenes.Register();
	}

	// Loads the scene and runs its first frame.
	protected static void Start(int level){
		Engine.Load(level);
		Engine.Frame();
	}

	// Clicks the button that the last frame drew with this custom style.
	protected static void Press(int style){
		string line = Engine.drawn.First(l => l.StartsWith("button " + style + " ("));
		float[] rect = line.Substring(line.IndexOf('(') + 1).TrimEnd(')').Split(", ").Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
		Engine.Click(rect[0] + 1, rect[1] + 1);
	}

	protected static bool Drew(string what){
		return Engine.drawn.Any(l => l.StartsWith(what + " ("));
	}

	protected static IEnumerable<string> Active(){
		return Engine.objects.Where(go => go.activeSelf).Select(go => go.name);
	}

	// What the scripts and the engine print while the action runs.
	protected static string Output(Action action){
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		}
		finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
