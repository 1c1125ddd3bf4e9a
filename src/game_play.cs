/*
 * Keeps the list of unlocked guns and cycles which one is shown. Start marks Gun0 and Gun1 as
 * unlocked in PlayerPrefs and activates only weapon_[0]. Every frame GunAddFunc appends each
 * weapon_ entry whose "GunN" key is 1, and pressing J calls Gun_switch to advance the active gun.
 * While the static headshots flag is true, headtext stays shown until headdisapper hides it.
 */
using UnityEngine;
using System.Collections.Generic;
public class game_play : MonoBehaviour {
	public List<GameObject> weapon;
	public GameObject[] weapon_;
	private int i;
	public float timerss;
	public static bool headshots;
	public GameObject headtext;

	// Use this for initialization
	void Start () 
	{
		headtext.SetActive (false);
		headshots = false;
		timerss = 0;
		PlayerPrefs.SetInt ("Gun0", 1);
		PlayerPrefs.SetInt ("Gun1",1);
		for(int i=0;i<weapon_.Length;i++)
		{
			if (i == 0) {
				weapon_ [i].SetActive (true);
			} else {
				weapon_ [i].SetActive (false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (headshots == true) {
			headtext.SetActive (true);
			// While headshots stays true, this is scheduled again every frame until headdisapper
			// clears it and the calls still queued.
			Invoke ("headdisapper",1.9f);
		}
		timerss += Time.deltaTime;
		GunAddFunc ();
		if(Input.GetKeyDown(KeyCode.J))
		{
			Gun_switch ();
		}
	}

	public void Gun_switch()
	{
		// Finds the first active gun, activates the next one and deactivates it; from the last
		// entry it wraps to index 0, so with three guns and index 2 active, index 0 becomes
		// active. With one gun, or none active, nothing changes.
		for(int i=0;i<weapon.Count;i++)
		{
			if (weapon.Count > 1) 
			{
				if (weapon [i].activeSelf == true&&i<=weapon.Count-2) 
				{
					weapon [i + 1].SetActive (true);
					weapon [i].SetActive (false);
					break;
				} 
				else if (weapon [i].activeSelf == true&&i==weapon.Count-1) 
				{
					weapon [0].SetActive (true);
					weapon [i].SetActive (false);
					break;
				}
			}
		}
	}
	public void GunAddFunc()
	{
		// Contains keeps each gun in the list once, so guns keep the order they were first seen
		// unlocked. A "GunN" key of 1 requires weapon_ to have index N.
		if (PlayerPrefs.GetInt ("Gun0", 0) == 1) 
		{
			if (weapon.Contains (weapon_[0]) == false) {
				weapon.Add (weapon_[0]);
			}
		}
		if (PlayerPrefs.GetInt ("Gun1", 0) == 1) 
		{
			if (weapon.Contains (weapon_[1]) == false) {
				weapon.Add (weapon_[1]);
			}
		}
		if (PlayerPrefs.GetInt ("Gun2", 0) == 1) 
		{
			if (weapon.Contains (weapon_[2]) == false) {
				weapon.Add (weapon_[2]);
			}
		}
		if (PlayerPrefs.GetInt ("Gun3", 0) == 1) 
		{
			if (weapon.Contains (weapon_[3]) == false) {
				weapon.Add (weapon_[3]);
			}
		}
		if (PlayerPrefs.GetInt ("Gun4", 0) == 1) 
		{
			if (weapon.Contains (weapon_[4]) == false) {
				weapon.Add (weapon_[4]);
			}
		}
		if (PlayerPrefs.GetInt ("Gun5", 0) == 1) 
		{
			if (weapon.Contains (weapon_[5]) == false) {
				weapon.Add (weapon_[5]);
			}
		}
	}

    public void headdisapper()
    {
		headshots = false;
		headtext.SetActive (false);
		CancelInvoke ("headdisapper");
	}
}
