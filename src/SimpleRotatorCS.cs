/*
 * Spins this object each frame at rotSpeed degrees per second about each axis, applied on top of
 * its starting local rotation.
 */
using UnityEngine;

[AddComponentMenu("ControlFreak-Demos-CS/SimpleRotatorCS")]
public class SimpleRotatorCS : MonoBehaviour {
	public Vector3 rotSpeed = new Vector3(0.0f, 90.0f, 0.0f);
	
	private Quaternion	initialRot;
	private Vector3     curRot;
	
	void Start() {
		initialRot = transform.localRotation;
	}
	
	void Update() {
		curRot += rotSpeed * Time.deltaTime;
		transform.localRotation = Quaternion.Euler(curRot) * initialRot;
	}
}
