/*
 * Runs one play session of a zombie level picked by selectionLevel.currentlvl. Start resets the
 * run's PlayerPrefs flags and moves the player to that level's start point. For levels 1 to 4 it
 * also enables that level's zombie group; for level 5 it starts timed enemy and health-pack
 * spawners instead. Each frame, Update mirrors hit points on the slider and watches the tracked
 * zombie fields turn null while the paper flag reaches 1, which triggers the win. It also runs a
 * 150-second countdown that ends in Failedads. PlayerPrefs keys hold the run's flags and points,
 * and the pause, resume, restart and menu methods switch panels and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission1 : MonoBehaviour {

	public GameObject zom1;
	public GameObject zom2;
	public GameObject zom3;
	public GameObject zom4;
	public GameObject zom5;
	public GameObject zom6;
	public GameObject zom7;
	public GameObject zom8;
	public GameObject zom9;
	public GameObject player;

	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject winpanel;
	public GameObject levelselection;
	public GameObject gameplay;
	public GameObject gameControls;
	/// <summary>
	/// Label rectangle in the 1280x800 design space; OnGUI's matrix scales it to the real screen.
	/// </summary>
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public Slider healthslider;



	public GameObject []playerposition;
	public GameObject[] zombies;


	public Transform[] spawnPoints;

	public GameObject enemy;
	public GameObject healthpack;
	public GameObject paper;
	public GameObject backgorundtext; 

	/// <summary>
	/// Lets WinPanel queue CompleteAds only once per run.
	/// </summary>
	public bool isads;
	public float screenWidth = 1280;
	public float screenHeight = 800;
	public Text text;
	public float spawnTime = 3f;
	public float health_packspawnTime = 3f;
	/// <summary>
	/// Countdown in seconds; Update lowers it only while gameplay is active, and hides the intro
	/// texts once it reaches 147, about three seconds in.
	/// </summary>
	public float timer = 150f;

	public Text zombienotice;
	public GameObject messsage;
	void Start()
	{
		backgorundtext.SetActive (true);
		messsage.SetActive (true);

		gameControls.SetActive (true);
		gameplay.SetActive (true);
		isads = true;
				
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		AdsManager.Instance.ShowSmartBannerAtTop ();
		// Keeps the device screen awake for the whole session.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		// Per-run flags are reset so values saved by an earlier run cannot trigger a win or
		// respawn here; showpoints 0 makes OnGUI draw the points label.
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt("zombie",0);
		PlayerPrefs.SetInt("paper",0);
		PlayerPrefs.SetInt("hide",0);
		PlayerPrefs.SetInt ("points", 0);

		// Levels 1 to 4 each enable one pre-placed group, zombies[currentlvl - 1].
		if (selectionLevel.currentlvl == 1)
		{
			zombienotice.text = "You have to collect Map and kill 5 zombies to complete the level..";
			zombies[0].SetActive(true);
		}
		if (selectionLevel.currentlvl == 2)
		{
			zombienotice.text = "You have to collect Map and kill 7 zombies to complete the level..";
			zombies[1].SetActive(true);
		}
		if (selectionLevel.currentlvl == 3)
		{
			zombienotice.text = "You have to collect Map and kill 8 zombies to complete the level..";
			zombies[2].SetActive(true);
		}
		if (selectionLevel.currentlvl == 4)
		{
			zombienotice.text = "You have to collect Map and kill 8 zombies to complete the level..";
			zombies[3].SetActive(true);
		}
		// Level 5 places no fixed group: enemies spawn endlessly and the map paper is hidden.
		if (selectionLevel.currentlvl == 5)
		{
			zombienotice.text = "You have kill Maximum zombies in Spesific time ";
			// Both repeats run on scaled time, so they halt whenever Time.timeScale is 0.
			InvokeRepeating("Spawn", spawnTime,spawnTime);
			InvokeRepeating("Spawn1", health_packspawnTime,health_packspawnTime);
			paper.SetActive(false);
		}

		// playerposition needs one entry per level: currentlvl 1 uses index 0 and currentlvl 5
		// uses index 4.
		player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
		
	}

	/// <summary>
	/// Runs every spawnTime seconds in survival. When the player is dead, CancelInvoke stops both
	/// spawners, and this call places no more enemies.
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
		
			
		
		// The int overload of Random.Range excludes the upper bound, so with 4 spawn points the
		// index is 0 to 3; spawnPoints must not be empty.
		int enemypoint = Random.Range (0, spawnPoints.Length);
		Instantiate (enemy, spawnPoints [enemypoint].position, spawnPoints [enemypoint].rotation);
	}
	
	
	/// <summary>
	/// Places a health pack at a random spawn point on each repeat; only the CancelInvoke in Spawn
	/// stops it.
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
		// Scales from the design size, e.g. a 1920x1200 screen gives ratios of 1.5 and 1.5, so the
		// label keeps its relative place and size.
		float ratioX = Screen.width / screenWidth;
		float ratioY = Screen.height / screenHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity,new Vector3(ratioX, ratioY, 1));
		GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt("points"),lbladd);
		}
	}
	
	
	
	
	void Update () {

			
		if(timer <= 147)
		{
			backgorundtext.SetActive (false);
			messsage.SetActive (false);
		}
		// Dividing by 80 maps 80 hit points to a slider value of 1.
		healthslider.value = FPSPlayer.instance.hitPoints/80;
		// Unity's == null is true for destroyed objects, so these checks follow kills; the zombie
		// flag is latched to 1 on the first frame both are gone.
		if(zom1 == null && zom2 == null && PlayerPrefs.GetInt("zombie") == 0)
		{
			PlayerPrefs.SetInt("zombie",1);

		}
		// Winning needs zom1, zom2, zom5 and zom9 destroyed and paper equal to 1. winpanel turns
		// on only a second later, so this block can repeat on several frames and queue several
		// WinPanel calls; WinPanel's activeSelf check keeps it to one showing.
		if(zom1 == null && zom2 == null && zom5 == null && zom9 == null && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
		{
			PlayerPrefs.SetInt("showpoints",1);
			Invoke("WinPanel",1f);
			gameControls.SetActive(false);
			gameplay.SetActive(false);
			// Saves a per-level completion key, e.g. level 3 sets levelComplete3 to 1.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("levelComplete1", 1);

			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("levelComplete2", 1);
			} 
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("levelComplete3", 1);

			} 
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("levelComplete4", 1);
				
			} 
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("levelComplete5", 1);
				
			} 
		}

		// A hide value of 1 re-enables zom9 and is cleared at once, so it acts as a one-shot
		// signal.
		if(PlayerPrefs.GetInt("hide") == 1)
		{
			zom9.SetActive(true);
			PlayerPrefs.SetInt("hide",0);
		}
			// After the frame where the timer drops to zero, it is negative, so this block
			// normally stops and Failedads is queued only once. A win hides gameplay and stops it too.
			if (timer >= 0 && gameplay.activeSelf)
			{
				
				timer -= Time.deltaTime;
				// F0 rounds to whole seconds, e.g. 149.6 shows as 150.
				text.text = timer.ToString("F0");
				
				if (timer <= 0)
				{
					Invoke("Failedads",0.75f);
				}
			}
		}


	/// <summary>
	/// Ends the run as lost; timeScale 0 makes deltaTime zero and halts scaled Invoke timers, so
	/// the countdown and spawners stop until restart sets it back.
	/// </summary>
	public void Failedads()
	{
		
				FPSPlayer.instance.gameControls.SetActive (false);
				FPSPlayer.instance.gameplay.SetActive (false);
				FPSPlayer.instance.losepanel.SetActive (true);
				Time.timeScale = 0;
				
				AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin ();
				AdsManager.Instance.HideBanner ();
				AdsManager.Instance.nativeaddLarge ();
				AdsManager.Instance.nativeaddsmall ();
			
	}
	
	public void home()
	{
		AdsManager.Instance.HideBanner ();
		PlayerPrefs.SetInt ("showpoints", 0);
		// Adds this run's points to the saved total before leaving, so totalpoints grows across
		// runs.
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
	 public void restart()
	{
		AdsManager.Instance.ShowSmartBannerAtTop ();
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		// timeScale is global and survives a scene load, so it is put back to 1 before the reload;
		// otherwise the reloaded level would start frozen after a loss or pause.
		Time.timeScale = 1;
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel (Application.loadedLevel);
		PlayerPrefs.SetInt ("showpoints", 0);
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
		// showpoints 1 hides the OnGUI label under the pause panel, and timeScale 0 holds the
		// countdown and spawners.
		PlayerPrefs.SetInt ("showpoints", 1);
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
		AdsManager.Instance.ShowUnityHeyzappapplovinStartappadmob ();
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.nativeaddsmall ();
		AdsManager.Instance.nativeaddLarge ();
	}

	public void WinPanel()
	{
		// Later calls queued by Update are ignored once the panel is active.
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
		// Freezes the game 1.5 seconds after the win panel appeared, once the win ads are
		// requested.
		Time.timeScale = 0;
	}
}
