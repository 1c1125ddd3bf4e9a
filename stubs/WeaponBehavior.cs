// Small replacement for the first-person-shooter asset's WeaponBehavior: a gun's field of view
// while zoomed.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public float zoomFOV = 30f;
}
