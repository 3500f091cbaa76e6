/*
 * While enabled, hides every object in objects and shows every object in objectsToShow. Disabling
 * reverses both lists.
 */
using UnityEngine;

public class HiddeOtherOnEnable : MonoBehaviour {

	public GameObject[] objects;
	public GameObject[] objectsToShow;
	
	void Start () {
		// Start applies the same toggles again right after the first OnEnable.
		OnEnable();
	}
	
	void OnEnable() {
	
		foreach ( GameObject _object in objects ) {
			_object.SetActive( false );
		}
		
		foreach ( GameObject _objectToShow in objectsToShow ) {
			_objectToShow.SetActive( true );
		}
	
	}
	
	void OnDisable() {
		// Disabling restores the opposite state, so both lists return to how they were before.
		foreach ( GameObject _object in objects ) {
			_object.SetActive( true );
		}
		
		foreach ( GameObject _objectToShow in objectsToShow ) {
			_objectToShow.SetActive( false );
		}
	}
		
}
