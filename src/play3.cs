using UnityEngine;

public class play3 : MonoBehaviour {
	public GameObject select;
	public GameObject select2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void play()
	{
		select.SetActive(true);
		select2.SetActive(false);
	}
}
