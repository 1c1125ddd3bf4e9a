using UnityEngine;

public class attackcollider1 : MonoBehaviour {
	public GameObject zom1;
	public GameObject zom2;
	public GameObject zom3;
	public GameObject zom4;

	void OnTriggerEnter(Collider other)
	{
		// Start sets the flag to 1, so only the first entry afterwards activates zom1.
		if (PlayerPrefs.GetInt ("zom") == 1) {
			zom1.SetActive (true);
			PlayerPrefs.SetInt ("zom",0);
		}
	}

	// Use this for initialization
	void Start ()
	{
                PlayerPrefs.SetInt("zom", 1);
        }
	
	// Update is called once per frame
	void Update () {
	
	}

}
