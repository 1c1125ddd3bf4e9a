/*
 * Runs one mission scene, seeded from selectionLevel.currentlvl. Start clears the per-run
 * PlayerPrefs keys, shows one zombie group and the map for levels 1 to 4, or starts repeating
 * enemy and health pack spawns for level 5, and moves the player to that level's start point.
 * Every frame Update hides the intro text after three seconds, scales the health bar, counts down
 * from 150 and checks for a win: seven tracked zombies destroyed and "paper" equal to 1. The win
 * sets mission6lockN and shows the win panel, the timeout shows the loss panel, and pause, win and
 * loss all set Time.timeScale to 0 until restart or resumed sets it back to 1.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class mission6 : MonoBehaviour {
	/// <summary>
	/// Update treats each of these as killed once it compares equal to null, which Unity reports
	/// for destroyed objects.
	/// </summary>
	public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;

    public GameObject paper4;
    public Text zombienotice;
	public GameObject winpanel, pausebutton, pausepanel, paper;
    public GameObject gameplay, gameControls;
    public Rect stringToEditA ;
		public	GUIStyle lbladd;
    public GameObject[] zombies;
    public GameObject[] playerposition;
    public GameObject player;
    public Transform[] spawnPoints;

    public GameObject enemy;
    public GameObject healthpack;
    public Slider healthslider;
    public GameObject wave1, wave2, wave3;
    public float screenWidth = 1280, screenHeight = 800;
    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    public float timer = 150f;
    public Text text;
    public GameObject messsage;
    public GameObject backgorundtext;
	/// <summary>
	/// Reset to true in Start and cleared by WinPanel, so CompleteAds can be queued only once per
	/// scene load.
	/// </summary>
	public bool isads;
    void Start () {
        isads = true;
        backgorundtext.SetActive(false);
        messsage.SetActive(false);
        gameControls.SetActive(true);
        gameplay.SetActive(true);

        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();
        AdsManager.Instance.ShowSmartBannerAtTop();

        // The screen stays on while playing.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        paper.SetActive(true);


        // 0 lets OnGUI draw the points label; win and pause set it to 1.
        PlayerPrefs.SetInt("showpoints", 0);

        gameControls.SetActive(true);
        gameplay.SetActive(true);

        // Stored PlayerPrefs keys survive scene changes, so they are zeroed each time the scene
        // starts.
        PlayerPrefs.SetInt("zombie3", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);



        // Levels 1 to 4 map to zombies[0] through zombies[3]; level 5 leaves all of them off.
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
            // First call after spawnTime seconds, then every spawnTime seconds, e.g. 3 s, 6 s, 9 s
            // with the default of 3.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }

        // Indexes playerposition with currentlvl - 1, so the array needs at least currentlvl
        // entries or this throws.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
    }
    /// <summary>
    /// After the player dies, CancelInvoke stops both spawners on this component, and this call
    /// spawns no more enemies.
    /// </summary>
    void Spawn()
    {
        // A death is only seen on a spawn tick, up to spawnTime seconds after it happens.
        if (FPSPlayer.instance.hitPoints <= 0)
        {
            FPSPlayer.instance.losepanel.SetActive(true);
            CancelInvoke();

            AdsManager.Instance.HideBanner();
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.nativeaddsmall();
            AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
            return;
        }

        // Random.Range(int, int) excludes the upper bound, so Length - 1 is the largest possible
        // index.
        int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(enemy, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
    }

    void Spawn1()
    {

        int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(healthpack, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
    }

    void OnGUI()
    {
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // Maps the 1280x800 reference size onto the screen, e.g. 640x400 gives 0.5 on both
            // axes and halves the label.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }
    void Update()
    {
        // Counting down from 150, the timer reaches 147 about three seconds in.
        if (timer <= 147)
        {
            backgorundtext.SetActive(false);
            messsage.SetActive(false);

        }
        // The slider gets hit points over 80, e.g. 20 hit points shows 0.25.
        healthslider.value = FPSPlayer.instance.hitPoints / 80f;




        // winpanel stays inactive until the delayed WinPanel call runs, so this block fires on
        // each frame of that second; WinPanel checks activeSelf so only one call acts.
        if (zom11 == null && zom12 == null && zom13 == null && zom14 == null && zom15 == null && zom16 == null && zom17 == null && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
        {
            PlayerPrefs.SetInt("showpoints", 1);

            Invoke("WinPanel", 1f);
            gameControls.SetActive(false);
            gameplay.SetActive(false);


            // The unlocked key joins the mission to the level, e.g. level 5 writes mission6lock5.
            if (selectionLevel.currentlvl == 1)
            {
                PlayerPrefs.SetInt("mission6lock1", 1);
            }
            if (selectionLevel.currentlvl == 2)
            {
                PlayerPrefs.SetInt("mission6lock2", 1);
            }
            if (selectionLevel.currentlvl == 3)
            {
                PlayerPrefs.SetInt("mission6lock3", 1);
            }
            if (selectionLevel.currentlvl == 4)
            {
                PlayerPrefs.SetInt("mission6lock4", 1);
            }
            if (selectionLevel.currentlvl == 5)
            {
                PlayerPrefs.SetInt("mission6lock5", 1);
            }

        }
        // Updates only while the timer is at or above zero and no win has hidden gameplay. The F0
        // format rounds to whole seconds.
        if (timer >= 0f && gameplay.activeSelf)
        {
            timer = timer - Time.deltaTime;
            text.text = timer.ToString("F0");

            if (timer <= 0f)
            {
                // Runs 0.75 s later in scaled time, so a pause started before then delays it.
                Invoke("Failedads", 0.75f);
            }
        }
    }
    public void Failedads()
    {


        FPSPlayer.instance.gameControls.SetActive(false);
        FPSPlayer.instance.gameplay.SetActive(false);
        FPSPlayer.instance.losepanel.SetActive(true);

        // Holds all scaled-time updates and pending invokes until restart or resumed.
        Time.timeScale = 0;

        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
    }
    public void home()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        // Banks this run's points into "totalpoints" before the scene changes.
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));

        Application.LoadLevel("splash");
    }

    public void nextt()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));

        Application.LoadLevel("mymainmenu");
        AdsManager.Instance.HideBanner();

        AdsManager.Instance.nativesmalldestroy();
    }
    public void restart()
    {
        AdsManager.Instance.ShowSmartBannerAtTop();
        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();

        // Time.timeScale is not reset by loading a scene, so the 0 left by win, loss or pause is
        // cleared here first.
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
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
        // Hides the OnGUI points label for as long as the game is paused.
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

        // Filters out the repeat WinPanel calls queued by Update before the panel shows.
        if (!winpanel.activeSelf)
        {
            winpanel.SetActive(true);
            if (isads)
            {
                isads = false;
                Invoke("CompleteAds", 1.5f);
            }
        }


    }
    public void CompleteAds()
    {
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.ShowUnityAdmobStartApppplovin();
        // Freezes the game behind the win panel after its ads; restart and resumed set the time
        // scale back to 1.
        Time.timeScale = 0;
    }
}
