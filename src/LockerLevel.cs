/*
 * Hides lockObject when the static lockers event opens this id and shows it on close; the handler
 * is subscribed from Awake until OnDestroy.
 */
using UnityEngine;

public class LockerLevel : MonoBehaviour {

	public static System.Action<int, bool> lockers;
	public int id;
	public GameObject lockObject;

	void OnLocker(int id, bool open) {
		if (id == this.id)
			lockObject.SetActive(!open);
	}

	void Awake () {
		lockers += OnLocker;
	}

	void OnDestroy () {
		lockers -= OnLocker;
	}
}
