using UnityEngine;

public class Communicator : MonoBehaviour {

	public static string nameCPU;
	public static string namePlayer;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Awake (){
		
		// Keeps this object across scene loads. The static names persist whatever happens to it.
		DontDestroyOnLoad(this);
		
	}
	
	
}
