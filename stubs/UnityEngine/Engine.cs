// Stands in for the Unity engine (not rebuilt here): the player loop that the host drives, with
// its levels, frames, time, input, immediate-mode GUI, application calls and log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		// The levels, in build order, each with the code that lays it out; the host registers them.
		public static List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static int pendingLevel = -1;
		// The texts that GUI.Box and GUI.Label drew in the last frame, with the object that drew each.
		public static List<KeyValuePair<GameObject, string>> drawn = new List<KeyValuePair<GameObject, string>>();
		static GameObject drawing;
		public static string lastLine;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// Prints a line of what the engine or a plug-in did; a line that repeats the last is folded
		// into it, as a collapsed console.
		public static void Print (string line) {
			if (line != lastLine) Console.WriteLine(line);
			lastLine = line;
		}

		// Calls a script's message method, public or not, as Unity does; false when it has none.
		public static bool Send (Component c, string name, object arg) {
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return false;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e) {
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + key);
			}
			return true;
		}

		// Sends a message to every component of an object; false when none handles it.
		public static bool Send (GameObject g, string name, object arg) {
			return g.GetComponents<Component>().Aggregate(false, (any, c) => Send(c, name, arg) | any);
		}

		static void LoadPending () {
			int i = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject g in objects.ToArray())
				if (!g.keep && !g.destroyed) Object.Destroy(g);
			Application.loadedLevel = i;
			Application.loadedLevelName = levels[i].Key;
			levels[i].Value();
		}

		static List<MonoBehaviour> Live () {
			return objects.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
		}

		// One frame: a pending level load, Start once for new scripts, then Update and OnGUI for
		// every script of every active object. Keys and the tap hold for this frame only.
		public static void Frame (float length) {
			if (pendingLevel >= 0) LoadPending();
			Time.deltaTime = length * Time.timeScale;
			foreach (MonoBehaviour b in Live())
				if (!b.started && b && b.gameObject.activeSelf) { b.started = true; Send(b, "Start", null); }
			foreach (MonoBehaviour b in Live())
				if (b.started && b && b.gameObject.activeSelf) Send(b, "Update", null);
			drawn.Clear();
			foreach (MonoBehaviour b in Live()) {
				drawing = b.gameObject;
				if (b && b.gameObject.activeSelf) Send(b, "OnGUI", null);
			}
			Input.held.Clear();
			Input.tap = null;
		}

		internal static void Draw (string text) { drawn.Add(new KeyValuePair<GameObject, string>(drawing, text)); }
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape, Joystick1Button0 }

	public static class Input {
		// Set by the host for one frame: the keys held and the point tapped, in GUI coordinates.
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Vector3? tap;

		public static bool GetKey (KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown (string name) { return held.Contains(Enum.Parse<KeyCode>(name, true)); }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public class GUIStyle {
	}

	public class Texture : Object {
	}

	public static class GUI {
		public static int depth;
		public static Matrix4x4 matrix;

		public static bool Button (Rect position, string text, GUIStyle style) { return Input.tap.HasValue && position.Contains(Input.tap.Value); }
		public static void Box (Rect position, string text, GUIStyle style) { Engine.Draw(text); }
		public static void Label (Rect position, string text, GUIStyle style) { Engine.Draw(text); }
	}

	public static class Debug {
		public static void Log (object message) { Engine.Print("Log: " + message); }
		public static void LogWarning (object message) { Engine.Print("Warning: " + message); }
	}

	public static class Application {
		public static int loadedLevel = -1;
		public static string loadedLevelName;
		public static List<string> openedURLs = new List<string>();
		public static bool quitAsked;

		// Level names compare ignoring case, as in Unity.
		public static void LoadLevel (string name) {
			int i = Engine.levels.FindIndex(l => string.Equals(l.Key, name, StringComparison.OrdinalIgnoreCase));
			if (i < 0) Engine.Print("No level named " + name);
			else LoadLevel(i);
		}

		// Takes effect at the start of the next frame.
		public static void LoadLevel (int index) {
			Engine.Print("LoadLevel " + Engine.levels[index].Key);
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url) {
			openedURLs.Add(url);
			Engine.Print("OpenURL " + url);
		}

		public static void Quit () {
			quitAsked = true;
			Engine.Print("Quit");
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) { ints[key] = value; }
		public static int GetInt (string key) { int v; ints.TryGetValue(key, out v); return v; }
	}

	public static class AudioListener {
		public static float volume = 1f;
		public static bool pause;
	}
}
