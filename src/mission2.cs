/*
 * Runs one play session of the second zombie mission for the level in selectionLevel.currentlvl,
 * using the same flow as mission1 but with its own win rule and save keys. Start resets the run
 * flags and places the player. For levels 1 to 4 it enables one zombie group; for level 5 it
 * starts the enemy and health-pack spawners. Update opens two doors once zom8 is destroyed and
 * re-enables zom8 or zom11 on the hide and hide2 signals. It declares a win when ten tracked
 * zombies are gone and paper is 2, and runs the 150-second countdown toward Failedads. Pause,
 * resume, restart and menu methods switch panels, ads and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission2 : MonoBehaviour {
	
	public GameObject zom1;
	public GameObject zom2;
	public GameObject zom3;
	public GameObject zom4;
	public GameObject zom5;
	public GameObject zom6;
	public GameObject zom7;
	public GameObject zom8;
	public GameObject zom9;
	public GameObject zom10;
	public GameObject zom11;
	public GameObject zom12;
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public float spawnTime = 3f;
	public GameObject player;
	public GameObject[] playerposition;
	
	/// <summary>
	/// Label rectangle in the 1280x800 design space that OnGUI scales to the real screen.
	/// </summary>
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public float screenWidth = 1280;
	public float screenHeight = 800;
	
	public GameObject enemy;
	public Transform[] spawnPoints;
	public float health_packspawnTime = 3f;
	public GameObject healthpack;
	public Slider healthslider;
	
	public GameObject paper;
	
	public GameObject door1;
	public GameObject door2;
	public Text zombienotice;
	public Text text;
	public GameObject messsage;
	public GameObject backgorundtext; 
	/// <summary>
	/// Guards WinPanel so CompleteAds is queued only once per run.
	/// </summary>
	public bool isads;
	/// <summary>
	/// Seconds left; only lowered while gameplay is active, and the intro texts hide once it
	/// reaches 147.
	/// </summary>
	public float timer = 150f;
	

	/// <summary>
	/// The per-run PlayerPrefs flags are reset here so that values from a previous run are not
	/// read. hide2 is not among them.
	/// </summary>
	void Start()
	{

		isads = true;
		backgorundtext.SetActive (true);
		messsage.SetActive (true);

		gameControls.SetActive (true);
		gameplay.SetActive (true);
		AdsManager.Instance.nativesmalldestroy ();
		AdsManager.Instance.nativeadddestroy ();
		AdsManager.Instance.ShowSmartBannerAtTop ();
		// Stops the device screen from sleeping during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt("zombie2",0);
		PlayerPrefs.SetInt("paper",0);
		PlayerPrefs.SetInt("hide",0);
		PlayerPrefs.SetInt ("points", 0);
	
		// Levels 1 to 4 enable zombies[currentlvl - 1]; the notice text names that level's kill
		// count.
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
			// Both spawners use scaled time, so they stop while Time.timeScale is 0.
			InvokeRepeating("Spawn", spawnTime,spawnTime);
			InvokeRepeating("Spawn1", health_packspawnTime,health_packspawnTime);
			paper.SetActive(false);
		}
		
		// currentlvl 1 to 5 maps to playerposition index 0 to 4, so the array needs five entries.
		player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
	}
	
	/// <summary>
	/// When the player is dead, this shows the lose panel and cancels both spawners, and places no
	/// more enemies.
	/// </summary>
	void Spawn()
	{
		if(FPSPlayer.instance.hitPoints <= 0)
		{

			AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin ();
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.nativeaddLarge ();
			AdsManager.Instance.nativeaddsmall ();
			FPSPlayer.instance.losepanel.SetActive(true);
			CancelInvoke();
			return;
		}

		
		
		// Random.Range with ints excludes its upper bound, e.g. 4 spawn points give an index of 0
		// to 3; an empty array leaves no valid index.
		int enemypoint = Random.Range (0, spawnPoints.Length);
		Instantiate (enemy, spawnPoints [enemypoint].position, spawnPoints [enemypoint].rotation);
	}
	/// <summary>
	/// Adds a health pack at a random spawn point on each repeat until Spawn's CancelInvoke stops
	/// it.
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
		// On a 1920x1200 screen both ratios are 1.5, so the design-space label is scaled up to
		// match.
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
		// 80 hit points give a slider value of 1.
		healthslider.value = FPSPlayer.instance.hitPoints/80;
		// Destroyed objects compare equal to null in Unity, so zom8's death opens both doors;
		// zombie2 latches to 1 so this runs only once.
		if(zom8 == null && PlayerPrefs.GetInt("zombie2") == 0)
		{
			door1.SetActive(false);
			door2.SetActive(false);
			PlayerPrefs.SetInt("zombie2",1);
		}

		// Winning needs ten zombies destroyed (zom6 and zom9 are not checked) and paper equal to
		// 2. Because winpanel appears a second later, this block can queue WinPanel on several
		// frames; WinPanel ignores the extra calls.
		if(zom1 == null && zom2 == null && zom3 == null && zom4 == null && zom5 == null && zom7 == null && zom8 == null && zom10 == null && zom11 == null && zom12 == null && PlayerPrefs.GetInt("paper") == 2 && !winpanel.activeSelf)
		{
			PlayerPrefs.SetInt("showpoints",1);		
			Invoke("WinPanel",1f);
			gameControls.SetActive(false);
			gameplay.SetActive(false);
			// Records the cleared level, e.g. level 2 sets mode2 to 1.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("mode1", 1);
				
			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("mode2", 1);
			} 
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("mode3", 1);
				
			} 
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("mode4", 1);
				
			} 
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("mode5", 1);
				
			} 
		}
		
		// hide and hide2 are one-shot signals: each re-enables its zombie and is cleared in the
		// same frame.
		if(PlayerPrefs.GetInt("hide") == 1)
		{
			zom8.SetActive(true);
			PlayerPrefs.SetInt("hide",0);
		}
		
		if(PlayerPrefs.GetInt("hide2") == 1)
		{
			zom11.SetActive(true);
			PlayerPrefs.SetInt("hide2",0);
		}
		// Once the timer goes negative, this block stops running, so the lose path is normally
		// queued only once. A win hides gameplay and stops it too.
		if (timer >= 0 && gameplay.activeSelf)
			{
				timer -= Time.deltaTime;
				// F0 shows whole seconds, e.g. 12.4 becomes 12.
				text.text = timer.ToString("F0");
				
				if (timer <= 0)
				{
					Invoke("Failedads",0.75f);
				}
			}
	}
	
	/// <summary>
	/// Marks the run lost; timeScale 0 zeroes deltaTime and stops scaled Invoke timers, freezing
	/// the countdown and spawners.
	/// </summary>
	public void Failedads()
	{
				FPSPlayer.instance.gameControls.SetActive (false);
				FPSPlayer.instance.gameplay.SetActive (false);
				FPSPlayer.instance.losepanel.SetActive (true);
				Time.timeScale = 0;
				AdsManager.Instance.HideBanner ();
				AdsManager.Instance.nativeaddLarge ();
				AdsManager.Instance.nativeaddsmall ();
				AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin ();	
	}

	public void home()
	{
		AdsManager.Instance.HideBanner ();
		PlayerPrefs.SetInt ("showpoints", 0);
		// Adds this run's points to the saved running total before the scene changes.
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
		// timeScale persists across scene loads, so it must return to 1 here or the reloaded level
		// would stay frozen.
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
		// Hiding the points label and setting timeScale 0 stop both the OnGUI counter and the
		// countdown while paused.
		PlayerPrefs.SetInt ("showpoints", 1);
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
		AdsManager.Instance.ShowUnityHeyzappapplovinStartappadmob ();

		AdsManager.Instance.nativeaddsmall ();
		AdsManager.Instance.nativeaddLarge ();
	}
	
	public void WinPanel()
	{
		// Once the panel is active, extra calls queued from Update do nothing.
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
