/*
 * Plays matches through the host and checks the clock, pause, quit and leave controls. The clock
 * counts down from four minutes and is read through Drawn. Seconds are written without padding, so
 * a full four minutes shows as 4:0 and ten seconds in as 3:50.
 */
using UnityEngine;
using Xunit;

public class MatchTests : Play {

	[Fact]
	public void ClockRunsTwoHalvesWithHalftimeAndFullTime () {
		Load("green_deer", "wait 10");
		Assert.Equal("3:50", Drawn);
		// After 241 s in total the half is over: time scale is 0, and the halftime panel shows
		// with both control sets hidden.
		Run("wait 231");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("halftime"));
		Assert.False(Active("control") || Active("pause_control"));
		Run("wait 5");
		Assert.Equal(1, Count("Ad: interstitial shown"));
		Run("click Second_half", "wait 1");
		Assert.Equal("3:59", Drawn);
		// The won flag is set before the second half runs out, so the game-over label reads You
		// Win. Each later flag change rewrites the label.
		Run("set Main Camera InGameState_Script won true", "wait 240");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("GameOver"));
		Assert.Equal("You Win", Get<UILabel>("wonlabel").text);
		Assert.True(Get<Game_counter>("Game_counter").Game_over);
		Run("set Main Camera InGameState_Script won false", "set Main Camera InGameState_Script lose true", "wait 0.02");
		Assert.Equal("You Lose", Get<UILabel>("wonlabel").text);
		Run("set Main Camera InGameState_Script lose false", "set Main Camera InGameState_Script equal true", "wait 0.02");
		Assert.Equal("Game Drawn", Get<UILabel>("wonlabel").text);
	}

	[Fact]
	public void PauseFreezesTheClockAndResumeRunsOn () {
		Load("deervsgorilla", "click PressButton_Pause", "wait 1");
		float frozen = Secne_Manager.timer;
		Run("wait 1");
		Assert.Equal(frozen, Secne_Manager.timer);
		Assert.True(Shown("Resume"));
		Assert.False(Shown("Pause"));
		Assert.True(AudioListener.pause);
		Run("click PressButton_Resume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		// The timer counts down, so after a one-second wait it must be below the frozen value; the
		// 0.9 leaves room for frame steps.
		Assert.True(Secne_Manager.timer < frozen - 0.9f);
	}

	[Fact]
	public void LeavingTheMatch () {
		Load("gorillavsdeer", "click PressButton_Pause", "wait 5", "click PressButton_Restart", "wait 0.02");
		Assert.Equal("gorillavsdeer", Application.loadedLevelName);
		Assert.Equal("4:0", Drawn);
		Run("key Escape", "wait 0.05");
		Assert.Equal("Team_selection", Application.loadedLevelName);
		Load("gorillavsdeer", "click PressButton_Main", "wait 0.05");
		Assert.Equal("Main_menu", Application.loadedLevelName);
		Load("gorillavsdeer", "click PressButton_Quit");
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/developer?id=com.example.developer"));
	}

	[Fact]
	public void QuitDialogFreezesTheMatchAndBlocksPausing () {
		Load("DeerVsDeer_Red", "click PressButton_Escape", "wait 0.02", "click PressButton_Pause", "wait 0.02");
		Assert.True(Shown("Quit"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("control"));
		Assert.False(Get<Secne_Manager>("Secne_Manager").PauseBool);
		Run("click PressButton_NO", "wait 0.02");
		Assert.False(Shown("Quit"));
		Application.quitAsked = false;
		Run("click PressButton_Yes");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void MutedMenuSoundPausesTheMatchAudio () {
		Load("Main_menu", "click Button_AudioListner_not_paused", "wait 0.02");
		Load("Football_Match 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void GameTimerRefillsThenEnds () {
		Load("try_Scene", "wait 240");
		Assert.Contains("4:0", Drawn);
		Run("wait 241");
		Assert.Equal(0, Time.timeScale);
		// After refilling to 4:0 once, the try_Scene timer ends the game at its next run-out and
		// draws only Game_over.
		Assert.Equal("Game_over", Drawn);
	}
}
