/*
 * Counts each half down from 240 seconds and draws the remaining time as minutes:seconds on a GUI
 * laid out for 1280x800. When the clock reaches zero, it advances the shared Game_counter. After
 * the first expiry the clock restarts; after the second, time freezes and a game-over label
 * replaces the clock.
 */
using UnityEngine;

public class Game_Timer : MonoBehaviour {

    public static bool timeStarted;
    public static float timer = 0;
    public GUIStyle font;
    public Rect timerR;
    public bool Half_time; 
    public float timer1;
	public bool Game_over=false;
	public bool display=true;
	
	public GameObject ball;
    float native_width = 1280;
    float native_height = 800;
	
	
	
    // Use this for initialization
	void Start () 
	{
        timer = 240.0f;
        timeStarted = true;
        timer1 = 10.0f;
		Game_over = false;
		display = true;
		
    }

    // Update is called once per frame
    void Update()
    {
        if (timeStarted)
        {
            timer -= Time.deltaTime;
        }
		
		// Once display is cleared at game over, time is frozen again on every later frame.
		if(display == false)
         {
             Time.timeScale = 0.0f;
          }
        if (timer <= 0)
        {
            Game_counter.counter = Game_counter.counter + 1;
            Debug.Log(Game_counter.counter);
            if (Game_counter.counter == 1)
            {
                timer = 240.0f;
            }
            if (Game_counter.counter == 2)
            {
                Game_over = true; 
				Time.timeScale = 0.0f;
				display =false;
			}
		}
    }

		void OnGUI() {


		//The following code scales the gui according to the current screen size:
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;

			// Scaling the GUI matrix by the screen-to-native ratios lets the fixed label rects
			// stay in 1280x800 coordinates. For example, a 1920x1200 screen gives rx = ry = 1.5.
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));


    // The timer is rounded once before being split: 125.6 rounds to 126, which gives 2 minutes and
    // 6 seconds.
    float minutes = Mathf.Floor(Mathf.RoundToInt(timer) / 60f); 

    //show the seconds
    float seconds = Mathf.RoundToInt(timer) % 60;
			if (display ==true) {
			GUI.Label (timerR, ("" + minutes + ":" + Mathf.RoundToInt (seconds)), font);
			}
    if (Half_time == true)
    {
        GUI.Label(new Rect(550f, 375f, 250f, 200f), "Half Time", font);  
    }
	if (Game_over == true)
    {
        GUI.Label(new Rect(550f, 375f, 250f, 200f), "Game_over", font);
    }



}
}
