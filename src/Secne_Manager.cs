/*
 * Runs the match flow: it counts down two 240-second halves, shows halftime and the result, and
 * handles pause and quit dialogs. Button methods mostly set flags, and Update turns those flags
 * into Time.timeScale values, NGUI panel fades and control visibility on every frame. Later blocks
 * in Update can override earlier ones in the same frame, so the order of the blocks matters. OnGUI
 * draws the remaining time on a 1280x800 layout scaled to the screen.
 */
using UnityEngine;

public class Secne_Manager : MonoBehaviour {

	/// <summary>
	/// Seconds left in the current half. It is static, so Start must reset it whenever the scene is
	/// loaded again.
	/// </summary>
	public static float timer = 0;
	public static bool timeStarted;
	public bool Half_time;
	public float timer1;

	public bool Game_over;
	public bool display;
		
    /// <summary>
    /// Panels are shown with TweenAlpha PlayForward and hidden with PlayReverse.
    /// </summary>
    public UIPanel Pause;
    public UIPanel Resume;
    public UIPanel halftime;
    public UIPanel GameOver;
    public UIPanel Quit;
	
	public bool PauseBool = false;
	public bool ResumeBool = false;
	public bool HalftimeBool = false;
	public bool SecondHalfBool = false;
	
	public bool timeGameOverBool = false;
	public bool Quitbool = false;
	public bool Quitbool1 = false;
	/// <summary>
	/// True only while timeScale is exactly 1. OnGUI draws the clock only when it is set.
	/// </summary>
	public bool viewbool;
	
	public UILabel wonlabel;
	
	
	/// <summary>
	/// For example, a 1920x1200 screen gives a scale factor of 1.5 on both axes.
	/// </summary>
	private float native_width = 1280;	
	private float native_height = 800;

	public bool pause = false;
	
	public GUIStyle font;
	public Rect timerR;
	
	public GameObject control;
	public GameObject secne;
	public bool adds;
	public GameObject pause_control;
	public bool once;

    public UILabel textlabel;
	
	void Start () {
		Quitbool1=false;
		adds= true;
		timer = 240;
		timeStarted = true;
		timer1 = 10;
		Game_counter.counter =0;
		Game_over = false;
		display = true;
		once= true;
		
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Team_selection");
		}
		
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
		// At timeScale 0 audio pauses. At exactly 1, audio follows the volume. Any value in
		// between leaves the pause state unchanged.
		if (Time.timeScale <= 0) {
			AudioListener.pause = true;
			
			viewbool = false; 
			
		}
		else if (Time.timeScale == 1) {
			viewbool = true; 
			
			if(AudioListener.volume == 0){
				AudioListener.pause = true;
				
			}
			else if(AudioListener.volume == 1){
				AudioListener.pause = false;
			}
			
		
		}
		
		if (AudioListener.volume == 0) {
		
			AudioListener.pause = true;
			
		}
		
		// Set by PressButton_Escape and cleared by PressButton_NO. While it is set, time stays
		// frozen and the quit panel stays visible.
		if (Quitbool1) {
			
			Time.timeScale = 0;
            Quit.GetComponent<TweenAlpha>().PlayForward();
            Pause.GetComponent<TweenAlpha>().PlayReverse();
			
			control.SetActive (false);
		
		}
		else if (!Quitbool1) {
		
            Quit.GetComponent<TweenAlpha>().PlayReverse();
			control.SetActive(true);
		
		}
		
		
		if (Input.GetKeyDown ("escape"))
        {
            Application.LoadLevel ("Team_selection");
        }
		
		
		// The result comes from the main camera's InGameState_Script. If none of won, lose or
		// equal is set, the label keeps its previous text.
		if (Game_over) {
			SecondHalfBool = false;
            Half_time = false;
			Time.timeScale = 0;
            GameOver.GetComponent<TweenAlpha>().PlayForward();
            Pause.GetComponent<TweenAlpha>().PlayReverse();
			secne = GameObject.Find("Main Camera");
			
			if(secne.GetComponent<InGameState_Script>().won)
			{
				wonlabel.text = "You Win";
			}
			else if(secne.GetComponent<InGameState_Script>().lose)
			{
				wonlabel.text = "You Lose";
			}
			else if(secne.GetComponent<InGameState_Script>().equal)
			{
				wonlabel.text = "Game Drawn";
			}
			
		}
		if (!Game_over) {
			
            GameOver.GetComponent<TweenAlpha>().PlayReverse();
            Pause.GetComponent<TweenAlpha>().PlayForward();
		}
		
		
		// once limits the interstitial ad to the first halftime frame. Only Start resets it.
		if (Half_time) {
			Time.timeScale = 0;
            Pause.GetComponent<TweenAlpha>().PlayReverse();
            halftime.GetComponent<TweenAlpha>().PlayForward();
			control.SetActive(false);
			
			pause_control.SetActive(false);
			if(once)
			{
				AdmobAd.Instance().ShowInterstitialAd();
				AdmobAd.Instance().LoadInterstitialAd(true);
				
				once = false;
			}
		}
		if (!Half_time) {
            halftime.GetComponent<TweenAlpha>().PlayReverse();
		}
		
		// This stays set after Second_half, so timeScale is forced back to 1 on every frame. Later
		// blocks can freeze it again.
		if (SecondHalfBool) {
			Time.timeScale = 1;
			pause_control.SetActive(true);
			
			adds = false;
            halftime.GetComponent<TweenAlpha>().PlayReverse();
            Pause.GetComponent<TweenAlpha>().PlayForward();
			
			control.SetActive(true);
			
		}

		if (timeStarted) {
			timer -= Time.deltaTime;
		}
		
		if (!display) {
			Time.timeScale = 0;
		}
		
		// On the first expiry the counter becomes 1, the timer restarts at 240 and halftime
		// begins. On the second expiry the counter becomes 2 and the game ends.
		if (timer <= 0) {
			
			Game_counter.counter++;
			Debug.Log(Game_counter.counter);
			
			if(Game_counter.counter == 1){
				timer = 240;
				Half_time = true;
			}
			else if(Game_counter.counter == 2){
				
				Game_over = true;
				
				control.SetActive(false);
				
				Time.timeScale = 0;
			}
		
		}
		
		if ( PauseBool && !Quitbool1) {

			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("Team_selection");
			}

            Pause.GetComponent<TweenAlpha>().PlayReverse();
            Resume.GetComponent<TweenAlpha>().PlayForward();

			control.SetActive(false);
			
		}
		
		// Needed because the second-half block above resets timeScale to 1 on every frame.
		if (PauseBool && SecondHalfBool) {
            
			Time.timeScale = 0;
            Pause.GetComponent<TweenAlpha>().PlayForward();
			control.SetActive(false);
			
		}
		
		if (!PauseBool) {
			
            Pause.GetComponent<TweenAlpha>().PlayForward();
            Resume.GetComponent<TweenAlpha>().PlayReverse();
			
		}
		
		if(ResumeBool){
			
			PauseBool = false;
            Pause.GetComponent<TweenAlpha>().PlayForward();
            Resume.GetComponent<TweenAlpha>().PlayReverse();
			control.SetActive(false);
			
		}
		
		
		
	}
	
	/// <summary>
	/// Ignored while the quit dialog is open. Update swaps the panels on the next frame.
	/// </summary>
	public void PressButton_Pause(){
		
		if (!Quitbool1) {
            Debug.Log("a");
			Time.timeScale = 0;
			
			PauseBool = true;
			
		}
	
	}
	
	
	/// <summary>
	/// Unpauses straight away instead of waiting for Update to act on a flag.
	/// </summary>
	public void PressButton_Resume(){
		
		Time.timeScale = 1;
		PauseBool = false;
        Pause.GetComponent<TweenAlpha>().PlayForward();
        Resume.GetComponent<TweenAlpha>().PlayReverse();
		
	}
	
	public void PressButton_Main(){
		
		Application.LoadLevel("Main_menu");
		
	}
	
	public void PressButton_Restart(){
		
		// Reloads the current scene. Start then resets the static timer and the counter.
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	public void PressButton_Quit(){
		
		
		 Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.developer");
		
		
	}
	public void PressButton_Escape(){
		Quitbool1 = true;
	}
	
	public void PressButton_Yes(){
		
		Application.Quit();
		
		
	}
	
	public void PressButton_NO(){
		
        Quit.GetComponent<TweenAlpha>().PlayReverse();
		Quitbool1 = false;
	}
	
	
	public void GameComplete(){
		
	}
	
	public void Second_half(){
		
		SecondHalfBool = true;
	}
	

	public void OnGUI()
	{
		// A lower depth draws on top, so the clock covers other OnGUI drawing.
		GUI.depth = -1200;
		
		float rx = Screen.width / native_width;		
		float ry = Screen.height / native_height;		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1 ));
		
		
		// For example, timer = 135.2 rounds to 135, giving minutes 2 and sec 15, shown as "2:15".
		float minutes = Mathf.Floor(Mathf.RoundToInt(Secne_Manager.timer)/60f);
		float sec = (Mathf.RoundToInt(Secne_Manager.timer) % 60);
		
		if(display){
			
			if(viewbool){
			
				GUI.Box (timerR, minutes + ":" + Mathf.RoundToInt(sec), font);
			
			}
			
			// Hides the controls on every GUI pass once the game is over.
			if(Game_over){
				
				control.SetActive (false);
				pause_control.SetActive (false);
				
			}
			
		}
	
	}
}
