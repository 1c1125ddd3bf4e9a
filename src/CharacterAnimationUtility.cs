/*
 * Declares a character state enum, void and value-returning callback delegates taking up to three
 * arguments, a listener-requirement mode enum, and target event options.
 */
using UnityEngine;

public enum CharacterState
 {
	Normal, 
	
	Jumping, 
	
	Falling, 
	
	Landing, 
	
	Dying
}

public delegate void JumpDelegate
();

public delegate void vp_GlobalCallback();


public delegate R vp_GlobalCallbackReturn
<R>();


public delegate R vp_GlobalCallbackReturn
<T, R>
(T arg1);


public delegate R vp_GlobalCallbackReturn
<T, U, R>
(T arg1, U arg2);


public delegate R vp_GlobalCallbackReturn
<T, U, V, R>
(T arg1, U arg2, V arg3);


public delegate void 
vp_GlobalCallback
<T>(T arg1);


public delegate void 
vp_GlobalCallback
<T, U>(T arg1, U arg2);


public delegate void 
vp_GlobalCallback
<T, U, V>(T arg1, U arg2, V arg3);


public enum vp_GlobalEventMode
{DONT_REQUIRE_LISTENER, REQUIRE_LISTENER}


/// <summary>
/// Option values are distinct powers of two, so they can be combined as bit flags.
/// </summary>
public enum vp_TargetEventOptions
{

	
	DontRequireReceiver = 1, 
	
	RequireReceiver = 2, 
	
	IncludeInactive = 4
}
