/*
 * Same walk-and-turn behaviour as walked2 over a different path and headings: 100 degrees past z
 * 253 and 277 degrees below z 227.
 */
using UnityEngine;

public class walked3 : MonoBehaviour
{
	public Animation anim;
	
	
	
	Vector3 pos1 = new Vector3(127f,93f, -20f);
	Vector3 pos2 = new Vector3(-560f,93f, -20f);
	
	
	public float speed = 0.05f;
	public bool walking = true;
	
	
	/// <summary>
	/// Stops the walk; the turn checks still run each frame.
	/// </summary>
	public void waked(){
		walking = false;
		
		
		rotate = false;
		
	}
	// Use this for initialization
	void  Start (){
		anim = GetComponent<Animation>();
	}
	
	public void trans ()
	{
		
		transform.localEulerAngles = new Vector3(0,100,0);
		Invoke("ResetRot", 0.3f);
		
	}
	public void trnsd ()
	{
		
		transform.localEulerAngles = new Vector3(0,277,0);
		Invoke("ResetRot", 0.3f);
		
	}
	
	void  ResetRot (){
		rotate = false;
		rotated = false;
	}
	
	bool rotate;
	
	bool rotated;
	// Update is called once per frame
	void  Update (){
		if (walking){
			// With t capped at 0.025, x moves between 127 and 127 − 687 × 0.025 = 109.825, one
			// round trip per second at speed 0.05.
			transform.position = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time * speed, 0.025f));
			
			anim.CrossFade("walk");
			
		}
		
		
		
		if (transform.position.z >= 253f && rotate == false){
			trans ();
			rotate = true;
		}
		
		
		if (transform.position.z <= 227f  && rotated == false){
			
			trnsd ();
			rotated = true;
		}	
		
		
		
	}
	
	
	
}
