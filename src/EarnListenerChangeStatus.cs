/*
 * Turns the outcome of a rewarded video into one of two panel states. On success it triggers the
 * back button, and for NITRO or SHIELD panels it also resumes gameplay. On failure it hides the
 * watch-video object and shows the failure object.
 */
using UnityEngine;

public class EarnListenerChangeStatus : MonoBehaviour {

	public EarnListenerChangeStatus_type type;
	public BackButton back;
	public GameObject watchVideo;
	public GameObject failure;
	
	/// <summary>
	/// When DebugManager.adColony_debug is set, adColonyAdsState picks the outcome and the early
	/// return ignores the success argument.
	/// </summary>
	public void Watched(bool success ) {
		if ( SingletonBehaviour<DebugManager>.instance.adColony_debug ) {
			if (  SingletonBehaviour<DebugManager>.instance.adColonyAdsState ) {
				Succes();
			} else {
				Failure();
			}
			return;
		}

		if ( !success ) {
			Failure();
		}else {
			Succes();
		}

	}

	void VideoNotAvailabe() {

		if ( SingletonBehaviour<DebugManager>.instance.adColony_debug ) {
			if (  SingletonBehaviour<DebugManager>.instance.adColonyAdsState ) {
				Watched(true);
			} else {
				Failure();
			}
			return;
		}

		Failure();
		
	}



	public void Failure() {
		failure.SetActive(true);
		watchVideo.SetActive(false);
	}

	public void Succes() {
		back.OnTouch();
		if ( type == EarnListenerChangeStatus_type.NITRO
			|| type == EarnListenerChangeStatus_type.SHIELD
		) {
			SingletonBehaviour<GuiManager>.instance.ContinueGameplay();
		
		}
	}

	/// <summary>
	/// Resets the panel to its offer state, and Start calls it so the panel always opens this way.
	/// </summary>
	public void PreparePanel() {
		this.watchVideo.SetActive(true);
		this.failure.SetActive(false);

	}

	void Start () {
		PreparePanel();
	}
	
}
