using UnityEngine;

/// <summary>
/// Same as paper, but sets the "hide2" flag instead of "hide".
/// </summary>
public class paper1: MonoBehaviour {
	
	
	public GameObject paperr;
	
	void OnTriggerEnter(Collider other) {
		
		// Increments the shared paper count that drives waves in mission7.
		PlayerPrefs.SetInt("paper", PlayerPrefs.GetInt("paper")+1);
		
			paperr.SetActive(false);	
		PlayerPrefs.SetInt("hide2",1);
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
