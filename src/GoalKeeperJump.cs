/*
 * Makes the linked goalkeeper dive when a ball enters this trigger volume. The trigger's own tag
 * chooses the side. The ball must be moving faster than 5, must not be kinematic, and must be
 * heading against the keeper's forward direction; the keeper's state is then set to the matching
 * jump and its dive animation is played.
 */
using UnityEngine;


public class GoalKeeperJump : MonoBehaviour {

	public GoalKeeper_Script goalKeeper;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
	
		if(other.tag == "Ball"){
		
			Vector3 v = goalKeeper.transform.forward;		
			Vector3 vec = other.gameObject.GetComponent<Rigidbody>().velocity;
			vec.Normalize();
			float d = Vector3.Dot(v, vec);

			Debug.Log("det "+ Mathf.Acos(d) * 57f + " speed " + other.gameObject.GetComponent<Rigidbody>().velocity.magnitude);
			
			// 57 roughly converts radians to degrees. A ball flying straight at the keeper's front
			// gives d = -1, so the angle is about 179 and the dive fires. A ball moving the
			// keeper's way gives d = 1, so the angle is 0 and the ball is ignored.
			float angle =Mathf.Acos(d) * 57f;
			
			if (angle>90.0f && angle<270.0f){
			
				if(other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 5 && !other.gameObject.GetComponent<Rigidbody>().isKinematic){
				
					if(tag == "GoalKeeper_Jump_Left"){
				
						goalKeeper.state = GoalKeeper_Script.GoalKeeper_State.JUMP_LEFT;
						goalKeeper.gameObject.animation.Play("portero_despeje_lateral_izquierdo_alto");	
						Debug.Log("Left");
						
					}
					if(tag == "GoalKeeper_Jump_Right"){
				
						goalKeeper.state = GoalKeeper_Script.GoalKeeper_State.JUMP_RIGHT;
						goalKeeper.gameObject.animation.Play("portero_despeje_lateral_derecho_alto");		
						Debug.Log("Right");
					}
				}
			}
		}
	}
}
