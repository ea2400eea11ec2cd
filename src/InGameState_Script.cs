using UnityEngine;

public class InGameState_Script : MonoBehaviour {

	// The match result that Secne_Manager shows at full time.
	public bool won;
	public bool lose;
	public bool equal;
}
