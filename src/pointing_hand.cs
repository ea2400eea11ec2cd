using UnityEngine;

public class pointing_hand : MonoBehaviour{
	public Texture Pointing_hand;
	private float native_width = 1280;
	private float native_height = 800;

	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
