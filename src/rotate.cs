using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void  Start ()
	{
	
	}
	
	// Update is called once per frame
	void  Update ()
	{
		// Spins about its own up axis at 90 degrees per second.
		transform.RotateAround (transform.position, transform.up, Time.deltaTime * 90);
	
	}
}
