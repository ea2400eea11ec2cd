/*
 * Checks team selection: which models and panels appear for a choice of teams and colour, which
 * match level kick-off loads, and how the arrows and exits behave.
 */
using UnityEngine;
using Xunit;

public class TeamSelectionTests : Play {

	[Fact]
	public void ChoosingTeamsAndColourSwitchesModelsAndPanels () {
		Load("Team_selection", "click Press_Button_Kickoff", "wait 0.05");
		Assert.Equal("Team_selection", Application.loadedLevelName);
		// Kick-off before any choice stays in the scene and keeps the kick-off panel hidden.
		Assert.False(Shown("kick_off"));
		Run("click PLayer_deer", "click Computer_Gorilla", "click Button_red", "wait 0.02");
		// Picking red for the player gives the computer's gorilla the green model.
		Assert.True(Active("P_deer_red") && Active("C_Gorilla_green"));
		Assert.False(Active("P_deer") || Active("C_Gorilla"));
		Assert.True(Shown("Stag_selection") && Shown("Gorilla_selection") && Shown("kick_off"));
		Assert.False(Shown("ColourPannel"));
	}

	/// <summary>
	/// Without a Computer_ click the computer side stays deer, so deer with red loads
	/// DeerVsDeer_Red.
	/// </summary>
	[Theory]
	[InlineData("PLayer_deer Button_red", "DeerVsDeer_Red")]
	[InlineData("PLayer_deer Button_Green", "green_deer")]
	[InlineData("PLayer_deer Computer_Gorilla Button_red", "deervsgorilla")]
	[InlineData("PLayer_Gorilla Button_red", "gorillavsdeer")]
	[InlineData("PLayer_Gorilla Computer_Gorilla Button_Green", "Gorilla_green")]
	[InlineData("PLayer_Gorilla Computer_Gorilla Button_red", "Football_Match 1")]
	public void KickOffLoadsTheMatchOfTheChoice (string clicks, string match) {
		Load("Team_selection");
		foreach (string c in clicks.Split(' ')) Run("click " + c);
		Run("wait 0.02", "click Press_Button_Kickoff", "wait 0.05");
		Assert.Equal(match, Application.loadedLevelName);
	}

	[Fact]
	public void NavigationWrapsAndLeaves () {
		Load("Team_selection", "click Previous");
		Team_selection_manager t = Get<Team_selection_manager>("Team_selection_manager");
		// Previous from index 0 wraps to 4 and Next from 4 wraps to 0, so the list has five
		// entries.
		Assert.Equal(4, t.PlayerIndex);
		Run("click Next");
		Assert.Equal(0, t.PlayerIndex);
		Run("click PLayer_deer", "wait 0.02");
		Assert.False(Active("arrow"));
		Assert.True(Active("kickkaro"));
		Load("Team_selection", "click PLayer_Gorilla", "click Computer_Gorilla", "wait 0.02");
		Assert.False(Active("arrow"));
		Assert.True(Active("kickkaro"));
		// The back button and Escape both return to the main menu.
		Run("click button_Pressed_back", "wait 0.02");
		Assert.Equal("Main_menu", Application.loadedLevelName);
		Load("Team_selection", "key Escape", "wait 0.05");
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}
}
