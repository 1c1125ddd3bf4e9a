/*
 * Runs the main menu's weapon store. storedd opens it on the sniper page, next1 to next3 step
 * forward through shotgun, ak47, m4 and sniper, back2 to back4 step back, and mainback1 to
 * mainback4 close it from the matching page. Each buy method spends "totalpoints" and sets the
 * weapon key to 1 when the balance covers the price. The select methods set GunN keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class storescreen : MonoBehaviour
 {
	
	
	
	
	public GameObject weapomselection;
	
	public GameObject quitmenu;
	
	public GameObject main;
	
	public GameObject storescreened;
	
	
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject m4;
	public GameObject sniper;
	
	
	
	
	public GameObject buyyshotgun;
	public GameObject buyak477;
	public GameObject buym44;
	public GameObject buysniperr;
	
	public Text totalScore;
	
	public bool justone;
	// Use this for initialization
	void Start () 
	{
		
		justone = true;
		
		weapomselection.SetActive(false);
		quitmenu.SetActive(false);
		main.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetInt's second argument is used only when "totalpoints" is missing; then the inner
		// total also reads 0, so with 300 points the label shows ": 300".
		totalScore.text= ": " + PlayerPrefs.GetInt ("totalpoints",PlayerPrefs.GetInt("totalpoints")+ PlayerPrefs.GetInt("points")).ToString();
		
		
		
	
	}

	public void  storedd (){
		
		weapomselection.SetActive(true);
		quitmenu.SetActive(false);
		main.SetActive(false);
		
		// The sniper page is the one left visible, so opening the store starts at the last weapon.
		sniper.SetActive(true);
		m4.SetActive(false);
		ak47.SetActive(false);
		storescreened.SetActive(true);
		shotgun.SetActive(false);
		
		
		// The sniper's key is 1 once it is bought, so the page it opens on hides its buy button.
		if(PlayerPrefs.GetInt("sniper")==1)
		{
			
			buysniperr.SetActive(false);
			
		}
		
		AdsManager.Instance.nativeadddestroy ();
		
	}
	
	/// <summary>
	/// Each forward or backward step hides the current page, shows the neighbour, and hides the
	/// neighbour's buy button if that weapon's key is already 1.
	/// </summary>
	public void next1()
	{
		shotgun.SetActive(false);
		ak47.SetActive(true);
		
		if(PlayerPrefs.GetInt("ak47")==1)
		{	
			buyak477.SetActive(false);
		}
		
	}
	
	public void next2()
	{
		ak47.SetActive(false);
		m4.SetActive(true);
		
		
		if(PlayerPrefs.GetInt("m4")==1)
		{
			
			buym44.SetActive(false);
		}
		
	}
	
	
	public void next3()
	{
		m4.SetActive(false);
		sniper.SetActive(true);
		
		if(PlayerPrefs.GetInt("sniper")==1)
		{
			
			buysniperr.SetActive(false);
		}
		
	}
	
	public void back2()
	{
		shotgun.SetActive(true);
		
		if(PlayerPrefs.GetInt("shotgun")==1)
		{
			
			buyyshotgun.SetActive(false);
		}	
		ak47.SetActive(false);
	}
	
	
	public void back3()
	{
		ak47.SetActive(true);
		
		if(PlayerPrefs.GetInt("ak47")==1)
		{	
			buyak477.SetActive(false);
		}
		m4.SetActive(false);
		
	}
	
	public void back4()
	{
		m4.SetActive(true);
		
		
		if(PlayerPrefs.GetInt("m4")==1)
		{
			
			buym44.SetActive(false);
		}
		sniper.SetActive(false);
		
	}
	
	
	public void mainback1()
	{
		// Each mainback variant hides the page it is called from along with the store panels.
		AdsManager.Instance.nativeaddLarge ();
		shotgun.SetActive(false);
		storescreened.SetActive(false);
		weapomselection.SetActive(false);
		quitmenu.SetActive(false);
		main.SetActive(true);
		
	}
	
	public void mainback2()
	{
		AdsManager.Instance.nativeaddLarge ();
		ak47.SetActive(false);
		storescreened.SetActive(false);
		weapomselection.SetActive(false);
		quitmenu.SetActive(false);
		main.SetActive(true);
	}
	
	public void mainback3()
	{
		AdsManager.Instance.nativeaddLarge ();
		m4.SetActive(false);
		storescreened.SetActive(false);
		weapomselection.SetActive(false);
		quitmenu.SetActive(false);
		main.SetActive(true);
	}
	
	public void mainback4()
	{
		AdsManager.Instance.nativeaddLarge ();
		weapomselection.SetActive(false);
		quitmenu.SetActive(false);
		main.SetActive(true);
		
		sniper.SetActive(false);
		
		storescreened.SetActive(false);
		
	}
	
	/// <summary>
	/// Prices are 4500 for the shotgun, 3500 for the ak47, 2500 for the m4 and 1500 for the sniper;
	/// with 5000 points, buying the shotgun leaves 500, and with less than the price nothing
	/// changes.
	/// </summary>
	public void buyshotgun ()
	{
		
		if(PlayerPrefs.GetInt("totalpoints")>=4500)
		{	
			buyyshotgun.SetActive(false);
			
			PlayerPrefs.SetInt ("shotgun", 1);
			
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt("totalpoints")-4500);
		
		
		}
	}
	public void buyak47 ()
	{
		if(PlayerPrefs.GetInt("totalpoints")>=3500)
		{	
			buyak477.SetActive(false);
			
			PlayerPrefs.SetInt ("ak47", 1);

			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt("totalpoints")-3500);
		}
	}
	public void buym4 ()
	{
		
		if(PlayerPrefs.GetInt("totalpoints")>=2500)
		{	
			buym44.SetActive(false);
			
			PlayerPrefs.SetInt ("m4",1);

			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt("totalpoints")-2500);
		}
	}
	public void buysniper ()
	{
		
		if(PlayerPrefs.GetInt("totalpoints")>=1500)
		{	
			buysniperr.SetActive(false);
			PlayerPrefs.SetInt ("sniper", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt("totalpoints")-1500);
		}
	}



   /// <summary>
   /// Each select method sets its Gun key to 1, and none of them clears the others.
   /// </summary>
   public void selectshotgun ()
	{
		PlayerPrefs.SetInt("Gun2",1);
	}

	public void selectak47 ()
	{
		PlayerPrefs.SetInt("Gun3",1);
	}
	
	public void selectm4 ()
	{
		PlayerPrefs.SetInt("Gun4",1);
	}
	
	public void selectsniper ()
	{
		PlayerPrefs.SetInt("Gun5",1);
	}	
}
