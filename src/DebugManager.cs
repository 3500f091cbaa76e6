/*
 * A singleton component that holds a debug-mode flag and two ad-related flags.
 */
using UnityEngine;

public class DebugManager : SingletonBehaviour<DebugManager> {
	public bool debug_mode;
	public bool adColony_debug;
	public bool adColonyAdsState;
}
