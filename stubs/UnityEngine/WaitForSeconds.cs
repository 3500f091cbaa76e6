// Stand-in for the Unity engine: WaitForSeconds, a coroutine's wait in scaled time.
namespace UnityEngine;

public class WaitForSeconds {

	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}
