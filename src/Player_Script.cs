using UnityEngine;

public class Player_Script : MonoBehaviour {

	public enum Player_State {
		RESTING,
		PASSING,
		SHOOTING
	}

	public Player_State state;

	// The demo's Pass button.
	public void PressButton_Pass(){
		state = Player_State.PASSING;
	}

	// The demo's Shoot button.
	public void PressButton_Shoot(){
		state = Player_State.SHOOTING;
	}
}
