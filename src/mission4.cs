/*
 * Runs one mission scene. Start resets the per-run PlayerPrefs keys, then uses
 * selectionLevel.currentlvl to pick the objective text, the zombie group and the player's start
 * point; on level 5 it instead starts timed spawning of enemies and health packs. Update hides the
 * intro text, drives the health bar and a 150-second countdown, opens later waves as tracked
 * zombies are destroyed, and declares a win once the last group is gone and "paper" is 1. Win,
 * loss and pause stop play by hiding gameplay and setting Time.timeScale to 0, and restart or
 * resumed set it back to 1. The "showpoints" key is shared with OnGUI, which draws the points only
 * while it is 0.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class mission4 : MonoBehaviour
{

    /// <summary>
    /// Update tests these against null; Unity makes a destroyed object compare equal to null, and
    /// that is how kills are detected.
    /// </summary>
    public GameObject zom1, zom2, zom3, zom4, zom5;
    public GameObject zom10w;
    public GameObject zom11;
    public GameObject zom16;
    public GameObject zom17;
    public GameObject wave2, wave3;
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
    public GameObject backgorundtext;

    public float screenWidth = 1280, screenHeight = 800;
    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    public float timer = 150f;
    public Text text;
    public GameObject messsage;
    /// <summary>
    /// Start sets this to true and WinPanel clears it, so CompleteAds is queued at most once per
    /// scene load.
    /// </summary>
    public bool isads;
    void Start()
    {
        isads = true;
        backgorundtext.SetActive(false);
        messsage.SetActive(false);
        gameControls.SetActive(true);
        gameplay.SetActive(true);

        AdsManager.Instance.nativesmalldestroy();
        AdsManager.Instance.nativeadddestroy();
    AdsManager.Instance.ShowSmartBannerAtTop();
          backgorundtext.SetActive(true);
         messsage.SetActive(true);
       
        // Keeps the screen on during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        paper.SetActive(true);


        // PlayerPrefs values persist between scenes, so these are cleared here; values from an
        // earlier run cannot then open waves or add to this run's points.
        PlayerPrefs.SetInt("showpoints", 0);

        gameControls.SetActive(true);
        gameplay.SetActive(true);

        PlayerPrefs.SetInt("zombie3", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);



        // Levels 1 to 4 each switch on one entry of zombies. Level 5 has no fixed group, and its
        // map is hidden.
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
            // Each spawner first fires after its interval and then repeats at it, e.g. with
            // spawnTime 3 at 3 s, 6 s and 9 s of scaled time.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }

        // currentlvl must lie between 1 and playerposition.Length; level 3 reads
        // playerposition[2], and a level of 0 would index -1 and throw.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
    }
    void Spawn()
    {
        // Death is only checked on each spawn tick, so the loss panel can appear up to spawnTime
        // seconds late. CancelInvoke stops the Spawn and Spawn1 repeats together.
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

        // The int overload of Random.Range excludes its maximum, so the index runs from 0 to
        // Length - 1.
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
            // Stretches the 1280x800 layout to the real screen, e.g. a 1920x1080 display gives rx
            // 1.5 and ry 1.35, so stringToEditA scales with it.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }

    void Update()
    {
        // The timer starts at 150, so the intro text goes about three seconds into play.
        if (timer <= 147)
        {
            backgorundtext.SetActive(false);
            messsage.SetActive(false);

        }
        // Shows hit points as a fraction of 80, e.g. 40 hit points gives 0.5.
        healthslider.value = FPSPlayer.instance.hitPoints / 80f;
        // Start resets "zombie3" to 0, and this block sets it to 1, so wave2 opens only once per
        // run.
        if (PlayerPrefs.GetInt("zombie3") == 0)
        {
            if (zom1 == null && zom2 == null && zom3 == null && zom4 == null && zom5 == null)
            {
                wave2.SetActive(true);

                PlayerPrefs.SetInt("zombie3", 1);
                Debug.Log("i am in the wave2");
            }
        }

        if (zom10w == null)
        {
            wave3.SetActive(true);
        }

        // winpanel stays inactive for the second before WinPanel runs. During that time this block
        // repeats every frame and queues several WinPanel calls, but WinPanel's own check lets
        // only the first one act.
        if (zom11 == null && zom16 == null && zom17 == null && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
        {
            PlayerPrefs.SetInt("showpoints", 1);

            Invoke("WinPanel", 1f);
            gameControls.SetActive(false);
            gameplay.SetActive(false);



            // The key joins the mission number to currentlvl, e.g. level 2 writes mission4lock2.
            if (selectionLevel.currentlvl == 1)
            {
                PlayerPrefs.SetInt("mission4lock1", 1);
            }
            if (selectionLevel.currentlvl == 2)
            {
                PlayerPrefs.SetInt("mission4lock2", 1);
            }
            if (selectionLevel.currentlvl == 3)
            {
                PlayerPrefs.SetInt("mission4lock3", 1);
            }
            if (selectionLevel.currentlvl == 4)
            {
                PlayerPrefs.SetInt("mission4lock4", 1);
            }
            if (selectionLevel.currentlvl == 5)
            {
                PlayerPrefs.SetInt("mission4lock5", 1);
            }

        }
        // The countdown stops once it drops below zero. ToString("F0") rounds, so 149.6 shows as
        // 150. A win hides gameplay and stops it too.
        if (timer >= 0f && gameplay.activeSelf)
        {
            timer = timer - Time.deltaTime;
            text.text = timer.ToString("F0");

            if (timer <= 0f)
            {
                // Invoke counts scaled time, so the loss screen follows 0.75 s later unless a
                // pause has frozen time first.
                Invoke("Failedads", 0.75f);
            }
        }
    }
    public void Failedads()
    {
        FPSPlayer.instance.gameControls.SetActive(false);
        FPSPlayer.instance.gameplay.SetActive(false);
        FPSPlayer.instance.losepanel.SetActive(true);
        // Freezes scaled time, and with it any pending Invoke, until restart or resumed sets it
        // back.
        Time.timeScale = 0;

        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
    }
    public void home()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        // Adds this run's points to the stored total before leaving. restart skips this, and Start
        // then clears "points".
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

        // Time.timeScale is global and outlives the scene load, so it must be reset here or the
        // reloaded level starts frozen.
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
        // A value of 1 hides the OnGUI points label while the pause panel is open.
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

        // Guards against the extra WinPanel calls that Update queues before the panel becomes
        // active.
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
        Time.timeScale = 0;
    }
}
