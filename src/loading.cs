/*
 * Shows panel1, swaps to panel2 1.3 seconds before loadingtime, then calls
 * selectionLevel.instance.goestolevel; with the default 5 seconds, the swap comes at 3.7.
 */
using UnityEngine;

public class loading : MonoBehaviour {
	public GameObject panel1;
	public GameObject panel2;
	[SerializeField] private float loadingtime = 5.0f;
	// Use this for initialization
	void Start ()
    {
		Invoke ("panel",loadingtime-1.3f);
	Invoke ("Nextlevel",loadingtime);
	}

	void panel()
	{
		panel1.SetActive (false);
		panel2.SetActive(true);
	}
	void Nextlevel()
	{
		selectionLevel.instance.goestolevel ();
	}
}
