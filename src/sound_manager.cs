using UnityEngine;

public class sound_manager : MonoBehaviour 
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
       if(Time.timeScale == 0)
       {
			
        }
        else if (Time.timeScale == 1)
        {


        }
	}
}
