/*
 * Runs the main menu. Button handlers only set flags, and Update reads those flags every frame.
 * From them it fades the quit and settings panels in or out through their TweenAlpha components,
 * sets the global audio volume and loads the team selection scene. Start shows and preloads an
 * interstitial ad, resets audio, and logs the menu screen to analytics. Other handlers open store
 * pages or quit the application directly.
 */
using UnityEngine;

public class Menu_Manager : MonoBehaviour {
	public UIPanel TeamSelection;
	public UIPanel QuitPannel;
	public UIPanel SettingPannel;

	public bool Selection=false;
	public bool more =false;
	public bool Quit =false;
	public bool Quit1 =false;
	public bool Setting =false;
	public bool crossed = false;
	public bool once;
	public bool sound;	
	public bool yes =false;
	public bool Quitbool = false;

    AudioSource audio;
	
	// Use this for initialization
	void Start () {
        Quit1 = false;
        sound = true;
        AdmobAd.Instance().ShowInterstitialAd();
        AdmobAd.Instance().LoadInterstitialAd(true);
        audio = GetComponent<AudioSource>();		
        yes = false;		
			AudioListener.volume = 1f;
			AudioListener.pause = false;

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Main Menu");
        }
	}
	
	// Update is called once per frame
	void Update () {

		// These checks run every frame, so each tween is re-triggered every frame in whichever
		// direction the flags currently select.
		if (Quitbool == true) 
		{
			// Setting timeScale to zero freezes scaled game time while the quit prompt is
			// requested.
			Time.timeScale = 0.0f;		
			QuitPannel.GetComponent<TweenAlpha>().PlayForward();			
		}
		else if (Quitbool == false) {
			QuitPannel.GetComponent<TweenAlpha>().PlayReverse();
		}

		
		if (yes == true)
        {
            Selection = false;
            SettingPannel.GetComponent<TweenAlpha>().PlayForward();
		}
        if (yes == false)
        {
            SettingPannel.GetComponent<TweenAlpha>().PlayReverse();
        }
                    
		
		// Muting changes the global listener volume, so it affects every audio source, not only
		// this object's.
		if (sound == true) {
			AudioListener.volume = 1.0f;		
		}
		else if (sound == false) {
			AudioListener.volume = 0.0f;			
		}

		// Selection stays true once it is set, so the level load is requested again on every frame
		// until the scene changes.
		if (Selection == true)
        {
            if (GoogleAnalytics.instance)
            {
                GoogleAnalytics.instance.LogScreen("Main Menu");
            }
			Application.LoadLevel ("Team_Selection");

		}
		
		if (more == true) {
			Application.OpenURL ("com.examplestudio.unreal.soccer.football.league");
	
		}
		
		if(Quit ==true) 
		{
			QuitPannel.GetComponent<TweenAlpha>().PlayForward();		
			Debug.Log ("@@@");
		}
		
		// The Escape key opens the quit prompt in the same way as the quit button.
		if (Input.GetKeyDown(KeyCode.Escape))
		{

			Quit =true;
		}
		if(Quit ==false) {
		QuitPannel.GetComponent<TweenAlpha>().PlayReverse();
		}

	}
	
	public void Button_Teamselection_clicked()
	{
		Selection = true;
	}


	public void Button_more_clicked()
	{
		 Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
	
	public void Button_Quit_clicked()
	{
		
		Quit =true;
	}

    /// <summary>
    /// Confirming the quit prompt exits the application. Declining clears Quit, so Update fades the
    /// panel back out.
    /// </summary>
    public void Button_yes_clicked()
    {
        Application.Quit();
    }

    public void Button_no_clicked()
    {
        Quit = false;
    }
    public void Button_game1_Clicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.city.firefighter.hero.emergency.rescue3d");
    }

    public void Button_game2_Clicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.deer.hunting.challenge3d");
    }

    public void Button_game3_Clicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.navy.gunship.shooting.operation");
    }

    public void Button_crossed_clicked()
    {
		crossed = true;
	}
	
	/// <summary>
	/// Despite its name, this handler turns sound on, and the next one turns it off.
	/// </summary>
	public void Button_AudioListner_paused()
	{		
		sound = true;
	}
	
	public void Button_AudioListner_not_paused()
	{		
		sound = false;
	}

	public void Button_pressed_setting()
	{
	}

	public void Button_pressed_Settings_main()
	{
	
		yes = true;
	}

	public void Pressed_back()
	{
		
		yes = false;
	}

	public void Rate_us()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.unreal.soccer.football.league");
        
	}
	public void Play2()
	{
	}
}
