/*
 * Drives the demo scene through host commands and checks its tutorial flow: a greeting that turns
 * into a prompt after two seconds, the play messages, the joystick, pass and shoot hints, and the
 * restart tap. Each test starts from the state the Play constructor resets.
 */
using UnityEngine;
using Xunit;

public class DemoTests : Play {

	[Fact]
	public void Play2GreetsThenAsksForPlay () {
		Load("try_Scene");
		Assert.Equal("Welcome to Demo Secne", Get<UILabel>("wonlabel").text);
		Run("wait 2");
		Assert.Equal("Press Play Button", Get<UILabel>("wonlabel").text);
		Run("send play2 play");
		Assert.True(Active("select"));
		Assert.False(Active("select2"));
		// Reloading and sending play3 instead of play2 is expected to give the same select and
		// select2 states.
		Load("try_Scene", "send play3 play");
		Assert.True(Active("select"));
		Assert.False(Active("select2"));
	}

	[Fact]
	public void TutorialLeadsFromJoystickToPassAndShoot () {
		Load("try_Scene", "key Joystick1Button0", "wait 0.02");
		Assert.False(Active("joystick"));
		Assert.True(Active("pass"));
		Assert.Equal("To Pass Football Press Button Pass", Get<UILabel>("deer_secne").text);
		Run("click PressButton_Pass", "wait 0.02");
		Assert.True(Active("Shoot"));
		Assert.StartsWith("To Shoot Football", Get<UILabel>("deer_secne").text);
		// The shoot hint is still there after 4.5 s and gone after 5 s, so its lifetime falls
		// between the two waits.
		Run("click PressButton_Shoot", "wait 4.5");
		Assert.True(Active("Shoot"));
		Run("wait 0.5");
		Assert.False(Active("Shoot"));
		Run("click PlayGame", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void RestartButtonReloadsTheDemoAtFullSpeed () {
		Load("try_Scene", "wait 2");
		Time.timeScale = 0.5f;
		Run("tap 1200 50", "wait 0.05");
		Assert.Equal("Welcome to Demo Secne", Get<UILabel>("wonlabel").text);
		Assert.Equal(1, Time.timeScale);
	}
}
