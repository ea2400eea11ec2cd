/*
 * Checks the main menu: start-up ads, analytics and audio, the buttons that open panels or change
 * the sound, the store links, and the object that survives level loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void StartShowsAdLogsScreenAndResetsAudio () {
		// Volume and pause are set away from the values the Play constructor gives, so the
		// assertions show that the menu itself restores them.
		AudioListener.volume = 0;
		AudioListener.pause = true;
		Load("Main_menu");
		Assert.Equal(1, Count("Ad: interstitial shown"));
		Assert.Equal(1, Count("Ad: interstitial loaded"));
		Assert.Equal(1, Count("Analytics: screen Main Menu"));
		Assert.Equal(1, AudioListener.volume);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void TeamSelectionButtonLoadsTeamSelection () {
		Load("Main_menu", "click Button_Teamselection_clicked", "wait 0.05");
		Assert.Equal("Team_selection", Application.loadedLevelName);
	}

	[Fact]
	public void QuitDialogOpensFromButtonOrEscapeAndCloses () {
		Load("Main_menu", "click Button_Quit_clicked", "wait 0.02");
		Assert.True(Shown("QuitPannel"));
		Run("click Button_no_clicked", "wait 0.02");
		Assert.False(Shown("QuitPannel"));
		// Escape is expected to open the same quit panel as the button.
		Run("key Escape", "wait 0.05");
		Assert.True(Shown("QuitPannel"));
		Application.quitAsked = false;
		Run("click Button_yes_clicked");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void SettingsPanelAndSound () {
		Load("Main_menu", "click Button_pressed_Settings_main", "click Button_AudioListner_not_paused", "wait 0.02");
		Assert.True(Shown("SettingPannel"));
		// The not_paused button mutes by setting volume to 0, and the paused button brings volume
		// back to 1.
		Assert.Equal(0, AudioListener.volume);
		Run("click Pressed_back", "click Button_AudioListner_paused", "wait 0.02");
		Assert.False(Shown("SettingPannel"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LinksOpenTheirStorePages () {
		Load("Main_menu");
		// Clears the URLs logged during load, so only the five clicks are counted.
		Application.openedURLs.Clear();
		Run("click Button_more_clicked", "click Button_game1_Clicked", "click Button_game2_Clicked", "click Button_game3_Clicked", "click Rate_us");
		Assert.Equal(5, Application.openedURLs.Count);
		Assert.All(Application.openedURLs, u => Assert.StartsWith("https://play.google.com/store/apps/", u));
	}

	[Fact]
	public void CommunicatorSurvivesLevelLoads () {
		Load("Main_menu");
		Load("Team_selection");
		Assert.True(Active("Communicator"));
	}
}
