using UnityEngine;

public class Game_counter : MonoBehaviour {

	/// <summary>
	/// This is static and shared. Secne_Manager increments it each time a half expires.
	/// </summary>
	public static int counter;
	
	public bool Game_over;
	
	
	// Use this for initialization
	void Start () {
	
		counter = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if(counter >= 2){
			Game_over = true;
		}
	
	
	}
	
	void OnGUI(){
	
	}
}
