// Small replacement for the first-person-shooter asset's player: only the members that the game's
// scripts use, written from those callers.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public static FPSPlayer instance;
	/// <summary>Starts full: the missions' health bars read 80 as full.</summary>
	public float hitPoints = 80f;
	public GameObject losepanel;
	public GameObject gameControls;
	public GameObject gameplay;
	public bool zoomed;
	public PlayerWeapons PlayerWeaponsComponent;

	void Awake()
	{
		instance = this;
	}
}
