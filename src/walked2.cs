/*
 * Walks a character back and forth with its walk animation while walking is true. It turns the
 * character to fixed headings when its z position crosses 253 or 227, and re-arms the turns 0.3
 * seconds later.
 */
using UnityEngine;

public class walked2 : MonoBehaviour
{
	public Animation anim;
	
	
	
	Vector3 pos1 = new Vector3(94f,93f, -14f);
	Vector3 pos2 = new Vector3(1000f,93f,-14f);
	
	
	public float speed = 0.05f;
	public bool walking = true;
	
	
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
		
		transform.localEulerAngles = new Vector3(0,270,0);
		Invoke("ResetRot", 0.3f);
		
	}
	public void trnsd ()
	{
		
		transform.localEulerAngles = new Vector3(0,102,0);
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
			// PingPong keeps t between 0 and 0.025, and at speed 0.05 it makes one round trip
			// every second, so x shuttles between 94 and 94 + 906 × 0.025 = 116.65.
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
