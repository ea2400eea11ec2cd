/*
 * Drives the team and colour selection screen by polling flags each frame. The UI button methods
 * only set fields, and Update reads those fields to show one player model variant and one computer
 * model variant and to fade panels. Once Kick_off is set after a colour has been chosen, Update
 * loads a match scene picked from the team and colour flags. Start resets the selection flags and
 * the shared statics next1 and kick, which keep their values across scene loads.
 */
using UnityEngine;

public class Team_selection_manager : MonoBehaviour {


	
		public GameObject  P_deer,P_deer_red; //prefab attachment
		public GameObject C_deer,C_deer_green;
		public GameObject P_Gorilla,P_Gorilla_red;
		public GameObject C_Gorilla,C_Gorilla_green;
		public GameObject[] PlayerArray; //array making for players
		public int PlayerIndex; //index of the currently shown player
		public UIPanel P_deer_1; // Game object attachment
		public UIPanel SettingPannel;
		public UIPanel ColourPannel;
		public UIPanel C_deer_1;
		public UIPanel P_Gorilla_2;
		public UIPanel C_Gorilla_2;
		public UIPanel Stag_selection;
		public UIPanel Gorilla_selection;
		public UIPanel kick_off;
  
		public bool index1 ; //team selection flags
		public bool index2;
		public bool Kick_off;
		public bool Setting;
		public bool crossed;
		public AudioSource audio;
		public bool colourbool; // colour selection flags
		public bool colourbool1;
		public bool colourbool2;
		public bool print1;	
		public bool seen;

		/// <summary>
		/// Static, so every instance of this class shares them; Start clears both.
		/// </summary>
		public static bool next1;
		public static bool kick;

		public GameObject arrow;
		public GameObject kickkaro;


	
	
	void Start () {
		kick_off.GetComponent<TweenAlpha>().PlayReverse(); // activae and deactivate the panels for better user experience
		PlayerIndex = 0; //default player
		// Restores normal time speed so updates driven by Time.deltaTime run here.
		Time.timeScale = 1;
		if(GoogleAnalytics.instance)//implemenation of google analytics for screen tracking
        	GoogleAnalytics.instance.LogScreen("Team_selection");
		seen = false;
		// The computer side starts as deer, while index1 keeps its current value, which is false
		// by default.
		index2 = true;
		kick = false;
		next1 = false;

	}
	
	// Update is called once per frame
	void Update () {

		// Once any team button has set next1, every frame hides arrow and shows kickkaro.
		if(next1)
		 {
			 arrow.SetActive(false);
			kick = true;
			kickkaro.SetActive(true);
		 }
     	if(kick == false){
	 		 kickkaro.SetActive(false);
		}

		


		if (Input.GetKeyDown ("escape")) {  //going back to the main menu in case the return button is pressed
			Application.LoadLevel("Main_menu");}


		// Until a colour button sets seen, Kick_off is cleared every frame, so pressing kickoff
		// before choosing a colour has no effect.
		if(seen == false) //panel activation
		{
		    Stag_selection.GetComponent<TweenAlpha> ().PlayReverse();
			Gorilla_selection.GetComponent<TweenAlpha> ().PlayReverse();
			Kick_off = false;
		}
		else if(seen == true)
		{
		    Stag_selection.GetComponent<TweenAlpha> ().PlayForward();
			Gorilla_selection.GetComponent<TweenAlpha> ().PlayForward();
	    }


    //Mechnaism for print boolean values
	if(print1 == true)
	   Debug.Log(Kick_off);

	if (crossed == true) {
			SettingPannel.GetComponent<TweenAlpha> ().PlayReverse();
		}

		if (Setting == true) {		
     }

		if (Setting == false) {
			
		}
		// The four player branches are mutually exclusive, so exactly one runs; colourbool picks
		// the red variant and is copied into colourbool2 for the computer side.
		if (index1 == true && colourbool == true) {
				P_deer_red.SetActive(true);
				P_deer.SetActive(false);
				P_Gorilla_red.SetActive(false);
				colourbool2 = true;
		 }
		if (index1 == false && colourbool == true) {
				P_Gorilla_red.SetActive(true);
				P_Gorilla.SetActive(false);
				P_deer_red.SetActive(false);
				colourbool2 = true;
 		}
		 if (index1 == true && colourbool == false) {
				P_deer.SetActive(true);
				P_deer_red.SetActive(false);
				P_Gorilla.SetActive(false);
				colourbool2 = false;
		 }
		 if (index1 == false && colourbool == false) {
				P_Gorilla.SetActive(true);
				P_deer.SetActive(false);
				P_Gorilla_red.SetActive(false);
				colourbool2 = false;
 				}
		 
		 
		 //computer side
		 
		 if (index2 == true && colourbool2 == true) {
				C_deer_green.SetActive(true);
				C_Gorilla_green.SetActive(false);
				C_deer.SetActive(false);
				C_Gorilla.SetActive(false);
 			}
		 if (index2 == false && colourbool2 == true) {
				C_deer_green.SetActive(false);
				C_Gorilla_green.SetActive(true);
				C_deer.SetActive(false);
				C_Gorilla.SetActive(false);
 			}
		 if (index2 == true && colourbool2 == false) {
				C_deer.SetActive(true);
				C_Gorilla_green.SetActive(false);
				C_deer_green.SetActive(false);
				C_Gorilla.SetActive(false);
 			}
		 if (index2 == false && colourbool2 == false) {
				C_deer.SetActive(false);
				C_Gorilla_green.SetActive(false);
				C_deer_green.SetActive(false);
				C_Gorilla.SetActive(true);
 			 }
	
	// The first matching branch decides the scene; for example, index1 true and index2 false loads
	// deervsgorilla whatever the colour. If no branch matches, nothing loads and Kick_off stays
	// set.
	if (Kick_off == true) { //load the match for the chosen teams
		Debug.Log("ugwdcw");
		kick = false;
			 if (index1 == true && index2 == true && colourbool == true) {
			 	Application.LoadLevel("DeerVsDeer_Red");}

			else if (index1 == true && index2 == true && colourbool1 == true && colourbool2 == false) {
			 	Application.LoadLevel("green_deer");}

		
			 else if (index1 == true && index2 == false) {
			 	Application.LoadLevel("deervsgorilla");}

			 else if (index1 == false && index2 == true) {
				Application.LoadLevel("gorillavsdeer");} 

			 else if (index1 == false && index2 == false && colourbool1 == true && colourbool2 == false) {
			 	Application.LoadLevel("Gorilla_green");}

			 else if (index1 == false && index2 == false && colourbool == true && colourbool2 == true) {
			 	Application.LoadLevel("Football_Match 1");}


 			
		} 
		
 	}

	
	
	/// <summary>
	/// Wraps forward through 0 to 4, so calling Next at 4 gives 0.
	/// </summary>
	public void Next(){ //cycles through the player indices
		
 		if (PlayerIndex == 4){
			PlayerIndex = 0;
			} else {
				PlayerIndex++;
				}
		}
	/// <summary>
	/// Mirrors Next, so calling Previous at 0 wraps to 4.
	/// </summary>
	public void Previous(){
 		if (PlayerIndex == 0) {
			PlayerIndex = 4;
			} else {
				PlayerIndex--;
				}
 		}


	//Choosing various clubs
	
	
		public void PLayer_deer() {
		   // index1 true means the player side is deer; next1 reveals the kickoff prompt.
		   index1 = true;
		   next1 = true;
 	    }
		

	
		public void Computer_deer() {
 		   index2 = true;
		   next1 = true;
		}
		public void PLayer_Gorilla() {
 		  index1 = false;
		  next1 = true;
		}
		public void Computer_Gorilla() {
 		 index2 = false;
		 next1 = true;
  		}

//	button functioning


		public void Press_Button_Kickoff() {

		  // Takes effect only on the next Update, and only if seen is already true.
		  Kick_off = true;
		  print(Kick_off);

  		}

		public void Button_SoundOn_Clicked() {
 		 Setting = true;

    	}

	
 		public void Button_Soundoff_Clicked() {
		  Setting = false;
	 	}
		
		/// <summary>
		/// Update then fades SettingPannel out every frame, and nothing here resets crossed.
		/// </summary>
		public void Button_Crossed_Clicked() {
		  crossed = true;
   		}

		/// <summary>
		/// Also sets seen, so Update fades both selection panels in and stops clearing Kick_off.
		/// </summary>
		public void Button_red() {
		  ColourPannel.GetComponent<TweenAlpha> ().PlayReverse();
		  seen = true;
		  kick_off.GetComponent<TweenAlpha> ().PlayForward();
		  colourbool = true;
   		}
		/// <summary>
		/// Sets only colourbool1, so the shown models still follow colourbool; colourbool1 matters
		/// only when the scene is chosen.
		/// </summary>
		public void Button_Green(){
		  ColourPannel.GetComponent<TweenAlpha>().PlayReverse();
		  seen = true;
		  kick_off.GetComponent<TweenAlpha>().PlayForward();
		  colourbool1 = true;
   	     }

	
	public void button_Pressed_back() {

		Application.LoadLevel("Main_menu");
   		}
	


}
