/*
 * Gives every test class a base that resets shared static state and sends typed commands to the
 * host. Tests run one at a time because console output, time scale, audio and the item in hand are
 * static and shared between them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a job of shared/jobs.md through the host, as typed commands, from the state of a
// fresh start of the program.
public abstract class Play {
	protected StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor resets the statics before
	/// every test.
	/// </summary>
	protected Play () {
		Levels.Register();
		System.Console.SetOut(output);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AudioListener.pause = false;
		Game_counter.counter = 0;
		UIItemSlot.inHand = null;
	}

	protected static void Run (params string[] lines) { foreach (string l in lines) Host.Run(l); }
	protected static void Load (string level, params string[] lines) { Run("load " + level, "wait 0.02"); Run(lines); }
	protected static T Get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static bool Shown (string panel) { return Get<TweenAlpha>(panel).value == 1; }
	protected static bool Active (string name) { return GameObject.Find(name) != null; }
	protected static string Drawn { get { return string.Join("|", Engine.drawn.Select(d => d.Value)); } }
	/// <summary>
	/// Each line is trimmed and must match in full, so a line ending in \r still counts.
	/// </summary>
	protected int Count (string line) { return output.ToString().Split('\n').Count(l => l.Trim() == line); }
}
