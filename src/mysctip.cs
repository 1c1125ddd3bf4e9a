using UnityEngine;

/// <summary>
/// Hides the banner ad when its scene starts.
/// </summary>
public class mysctip : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
		AdsManager.Instance.HideBanner ();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
