using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts a collected paper on any trigger entry and hides it.
/// </summary>
public class paper: MonoBehaviour {

	
	public GameObject paperr;
	
	void OnTriggerEnter(Collider other) {
		
		
		
		// Read-modify-write on the shared "paper" key that mission7 watches.
		PlayerPrefs.SetInt("paper", PlayerPrefs.GetInt("paper")+1);
		
			paperr.SetActive(false);
					
			PlayerPrefs.SetInt("hide",1);
		
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
