/*
 * Runs one mission scene in which every level except 5 ends in a win once seven tracked zombies
 * are destroyed and the "paper" key is 1. Start clears the per-run PlayerPrefs keys, then picks
 * the objective text, zombie group and start point from selectionLevel.currentlvl; on level 5 it
 * starts repeating enemy and health pack spawns instead. Update hides the intro, feeds the health
 * bar, runs the countdown and records mission5lockN for the finished level. Pause, win and loss
 * freeze Time.timeScale at 0, and restart or resumed restore it. The "showpoints" key tells OnGUI
 * whether to draw the points label.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class mission5 : MonoBehaviour
{

 
 
	/// <summary>
	/// A destroyed object compares equal to null in Unity, so the win check needs all seven of
	/// these destroyed or left unassigned.
	/// </summary>
	public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;
	public Text zombienotice;
	public GameObject winpanel, pausebutton, pausepanel, paper;
	public Rect stringToEditA;
	public GUIStyle lbladd;

	public GameObject gameplay, gameControls;
	public GameObject[] zombies;
    public GameObject[] playerposition;
    public GameObject player;
    public Transform[] spawnPoints;

	public GameObject enemy;
    public GameObject healthpack;
    public Slider healthslider;
    public GameObject wave1, wave2, wave3;
	public Text text;
	public GameObject messsage;
	public GameObject backgorundtext;

	public float screenWidth = 1280, screenHeight = 800;
	public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
	public float timer = 150f;

	/// <summary>
	/// Cleared by WinPanel after it queues CompleteAds once, so a second WinPanel call shows no
	/// more ads.
	/// </summary>
	public bool isads;
	void Start ()
	{
		isads = true;
		backgorundtext.SetActive (false);
		messsage.SetActive (false);
		gameControls.SetActive (true);
		gameplay.SetActive (true);

        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();
        AdsManager.Instance.ShowSmartBannerAtTop();
        
        // Keeps the display awake.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

		paper.SetActive (true);
		
		
        // These keys outlive the scene, so clearing them stops an earlier run's points or map
        // pickup from counting here.
        PlayerPrefs.SetInt("showpoints", 0);
		
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		
		PlayerPrefs.SetInt ("zombie3", 0);
		PlayerPrefs.SetInt ("paper", 0);
		PlayerPrefs.SetInt ("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);


		
		// Only levels 1 to 4 switch on an entry of zombies, at index currentlvl - 1.
		if (selectionLevel.currentlvl == 1) 
		{
			zombienotice.text = "You have to collect Map and kill 11 zombies to complete the level..";
			zombies[0].SetActive(true);
		}
		
		if (selectionLevel.currentlvl == 2) 
		{
			zombienotice.text = "You have to collect Map and kill 12 zombies to complete the level..";
			zombies[1].SetActive(true);
		}
		
		if (selectionLevel.currentlvl == 3) 
		{
			zombienotice.text = "You have to collect Map and kill 13 zombies to complete the level..";
			zombies[2].SetActive(true);
		}
		
		if (selectionLevel.currentlvl == 4) 
		{
			zombienotice.text = "You have to collect Map and kill 14 zombies to complete the level..";
			zombies[3].SetActive(true);
		}
		
		if (selectionLevel.currentlvl==5) 
		{
			zombienotice.text = "You have kill Maximum zombies in Spesific time ";
			// With spawnTime 3, enemies appear at 3 s, 6 s, 9 s and so on of scaled time, so they
			// pause while Time.timeScale is 0.
			InvokeRepeating ("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
			paper.SetActive(false);
		}

        // Level 1 uses playerposition[0]; a currentlvl below 1 or above the array length throws.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
	}
	/// <summary>
	/// The dead-player branch cancels all repeating spawns on this component, and spawns no more
	/// enemies.
	/// </summary>
	void Spawn ()
	{
		// This runs per spawn tick, not per frame, so a death is noticed up to spawnTime seconds
		// after it happens.
		if (FPSPlayer.instance.hitPoints <= 0)
		{
             AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.nativeaddsmall();
            FPSPlayer.instance.losepanel.SetActive(true);
			CancelInvoke ();
			return;
		}

        // Random.Range with ints never returns its upper bound, so each spawn point from 0 to
        // Length - 1 can be chosen.
        int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(enemy, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
    }

    void Spawn1()
    {

        int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(healthpack, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
    }


    void OnGUI ()
	{
		if (PlayerPrefs.GetInt("showpoints") == 0) {
		// For a 2560x1600 screen rx and ry are both 2, so the label rect is drawn at twice its
		// authored size.
		float rx = Screen.width / screenWidth;
		float ry = Screen.height / screenHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (rx, ry, 1));
        GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
	}

	void Update ()
	{
		// From the starting 150, this is reached about three seconds in.
		if (timer <= 147) {
			backgorundtext.SetActive(false);
			messsage.SetActive(false);

		}
		// Hit points over 80, e.g. 60 hit points shows 0.75.
		healthslider.value =  FPSPlayer.instance.hitPoints/80f;




		// winpanel stays inactive until WinPanel runs a second later, so this block repeats each
		// frame until then. WinPanel's own test keeps the panel and ads to one showing.
		if (zom11 == null && zom12 == null && zom13 == null && zom14 == null && zom15 == null && zom16 == null && zom17 == null && PlayerPrefs.GetInt ("paper") == 1 && !winpanel.activeSelf)
		{
			PlayerPrefs.SetInt("showpoints", 1);
			Invoke("WinPanel",1f);
			gameControls.SetActive(false);
			gameplay.SetActive(false);
			
			
			// Level 4, for example, stores mission5lock4 = 1.
			if(selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt("mission5lock1", 1);
			}
			if(selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt("mission5lock2", 1);
			}
			if(selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt("mission5lock3", 1);
			}
			if(selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt("mission5lock4", 1);
			}
			if(selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt("mission5lock5", 1);
			}
		
		}
		// The countdown stops once the timer falls below zero, and the display rounds to whole
		// seconds. A win hides gameplay and stops it too.
		if (timer >= 0f && gameplay.activeSelf)
		{
			timer = timer - Time.deltaTime;
			text.text=timer.ToString("F0");
			
			if(timer <= 0f)
			{
                // The delay runs on scaled time, so pausing before it fires holds the loss screen
                // back.
                Invoke("Failedads", 0.75f);
			}
		}
	}
	public void Failedads()
	{
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.nativeaddLarge();
		AdsManager.Instance.nativeaddsmall();
		AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
		FPSPlayer.instance.gameControls.SetActive(false);
		FPSPlayer.instance.gameplay.SetActive(false);
		FPSPlayer.instance.losepanel.SetActive(true);
		
		// Stops scaled time until restart or resumed sets it to 1 again.
		Time.timeScale = 0;
	}
	public void home ()
	{
        PlayerPrefs.SetInt("showpoints", 0);
        // The run's points go into "totalpoints" before the scene changes.
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        Application.LoadLevel ("splash");
	}

	public void nextt()
	{
        PlayerPrefs.SetInt("showpoints", 0);
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));

        Application.LoadLevel("mymainmenu");

        AdsManager.Instance.HideBanner();

        AdsManager.Instance.nativesmalldestroy();
    }
    public void restart ()
	{
        AdsManager.Instance.ShowSmartBannerAtTop();
        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();

        // The time scale is global and keeps its value across LoadLevel, so the win, loss or pause
        // value of 0 must be undone here.
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
		gameplay.SetActive(true);
        Application.LoadLevel (Application.loadedLevel);
	}
	
	public void resumed()
	{
        AdsManager.Instance.ShowSmartBannerAtTop();
        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();
        PlayerPrefs.SetInt("showpoints", 0);
        Time.timeScale = 1;
        gameControls.SetActive(true);
		gameplay.SetActive(true);
        pausepanel.SetActive(false);
	}
    public void paused()
    {
        // 1 hides the points label that OnGUI draws.
        PlayerPrefs.SetInt("showpoints", 1);
        pausepanel.SetActive(true);
        gameControls.SetActive(false);
        gameplay.SetActive(false);
        Time.timeScale = 0f;

        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.ShowUnityHeyzappapplovinStartappadmob();

    }
    public void WinPanel()
	{
		
		// Only the first of the WinPanel calls queued by Update gets past this check.
		if (!winpanel.activeSelf) {
			winpanel.SetActive (true);
			if (isads) {
				isads = false;
				Invoke ("CompleteAds", 1.5f);
			}
		}
		
		
	}
    public void CompleteAds()
    {
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.ShowUnityAdmobStartApppplovin();
        Time.timeScale = 0;
    }
}
