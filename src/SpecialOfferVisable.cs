using UnityEngine;

public class SpecialOfferVisable : SingletonBehaviour<SpecialOfferVisable> {

	// hidden until a gold pack's promotion shows it; instance is kept first, as a hidden object is not found
	void Awake() {
		// Only the instance that was found hides itself; any other copy stays as it is.
		if ( instance == this )
			gameObject.SetActive(false);
	}
}
