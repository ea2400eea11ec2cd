using UnityEngine;

public class restart : MonoBehaviour {
	public Rect buttonR;
	public GUIStyle buttonS;
	/// <summary>
	/// /restart skrrip for try scene
	/// </summary>
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Time.timeScale = 1;
	}
	void OnGUI() {
		if(GUI.Button(buttonR, "",buttonS)) {
			Application.LoadLevel("try_Scene");
		}
	}
}
