/*
 * Steps a tutorial scene along by polling input and the player's state each frame. Holding
 * joystick button 0 while counter is 0 hides the joystick and shows the pass button. Once the
 * player is passing, the shoot button appears, counter becomes 1, and done starts a five-second
 * countdown that hides the button again. PlayGame stores SavedLevel as 1 and returns to the main
 * menu.
 */
using UnityEngine;

public class play4 : MonoBehaviour {
	public UILabel deer_secne;
	public GameObject player;
	public GameObject joystick;
	public GameObject pass;
	public GameObject Shoot;
	public GameObject sphere;
	public bool pass1;
	public bool shoot1;
	public bool see;
	public int counter;
	public float timer;
	public bool done;
	// Use this for initialization
	void Start () {
		deer_secne.text = "To move Player use left half of the Screen with JoyStick";
		pass.SetActive (false);
		Shoot.SetActive (false);
		counter = 0;
		timer = 5f;
	}
	
	// Update is called once per frame
	void Update () {
		if(done == true)
		{
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Shoot.SetActive(false);
			}
		}
		if(player.GetComponent<Player_Script>().state == Player_Script.Player_State.PASSING && see == true)
		{


			 Shoot.SetActive(true);
			pass.SetActive(false);
			counter = 1;
			deer_secne.text ="To Shoot Football Press Button Shoot And Press Button Play";
			done = true;
			if(player.GetComponent<Player_Script>().state == Player_Script.Player_State.SHOOTING)
			{
				Shoot.SetActive(false);
			}
				
		}
		if (counter == 3)
		{
			deer_secne.text = "Thanks for Playing Demo Secne";
		}
		// counter must be 0 for this step, so after the passing step sets it to 1 this text and
		// the pass button are no longer restored.
		if(counter == 0 && CFInput.GetKey(KeyCode.Joystick1Button0) )
		{
			joystick.SetActive(false);
			see = true;
			pass.SetActive(true);

			deer_secne.text = "To Pass Football Press Button Pass";
			pass1 = true;

		}
	}

	public void PlayGame()
	{

		PlayerPrefs.SetInt("SavedLevel",1);
		Application.LoadLevel("Main_menu");


	}
}
