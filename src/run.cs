using UnityEngine;

public class run: MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		animation["Run"].speed = 0.5f;

		}
	
		// Update is called once per frame
		void Update ()
		{
		animation.Play ("Run");

		}
}
