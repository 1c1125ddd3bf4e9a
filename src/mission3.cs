/*
 * Runs one play session of the third mission for the level in selectionLevel.currentlvl, and
 * exposes itself through the static instance. Start resets the run flags, including hide2, places
 * the player, and enables either one zombie group (levels 1 to 4) or the spawners (level 5).
 * Unlike the other missions, the intro texts start hidden. Update releases wave2 once zom1 to zom4
 * are all destroyed, then declares a win when zom16 and zom17 are gone and paper is 1, saving a
 * mission3lock key for the level. The countdown, pausing, restarting and ad calls follow the same
 * pattern as mission1 and mission2.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission3 : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, not Awake, so a read that runs before this Start does not see this
	/// object.
	/// </summary>
	public static mission3 instance;
	public GameObject zom1;
	public GameObject zom2;
	public GameObject zom3;
	public GameObject zom4;
	public GameObject zom16;
	public GameObject zom17;
	public GameObject wave2;
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	public GameObject[]playerposition;
	public GameObject player;
	public Transform[] spawnPoints;
	public GameObject finalzombie;

	public GameObject enemy;
	public GameObject healthpack;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public float health_packspawnTime = 3f;
	public Slider healthslider;
	public float spawnTime =3f;

	public Text zombienotice;

	public GameObject paper;
	/// <summary>
	/// Label rectangle in 1280x800 design coordinates, scaled to the real screen in OnGUI.
	/// </summary>
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public float screenWidth = 1280;
	public float screenHeight = 800;
	public Text text;
	/// <summary>
	/// Seconds left; lowered only while gameplay is active.
	/// </summary>
	public float timer = 150f;
	public GameObject messsage;
	public GameObject backgorundtext; 
	/// <summary>
	/// Limits WinPanel to queuing CompleteAds once per run.
	/// </summary>
	public bool isads;

	void Start ()
	{
		isads = true;
		backgorundtext.SetActive (false);
		messsage.SetActive (false);


		gameControls.SetActive (true);
		gameplay.SetActive (true);
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		AdsManager.Instance.ShowSmartBannerAtTop ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		instance = this;
		paper.SetActive (true);
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt("zombie3",0);
		PlayerPrefs.SetInt("paper",0);
		PlayerPrefs.SetInt("hide",0);
		// Clearing hide2 here keeps a value saved by an earlier run from acting as a signal.
		PlayerPrefs.SetInt("hide2",0);
		PlayerPrefs.SetInt ("points", 0);
		
		// Levels 1 to 4 enable zombies[currentlvl - 1], with the matching kill-count notice.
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
		if (selectionLevel.currentlvl == 5)
		{
			zombienotice.text = "You have kill Maximum zombies in Spesific time ";	
			// The spawners repeat on scaled time, so they stop while Time.timeScale is 0.
			InvokeRepeating("Spawn", spawnTime,spawnTime);
			InvokeRepeating("Spawn1", health_packspawnTime,health_packspawnTime);
			paper.SetActive(false);
		}
		
		// currentlvl 1 to 5 picks playerposition index 0 to 4.
		player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
	}

	/// <summary>
	/// In survival, a dead player stops both spawners, and no more enemies are placed.
	/// </summary>
	void Spawn()
	{
		if(FPSPlayer.instance.hitPoints <= 0)
		{
			FPSPlayer.instance.losepanel.SetActive(true);
			CancelInvoke();
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.nativeaddLarge ();
			AdsManager.Instance.nativeaddsmall ();
			AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin ();
			return;
		}
		
		
		// The int Random.Range excludes its upper bound, so 3 spawn points give an index of 0 to
		// 2; spawnPoints must not be empty.
		int enemypoint = Random.Range (0, spawnPoints.Length);
		Instantiate (enemy, spawnPoints [enemypoint].position, spawnPoints [enemypoint].rotation);
	}
	/// <summary>
	/// Places a health pack at a random spawn point on every repeat until Spawn cancels both
	/// repeats.
	/// </summary>
	void Spawn1()
	{
		int enemypoint = Random.Range (0, spawnPoints.Length);
		Instantiate (healthpack, spawnPoints [enemypoint].position, spawnPoints [enemypoint].rotation);
	}
	
	void OnGUI ()
	{
		if(PlayerPrefs.GetInt("showpoints") == 0)
		{
		// E.g. a 1920x1200 screen scales the design-space label by 1.5 on both axes.
		float ratioX = Screen.width / screenWidth;
		float ratioY = Screen.height / screenHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity,new Vector3(ratioX, ratioY, 1));
		GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt("points"),lbladd);
		}
	}

	void Update () {
		
		// The intro texts are already hidden by Start, so here this only keeps them off.
		if(timer <= 147)
		{
			backgorundtext.SetActive (false);
			messsage.SetActive (false);
		} 
				
		// zombie3 latches to 1, so wave2 is enabled only on the first frame all four first-wave
		// zombies are destroyed; destroyed objects compare equal to null in Unity.
		if(PlayerPrefs.GetInt("zombie3") == 0 && zom1 == null && zom2 == null && zom3 == null && zom4 == null)
		{
			wave2.SetActive(true);
			PlayerPrefs.SetInt("zombie3",1);
			Debug.Log("i am in the wave2");
		}
		
		// 80 hit points give a slider value of 1.
		healthslider.value = FPSPlayer.instance.hitPoints/80;

		// Winning needs zom16, zom17 and paper equal to 1. winpanel shows a second later, so
		// WinPanel may be queued on several frames until then.
		if(zom16 == null && zom17 == null && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
		{
			PlayerPrefs.SetInt("showpoints",1);
			Invoke("WinPanel",1f);
			gameControls.SetActive(false);
			gameplay.SetActive(false);

			// Saves the cleared level, e.g. level 4 sets mission3lock4 to 1.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("mission3lock1", 1);
			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("mission3lock2", 1);
			} 
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("mission3lock3", 1);
			} 
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("mission3lock4", 1);
			} 
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("mission3lock5", 1);				
			} 
		}
		
		// After the timer drops below zero, this block is skipped, so Failedads is normally queued
		// once. A win hides gameplay and stops it too.
		if (timer >= 0 && gameplay.activeSelf)
		{
			timer -= Time.deltaTime;
			// F0 shows whole seconds, e.g. 7.6 becomes 8.
			text.text = timer.ToString("F0");
			
			if (timer <= 0)
			{
				Invoke("Failedads",0.75f);
			}
		}
	}
	
	public void Failedads()
	{
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.nativeaddLarge ();
		AdsManager.Instance.nativeaddsmall ();
		AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin ();

		FPSPlayer.instance.gameControls.SetActive (false);
		FPSPlayer.instance.gameplay.SetActive (false);
		FPSPlayer.instance.losepanel.SetActive (true);
		// timeScale 0 zeroes deltaTime and stops scaled Invoke timers, so the countdown and
		// spawners halt after a loss.
		Time.timeScale = 0;

	}
	
	public void home()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		// Adds this run's points to the saved total before loading splash.
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
		Application.LoadLevel ("splash");
	}
	
	public void nextt()
	{
		PlayerPrefs.SetInt("showpoints",0);
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
		Application.LoadLevel ("mymainmenu");
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.nativesmalldestroy ();
	}
	
	public void restartt()
	{
		AdsManager.Instance.ShowSmartBannerAtTop ();
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		// timeScale survives a scene load, so it is reset to 1 before reloading; otherwise the new
		// level would start frozen.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel (Application.loadedLevel);
		
	}
	
	public void resumed()
	{
		AdsManager.Instance.ShowSmartBannerAtTop ();
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		PlayerPrefs.SetInt("showpoints",0);
		Time.timeScale = 1;
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		pausepanel.SetActive (false);
	}
	
	public void paused()
	{
		// showpoints 1 hides the points label, and timeScale 0 holds the countdown while the pause
		// panel is up.
		PlayerPrefs.SetInt ("showpoints", 1);
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.nativeaddsmall ();
		AdsManager.Instance.nativeaddLarge ();
		AdsManager.Instance.ShowUnityHeyzappapplovinStartappadmob ();
	}
	
	public void WinPanel()
	{
		// Extra calls queued from Update are ignored once the panel is active.
		if(!winpanel.activeSelf)
		{
			winpanel.SetActive(true);
			if(isads)
			{
				isads = false;
				Invoke("CompleteAds",1.5f);
			}
		}
	}
	
	public void CompleteAds()
	{
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.nativeaddLarge ();
		AdsManager.Instance.nativeaddsmall ();
		AdsManager.Instance.ShowUnityAdmobStartApppplovin ();
		// Freezes the game 1.5 seconds after the win panel appeared.
		Time.timeScale = 0;
			}
	
}
