/*
 * Tracks one level's progress through PlayerPrefs. Start zeroes the paper, hide and points keys.
 * Update reveals wave1, wave2, wave3 and winpanel as the "paper" count reaches 1, 2, 3 and 4, and
 * shows paper4 once zom11 to zom17 are gone. Pause and resume switch Time.timeScale between 0 and
 * 1.
 */
using UnityEngine;
public class mission7 : MonoBehaviour

{   public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;
	public GameObject zom18;
	public GameObject zom19;
	public GameObject zom20;
	
	public GameObject wave1;
	public GameObject wave2;
	public GameObject wave3;
	
	public GameObject paper4;
	
	public GameObject winpanel;
	
	public GameObject pausebutton;
	public GameObject pausepanel;
	public float screenWidth = 1280f;
	public float screenHeight = 800f;
	
	public Rect stringToEditA;
	public GUIStyle lbladd;
	
	void Start()
	 {PlayerPrefs.SetInt("zombie3",0);
		PlayerPrefs.SetInt ("paper", 0);	
		PlayerPrefs.SetInt ("hide", 0);
		
		
		PlayerPrefs.SetInt("hide2",0);
			PlayerPrefs.SetInt("points",0);
	 }
	
	void OnGUI()
	{
		
		// Maps the 1280x800 layout to the real screen; on 1920x1200 both factors are 1.5, so the
		// label rect grows by half.
		float  scaleW = Screen.width / screenWidth; 
		float scaleH =	Screen.height / screenHeight;
		
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(1,1,1), Quaternion.identity, new Vector3(scaleW, scaleH, 1));
		GUI.Label(stringToEditA, "Points :"+PlayerPrefs.GetInt("points"),lbladd); 


	}
	void  Update (){
		
		if(PlayerPrefs.GetInt("paper")==1)
		{ wave1.SetActive(true);
		
		
		
		}
		
		
		if(PlayerPrefs.GetInt("paper")==2)
		{ wave2.SetActive(true);
		
		
		
		}
		
		if(PlayerPrefs.GetInt("paper")==3)
		{ wave3.SetActive(true);
		
		
		
		}
		
		// Destroyed Unity objects compare equal to null, so this fires once all seven have been
		// destroyed.
		if(zom11==null && zom12==null && zom13==null && zom14==null && zom15==null && zom16==null && zom17==null){
			paper4.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("paper")==4)
		{winpanel.SetActive(true);
		
		
		}
		
	  }
	
	
	public void  home (){
		

			// Banks this level's points into the running total before leaving.
			PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));							
			Application.LoadLevel("MainMenu");
			
		}
	public void  nextt (){
		
		Application.LoadLevel("Level8");
	}
	public void  restart (){
		// paused sets the time scale to 0, so it is restored before reloading.
		Time.timeScale = 1;
		Application.LoadLevel("Level7");
		
	}
	public void  resumed (){
		Time.timeScale = 1;
		pausepanel.SetActive(false);
	}
	
	public void  paused (){
		pausepanel.SetActive(true);
		Time.timeScale = 0;
	}
}
