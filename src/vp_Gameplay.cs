using UnityEngine;

public class vp_Gameplay
{
	
	public static bool isMultiplayer = false;		// true if we are on a networked level (offline or online multiplayer)
	protected static bool m_IsMaster = true;		// in a network match, this would be authoritative: is the local player the server (or single player)?

	/// <summary>
	/// When not multiplayer, reads always return true and writes are ignored, leaving m_IsMaster
	/// unchanged.
	/// </summary>
	public static bool isMaster
	{
		get
		{
			if(!vp_Gameplay.isMultiplayer)
				return true;

			return vp_Gameplay.m_IsMaster;
		}
		set
		{
			if(!vp_Gameplay.isMultiplayer)
				return;	

			vp_Gameplay.m_IsMaster = value;
		}
	}
}
