// Small replacement for the first-person-shooter asset's weapons component: the player's guns in
// order and the one in hand.
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
	public int currentWeapon;
}
