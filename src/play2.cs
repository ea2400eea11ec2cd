/*
 * Shows a welcome line, then switches the label to a play prompt once the ten-second timer drops
 * to 8 or below; play() swaps which of the two objects is active.
 */
using UnityEngine;

public class play2 : MonoBehaviour {
	public GameObject select;
	public GameObject select2;
	public UILabel wonlabel;
	public float timer;
	public bool time;
	// Use this for initialization
	void Start () {
		time = true;
		wonlabel.text = "Welcome to Demo Secne";
		
		timer = 10.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (time == true && timer > 0) {
			timer -= Time.deltaTime;
			if(timer <= 8)
			{
			wonlabel.text = "Press Play Button";
			}
		}
	}
	public void play()
	{
		
		select.SetActive(true);
		select2.SetActive(false);
	}
}
