/*
 * Drives a level-select screen with six mode panels. Start shows the mode selection page and hides
 * each lock object whose PlayerPrefs key is 1. mode1 to mode6 each open one panel together with
 * its unlock button, and the back methods return to the selection page. A levelpannel call stores
 * the chosen level in the static currentlvl, shows ads and the loading object, and sets levelno;
 * six seconds later goestolevel loads the scene for that levelno.
 */
using UnityEngine;

public class selectionLevel : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it is null until this component's Start has run.
	/// </summary>
	public static selectionLevel instance;
	
	/// <summary>
	/// Element i is hidden when "levelComplete" followed by i+1 is 1; Start indexes elements 0 to
	/// 4, so each lock array needs at least five.
	/// </summary>
	public GameObject[] mode1locks;	
	/// <summary>
	/// Unlike mode1locks, these are keyed "mode1" to "mode5".
	/// </summary>
	public GameObject[] mode2locks;	
	public GameObject[] mode3locks;	
	public GameObject[] mode4locks;
	public GameObject[] mode5locks;
	public GameObject[] mode6locks;
	
	/// <summary>
	/// Static, so the chosen level number outlives this scene and can be read after goestolevel
	/// loads the next one.
	/// </summary>
	public static int currentlvl;
	public static int currentlvl2;
	
	/// <summary>
	/// Six panels; modeN shows modes[N-1].
	/// </summary>
	public GameObject[] modes;
	
	/// <summary>
	/// Element 0 belongs to the mode selection page and element 1 to an open mode panel.
	/// </summary>
	public GameObject[] backbutton;
	
	
	public GameObject modeslection;
	
	public GameObject loading;
	
	/// <summary>
	/// Chooses the scene in goestolevel; levelpannelN sets it to N.
	/// </summary>
	public int levelno;
	
	/// <summary>
	/// Six buttons, one per mode; Start and backmode hide them all, and modeN shows only element
	/// N-1.
	/// </summary>
	public GameObject[] modeunlockbutton;
	
	// Use this for initialization
	void  Start (){
		
		instance = this;
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);
		
		
		loading.SetActive(false);
		
		backbutton[0].SetActive(true);	
		backbutton[1].SetActive(false);	
		
		
		modeslection.SetActive(true);
		// Invoke runs on scaled time, so the six-second delay before goestolevel would never
		// elapse if a previous scene had left the scale at 0.
		Time.timeScale = 1;
		
		
		
		// An absent key reads as 0, so levels never completed keep their lock visible.
		if(PlayerPrefs.GetInt ("levelComplete1")==1 )
		{
			mode1locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("levelComplete2")==1)
		{
			mode1locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("levelComplete3")==1)
		{
			mode1locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("levelComplete4")==1)
		{
			mode1locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("levelComplete5")==1)
		{
			mode1locks[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mode1")==1 )
		{
			mode2locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mode2")==1)
		{
			mode2locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mode3")==1)
		{
			mode2locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mode4")==1)
		{
			mode2locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mode5")==1)
		{
			mode2locks[4].SetActive(false);
		}
		
		/////////////Mission 3/////////////
		
		if(PlayerPrefs.GetInt ("mission3lock1")==1 )
		{
			// Modes 3 to 6 follow one pattern: key "missionMlockK" equal to 1 hides element K-1 of
			// modeMlocks.
			mode3locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission3lock2")==1)
		{
			mode3locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission3lock3")==1)
		{
			mode3locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission3lock4")==1)
		{
			mode3locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission3lock5")==1)
		{
			mode3locks[4].SetActive(false);
		}
		
		/////////////Mission 4/////////////
		
		if(PlayerPrefs.GetInt ("mission4lock1")==1 )
		{
			mode4locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission4lock2")==1)
		{
			mode4locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission4lock3")==1)
		{
			mode4locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission4lock4")==1)
		{
			mode4locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission4lock5")==1)
		{
			mode4locks[4].SetActive(false);
		}
		
		/////////////Mission 5/////////////
		
		if(PlayerPrefs.GetInt ("mission5lock1")==1 )
		{
			mode5locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission5lock2")==1)
		{
			mode5locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission5lock3")==1)
		{
			mode5locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission5lock4")==1)
		{
			mode5locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission5lock5")==1)
		{
			mode5locks[4].SetActive(false);
		}
		
		/////////////Mission 6/////////////
		
		if(PlayerPrefs.GetInt ("mission6lock1")==1 )
		{
			mode6locks[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission6lock2")==1)
		{
			mode6locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission6lock3")==1)
		{
			mode6locks[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission6lock4")==1)
		{
			mode6locks[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("mission6lock5")==1)
		{
			mode6locks[4].SetActive(false);
		}
		
	}
	
	public void back()
	{
		// Requests the small native ad before leaving for the main menu.
		AdsManager.Instance.nativeaddsmall ();
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Returns from any open mode panel: hides all six panels and unlock buttons, and restores the
	/// selection page and its back button.
	/// </summary>
	public void backmode()
	{
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);	
		
		print ("back press on levelselection");
		modes[0].SetActive(false);
		modes[1].SetActive(false);
		modes[2].SetActive(false);
		modes[3].SetActive(false);
		modes[4].SetActive(false);
		modes[5].SetActive(false);
		
		
		backbutton[0].SetActive(true);	
		backbutton[1].SetActive(false);
		
		modeslection.SetActive(true);
		
		AdsManager.Instance.ShowAppLovinStartapp ();
		
		
	}
	
	/// <summary>
	/// Hides only modes[1], the panel mode2 opens, and leaves the back buttons and unlock buttons
	/// as they are; backmode2 to backmode5 do the same for modes[2] to modes[5].
	/// </summary>
	public void backmode1()
	{
		AdsManager.Instance.ShowAppLovinStartapp ();
		modes[1].SetActive(false);
		
		modeslection.SetActive(true);
	}
	
	public void backmode2()
	{
		AdsManager.Instance.ShowAppLovinStartapp ();
		modes[2].SetActive(false);
		
		modeslection.SetActive(true);
	}
	
	public void backmode3()
	{
		AdsManager.Instance.ShowAppLovinStartapp ();
		modes[3].SetActive(false);
		
		modeslection.SetActive(true);
	}
	
	public void backmode4()
	{
		AdsManager.Instance.ShowAppLovinStartapp ();
		modes[4].SetActive(false);
		
		modeslection.SetActive(true);
	}
	
	public void backmode5()
	{
		AdsManager.Instance.ShowAppLovinStartapp ();
		modes[5].SetActive(false);
		
		modeslection.SetActive(true);
	}
	
	// Update is called once per frame
	void  Update (){
	
	}



	/// <summary>
	/// Sets every unlock button explicitly, so exactly one, matching this mode, stays active
	/// whatever was open before.
	/// </summary>
	public void mode1(){
		modeunlockbutton[0].SetActive(true);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);	
		
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[0].SetActive(true);
		
		
	}
	
	public void mode2(){
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(true);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);	
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[1].SetActive(true);
		
		
	}
	
	public void mode3(){
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(true);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);	
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[2].SetActive(true);
		
		
	}
	public void mode4(){
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(true);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(false);	
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[3].SetActive(true);
		
		
	}
	public void mode5(){
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(true);	
		modeunlockbutton[5].SetActive(false);	
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[4].SetActive(true);
		
		
	}
	public void mode6(){
		
		modeunlockbutton[0].SetActive(false);	
		modeunlockbutton[1].SetActive(false);	
		modeunlockbutton[2].SetActive(false);	
		modeunlockbutton[3].SetActive(false);	
		modeunlockbutton[4].SetActive(false);	
		modeunlockbutton[5].SetActive(true);	
		backbutton[0].SetActive(false);	
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		
		modes[5].SetActive(true);
		
		
	}
	
	/// <summary>
	/// levels comes from the calling button and is stored before the ads are requested. Invoke
	/// finds goestolevel by its name, so renaming that method breaks the delayed load without a
	/// compile error.
	/// </summary>
	public void levelpannel(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		
		levelno =1;
    		loading.SetActive(true);
		// Six seconds of scaled time; the loading object stays up during the wait.
		Invoke("goestolevel", 6);
		
	}
	
	
	/// <summary>
	/// Same as levelpannel except that levelno becomes 2; levelpannel3 to levelpannel6 set 3 to 6
	/// in the same way.
	/// </summary>
	public void levelpannel2(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		
		levelno =2;
    		loading.SetActive(true);
		Invoke("goestolevel", 6);
		
	}
	
	
	public void levelpannel3(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		
		
		levelno =3;
    		loading.SetActive(true);
		Invoke("goestolevel", 6);
		
	}
	
	
	public void levelpannel4(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		
		
		levelno =4;
    		loading.SetActive(true);
		Invoke("goestolevel", 6);
		
	}
	
	
	public void levelpannel5(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		loading.SetActive(true);
		levelno =5;
		Invoke("goestolevel", 6);
		
	}
	
	
	public void levelpannel6(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.nativeaddsmall ();
		loading.SetActive(true);
		levelno =6;
		Invoke("goestolevel", 6);
		
	}
	
	
	/// <summary>
	/// Maps levelno to a scene name, so levelno 4 loads "Level4"; any value outside 1 to 6 loads
	/// nothing.
	/// </summary>
	public void goestolevel()
	{
		
		if(levelno == 1)
		{
			Application.LoadLevel ("Level1");
			
		}
		else if(levelno == 2)
		{
			
			Application.LoadLevel ("Level2");
			
		}
		else if(levelno == 3)
		{
			Application.LoadLevel ("Level3");
			
		}
		else if(levelno == 4)
		{
			Application.LoadLevel ("Level4");
			
			
		}
		else if(levelno == 5)
		{
			
			Application.LoadLevel ("Level5");
			
		}
		
		else if(levelno == 6)
		{
			
			Application.LoadLevel ("Level6");
			
		}
		// Runs whichever branch was taken, including when no scene was loaded.
		AdsManager.Instance.nativeadddestroy ();
		
	}
	
	
	public void unlockalllevel1(){
		
		// Only unlockalllevel1 writes a key; the other five have empty bodies.
		PlayerPrefs.SetInt ("modeno1", 1);
		
	}
	
	public void unlockalllevel2(){
		
	}
	
	public void unlockalllevel3(){
		
	}
	
	
	public void unlockalllevel4(){
		
	}
	
	public void unlockalllevel5(){
		
	}
	
	public void unlockalllevel6(){
		
	}
}
