/*
 * Checks the spinning props and the animation clips of the menu and team selection scenes.
 */
using UnityEngine;
using Xunit;

public class PropTests : Play {

	/// <summary>
	/// Compares where the right and up axes point instead of comparing quaternions, since q and -q
	/// give the same turn and two axes fix it fully.
	/// </summary>
	static void Turned (string name, Quaternion expected) {
		Quaternion q = GameObject.Find(name).transform.rotation;
		Assert.True((q * Vector3.right - expected * Vector3.right).magnitude < 1e-3f, name);
		Assert.True((q * Vector3.up - expected * Vector3.up).magnitude < 1e-3f, name);
	}

	// The load frame and 30 more: 31 frames of 1/60 s.
	[Fact]
	public void PropsTurn () {
		Load("Main_menu", "wait 0.5");
		Turned("Menu_ball", Quaternion.Euler(0, 0, 31));
		Turned("Menu_ball2", Quaternion.Euler(0, 0, -31));
		// Worked: 100 degrees per second over 31/60 s is 3100/60, about 51.7 degrees. The podium
		// turns 90 degrees per second on top of a 10-degree tilt.
		Turned("Trophy_case", Quaternion.Euler(0, 3100 / 60f, 0));
		Load("Team_selection", "wait 0.5");
		Turned("Ball_spinner", Quaternion.Euler(6200 / 60f, 0, 0));
		Turned("Podium", Quaternion.Euler(0, 2790 / 60f, 0) * Quaternion.Euler(0, 0, 10));
	}

	[Fact]
	public void AnimationsPlayTheirClips () {
		Load("Team_selection");
		Assert.Equal("Run", Get<Animation>("Deer_runner").playing.name);
		Assert.Equal(0.5f, Get<Animation>("Deer_runner").playing.speed);
		Assert.Equal("tiro", Get<Animation>("Gorilla_kicker").playing.name);
		Assert.Equal(0.5f, Get<Animation>("Gorilla_kicker").playing.speed);
		Assert.Equal("Wave", Get<Animation>("Flag").playing.name);
	}
}
