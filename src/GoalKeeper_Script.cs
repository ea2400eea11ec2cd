using UnityEngine;

public class GoalKeeper_Script : MonoBehaviour {

	public enum GoalKeeper_State {
		GO_ORIGIN,
		JUMP_LEFT,
		JUMP_RIGHT
	}

	public GoalKeeper_State state;
	public float speed = 2.0f;
	Vector3 origin;

	// Use this for initialization
	void Start () {
		origin = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Back at the origin it stays there, still in GO_ORIGIN, until the next dive.
		if(state == GoalKeeper_State.GO_ORIGIN){
			transform.position = Vector3.MoveTowards(transform.position, origin, speed * Time.deltaTime);
		}
	}
}
