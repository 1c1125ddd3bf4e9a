/*
 * Drives the menu's three panels, main, quitmenu and weapomselection, which Start resets to main
 * only, also setting Time.timeScale to 1 and keeping the screen awake. Escape or quitmenus opens
 * the quit panel and shows an ad through AdsManager; no returns to main and yes quits. Other
 * buttons open store pages, load scenes or grant points.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
	public GameObject weapomselection;
	public GameObject quitmenu;
	public GameObject main;
	private Rect stringToEditA;
	GUIStyle lbladd;
	public Sprite LevelLock;
	public float screenWidth = 1280;	
	public float screenHeight = 800;	


    // Use this for initialization
    void Start()
    {
        weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
    // Update is called once per frame
    void Update()
    {
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			weapomselection.SetActive (false);
			quitmenu.SetActive (true);
			main.SetActive (false);
			AdsManager.Instance.ShowAppLovin ();
		}


    }
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void moregame()
	{
		Application.OpenURL ("");
	}
	public void playy()
	{
		Application.LoadLevel ("mymainmenu");
		AdsManager.Instance.nativesmalldestroy();
	}
	public void yes()
	{
        Application.Quit ();

    }
	public void no()
	{

		main.SetActive (true);
		quitmenu.SetActive (false);
    }
	public void reward()
	{
		// A missing key reads as 0, so the first reward stores 4500; the points are added before
		// the rewarded ad call, independent of its outcome.
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + 4500);
		print ("clickeddddddd");
        AdsManager.Instance.ShowRewardedUnityStartappAdmob();
    }
	public void click()
	{
		// Loads by build index 9, while playy loads the scene named "mymainmenu".
		Application.LoadLevel (9);
	}
	public void quitmenus()
	{
        AdsManager.Instance.ShowAppLovinStartapp();
        weapomselection.SetActive (false);
		quitmenu.SetActive (true);
		main.SetActive (false);
	}

    public void gifmain()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void gifquit()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
}
