using UnityEngine;

public class rotation : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		animation["tiro"].speed = 0.5f;
		}
	
		// Update is called once per frame
		void Update ()
		{
				animation.Play ("tiro");
		}
}
