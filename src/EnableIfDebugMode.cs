/*
 * Destroys its own GameObject at Start unless DebugManager reports debug_mode.
 */
using UnityEngine;

public class EnableIfDebugMode : MonoBehaviour {

	void Start () {
		if ( !SingletonBehaviour<DebugManager>.instance.debug_mode ) {
			Destroy( gameObject );
		}
	}
	
}
