using UnityEngine;
using UnityEngine.UI;

public class Zoomhold : MonoBehaviour {

	public Slider sliderVAlues; 
	public GameObject SliderObject;
	public FPSPlayer fps;
	public float sliderCurrentValue;
	public float slidernextvale;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame

	void Update () 
	{
		// Runs only while zoomed. The slider value is written back into the current weapon's
		// zoomFOV every frame and kept in sliderCurrentValue.
		if(fps.zoomed) {
			WeaponBehavior weapon = fps.PlayerWeaponsComponent.weaponOrder [fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior> ();
			// The maximum follows zoomFOV only when the slider did not write it (the first zoom, or
			// another weapon), so moving the slider down does not lower its own maximum.
			if(weapon.zoomFOV != sliderCurrentValue)
				sliderVAlues.maxValue=weapon.zoomFOV;
			Debug.Log(sliderVAlues.maxValue);
			// The range is ten below zoomFOV, e.g. zoomFOV 30 gives 20 to 30.
			sliderVAlues.minValue=sliderVAlues.maxValue-10f;
			weapon.zoomFOV=sliderCurrentValue=sliderVAlues.value;

		}
	}
}
