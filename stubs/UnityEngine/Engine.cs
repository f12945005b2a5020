// Stand-in for the Unity engine's player loop: the scene's objects, scene loading, and one frame
// at a time, with the click, key and draws of that frame. The start and the tests drive it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		// What the last frame drew, one line for each texture, label and button.
		public static readonly List<string> drawn = new List<string>();
		public static bool quit;
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static double gameTime;
		internal static float[] click;
		internal static KeyCode key;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static int pendingLevel = -1;

		// What a scene holds: the builder makes its objects when the scene loads.
		public static void Register(int level, Action build)
		{
			scenes[level] = build;
		}

		public static void Load(int level)
		{
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			Application.loadedLevel = level;
			scenes[level]();
		}

		internal static void LoadAfterFrame(int level)
		{
			pendingLevel = level;
		}

		public static void Click(float x, float y)
		{
			click = new[] { x, y };
			Frame();
		}

		public static void Key(KeyCode code)
		{
			key = code;
			Frame();
		}

		// Runs frames for so many seconds of frame time.
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
				Frame();
		}

		public static void Frame()
		{
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
				Call(b, "Update");
			}
			gameTime += Time.deltaTime;
			foreach (Pending p in invokes.ToArray())
			{
				// A small margin, so that summed frame times reach the due time they add up to.
				if (p.due <= gameTime + 1e-4)
				{
					invokes.Remove(p);
					Call(p.target, p.method);
				}
			}
			foreach (MonoBehaviour b in Behaviours())
				Call(b, "OnGUI");
			click = null;
			key = KeyCode.None;
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
				pendingLevel = -1;
			}
		}

		// Behaviours on active objects: one switched on later gets its Start then.
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.FindAll(go => go.activeSelf))
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		// The scripts' messages are private: call them by name, on behaviours still in the scene.
		static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && b && b.gameObject.activeSelf)
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Records one line of what the frame shows.
		internal static void Draw(string what, Rect r)
		{
			drawn.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} ({1:0.#}, {2:0.#}, {3:0.#}, {4:0.#})", what, r.x, r.y, r.width, r.height));
		}

		// The first button whose rect holds the frame's click uses it up.
		internal static bool Press(Rect r)
		{
			if (click == null || click[0] < r.x || click[0] >= r.x + r.width || click[1] < r.y || click[1] >= r.y + r.height)
				return false;
			click = null;
			return true;
		}
	}
}
