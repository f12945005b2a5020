// The start: does the engine's part. It builds the scenes, runs frames and delivers the clicks,
// keys and kills read from standard input, one command a line:
//   click X Y   a click at screen point (X, Y), from the top left
//   key NAME    a key press, such as Escape
//   wait S      runs frames for S seconds of frame time
//   kill        a frame, then the Fighter kills one live enemy and a frame shows it; "kill none":
//               the enemy dies with no killer
// After each command it prints what the last frame drew and the scene's active objects.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main(){
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame();
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "click" && words.Length == 3)
				Engine.Click(Number(words[1]), Number(words[2]));
			else if (words[0] == "key" && words.Length == 2)
				Engine.Key(Enum.Parse<KeyCode>(words[1]));
			else if (words[0] == "wait" && words.Length == 2)
				Engine.Run(Number(words[1]));
			else if (words[0] == "kill" && (words.Length == 1 || words[1] == "none")) {
				Engine.Frame(); //a frame first, so that a stage just loaded has started
				if (!Scenes.Kill(words.Length == 1))
					Console.WriteLine("no enemy is left");
				Engine.Frame();
			}
			else {
				Console.WriteLine("commands: click X Y, key NAME, wait S, kill, kill none");
				continue;
			}
			Show();
		}
	}

	static float Number(string word){
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show(){
		Console.WriteLine("-- drawn:");
		foreach (string line in Engine.drawn)
			Console.WriteLine("   " + line);
		Console.Write("-- objects:");
		foreach (GameObject go in Engine.objects)
			if (go.activeSelf)
				Console.Write(" [" + go.name + "]");
		Console.WriteLine();
	}
}
