using UnityEngine;

/// <summary>
/// Splash screen: goes to the main menu after seven seconds.
/// </summary>
public class testsplash : MonoBehaviour {
	
	void  Start (){
		
		// Invoke delays follow scaled time, so the timer would stall if time were left paused.
		Time.timeScale = 1;
		
		Invoke ("levelload", 7f);
	}
	
	public void  levelload ( )
	{
		
		Application.LoadLevel("MainMenu");
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
