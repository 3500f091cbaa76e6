using UnityEngine;

public class MobManager : SingletonBehaviour<MobManager> {

	// the pursuing cars are its children
	public void RemoveAllMobs() {
		for ( int i = transform.childCount - 1; i >= 0; i-- ) {
			Destroy( transform.GetChild(i).gameObject );
		}
	}
}
