// The console host: plays the Unity engine's part for the game's scripts. It loads a level, then
// reads commands, one a line, that run frames and feed in clicks, keys and contacts (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Some commands act at once (click, send, set, show); load, key and tap only take effect in the
/// next frame that a wait runs, and key and tap are cleared again after that frame.
/// </summary>
public static class Host {

	/// <summary>
	/// Levels must be registered first, since LoadLevel looks names up in Engine.levels. Several
	/// arguments join with spaces, so "Football_Match 1" can be passed unquoted. LoadLevel only
	/// marks the level pending, so the single frame here builds it and runs each new script's
	/// Start, Update and OnGUI once.
	/// </summary>
	public static void Main (string[] args) {
		Levels.Register();
		Application.LoadLevel(args.Length > 0 ? string.Join(" ", args) : "Main_menu");
		Engine.Frame(1f / 60f);
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Run (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// Everything after the command, with runs of spaces squeezed to one: "load  Football_Match
		// 1" gives "Football_Match 1".
		string rest = string.Join(" ", w.Skip(1));
		// Clearing lastLine lets a line printed by the previous command print again for this one
		// rather than being folded.
		Engine.lastLine = null;
		// Any failure, from a bad number, an unknown name or too few words (an index past the
		// end), is reported, and the read loop goes on.
		try {
			switch (w[0]) {
			case "load": Application.LoadLevel(rest); break;
			case "click":
				// The message goes to every active object with a null argument. ToArray snapshots
				// the list because handlers may create or destroy objects, and | rather than ||
				// keeps sending after the first object that handles it.
				if (!Engine.objects.ToArray().Where(g => g.activeSelf).Aggregate(false, (any, g) => Engine.Send(g, rest, null) | any))
					Console.WriteLine("Nothing handles " + rest);
				break;
			case "send":
				// send OBJECT MESSAGE [OTHER]: here names hold no spaces; OTHER's Collider, or
				// null if it has none, is the message's argument.
				GameObject other = w.Length > 3 ? Find(w[3]) : null;
				if (!Engine.Send(Find(w[1]), w[2], other == null ? null : other.GetComponent<Collider>()))
					Console.WriteLine("Nothing on " + w[1] + " handles " + w[2]);
				break;
			case "set": Set(w); break;
			// Key names match ignoring case, as in "key escape".
			case "key": Input.held.Add(Enum.Parse<KeyCode>(rest, true)); break;
			// tap X Y, in GUI coordinates; GUI.Button reports a hit when the point lies inside its
			// Rect.
			case "tap": Input.tap = new Vector3(Number(w[1]), Number(w[2]), 0); break;
			case "wait":
				// One frame per sixtieth of a second, rounded: "wait 0.5" runs 30 frames, and
				// "wait 0" runs none.
				for (int i = Mathf.RoundToInt(Number(rest) * 60); i > 0; i--) Engine.Frame(1f / 60f);
				break;
			case "show": Show(); break;
			default: Console.WriteLine("Unknown command " + w[0]); break;
			}
		}
		catch (Exception e) {
			Console.WriteLine("Cannot do '" + line + "': " + e.Message);
		}
	}

	/// <summary>
	/// Invariant culture keeps "0.5" readable whatever the machine's locale.
	/// </summary>
	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find (string name) {
		// Unlike GameObject.Find, this also matches inactive objects, so hidden panels can be
		// reached; the first of several equal names wins.
		GameObject g = Engine.objects.FirstOrDefault(o => o.name == name);
		if (g == null) throw new ArgumentException("no object named " + name);
		return g;
	}

	// set OBJECT COMPONENT FIELD VALUE, where OBJECT may hold spaces: a field or property of the
	// component, or of the object's Transform.
	static void Set (string[] w) {
		int n = w.Length;
		// The last three words are component, member and value, so the name is what lies between
		// them: "set Main Camera InGameState_Script won true" has n = 6 and takes words 1 and 2.
		GameObject g = Find(string.Join(" ", w.Skip(1).Take(n - 4)));
		// Matched by short type name; First throws when the object has no such component.
		Component c = w[n - 3] == "Transform" ? g.transform : g.GetComponents<Component>().First(x => x.GetType().Name == w[n - 3]);
		FieldInfo f = c.GetType().GetField(w[n - 2]);
		PropertyInfo p = c.GetType().GetProperty(w[n - 2]);
		// A field takes precedence over a property of the same name; with neither, p is null and
		// Run reports the exception.
		Type t = f != null ? f.FieldType : p.PropertyType;
		object v;
		if (t == typeof(Vector3)) {
			// A Vector3 is written "x,y,z" without spaces, as in "0,0,11".
			float[] a = w[n - 1].Split(',').Select(Number).ToArray();
			v = new Vector3(a[0], a[1], a[2]);
		}
		else v = t.IsEnum ? Enum.Parse(t, w[n - 1], true) : Convert.ChangeType(w[n - 1], t, CultureInfo.InvariantCulture);
		if (f != null) f.SetValue(c, v);
		else p.SetValue(c, v);
	}

	static void Show () {
		Console.WriteLine("Level " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
			+ (AudioListener.pause ? ", audio paused" : "") + (UIItemSlot.inHand != null ? ", in hand: " + UIItemSlot.inHand : ""));
		foreach (GameObject g in Engine.objects.Where(o => o.activeSelf)) {
			List<string> s = g.GetComponents<Component>().Select(Describe).Where(d => d != null).ToList();
			// The texts this object drew with GUI.Box or GUI.Label in the last frame.
			s.AddRange(Engine.drawn.Where(d => d.Key == g).Select(d => "GUI \"" + d.Value + "\""));
			float angle;
			Vector3 axis;
			g.transform.rotation.ToAngleAxis(out angle, out axis);
			// Below 0.05 degrees the rotation counts as none, so rounding noise is not listed.
			if (angle > 0.05f) s.Add("turned " + angle.ToString("0.0", CultureInfo.InvariantCulture) + " deg about " + axis);
			if (g.transform.parent != null) s.Add("under " + g.transform.parent.gameObject.name);
			Console.WriteLine("  " + g.name + (s.Count > 0 ? ": " + string.Join(", ", s) : ""));
		}
	}

	static string Describe (Component c) {
		// The first matching case wins; a null result leaves the component out of the listing.
		switch (c) {
		case UILabel l: return "label \"" + l.text + "\"";
		case TweenAlpha t: return t.value > 0.5f ? "shown" : "hidden";
		case Animation a: return a.playing == null ? null : "playing " + a.playing.name + " at speed " + a.playing.speed;
		case Rigidbody r: return "velocity " + r.velocity + (r.isKinematic ? ", kinematic" : "");
		case GoalKeeper_Script k: return k.state + " at " + k.transform.position;
		case Player_Script p: return p.state.ToString();
		case InGameState_Script m: return "won " + m.won + ", lose " + m.lose + ", equal " + m.equal;
		case Game_counter gc: return gc.Game_over ? "Game_over" : null;
		case Team_selection_manager ts: return "PlayerIndex " + ts.PlayerIndex;
		case InvEquipment e: return "equips " + string.Join(", ", Enum.GetValues<InvBaseItem.Slot>().Where(x => e.GetItem(x) != null).Select(x => x + ": " + e.GetItem(x)));
		// Each storage slot in order, with "-" for an empty one.
		case UIItemStorage b: return "holds " + string.Join(", ", b.items.Select(i => i == null ? "-" : i.ToString()));
		}
		return null;
	}
}
