/*
 * Holds one static callback that takes an int and is null until assigned.
 */
using UnityEngine;

public static class _Menu_LeveL_EventDispatcher {

	public static System.Action<int> UpdateHandler;
}
