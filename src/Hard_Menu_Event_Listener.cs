/*
 * Subscribes to UpdateHandler in Start and calls OnUpdate once at once. It reruns OnUpdate for
 * events carrying this id, and OnDestroy unsubscribes.
 */
using UnityEngine;

public class Hard_Menu_Event_Listener : MonoBehaviour {
	
	public int id;
	// Use this for initialization
	void Start () {
		_Menu_LeveL_EventDispatcher.UpdateHandler += OnUpdateListener;
		OnUpdate();
	}
	
	void OnDestroy() {
		_Menu_LeveL_EventDispatcher.UpdateHandler -= OnUpdateListener;
	}
	
	public virtual void OnUpdate() {
	
	}
	
	public void OnUpdateListener( int _id ) {
		if ( _id == id ) {
			OnUpdate();
		}
	}
	
	
}
