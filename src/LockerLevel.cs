using UnityEngine;

public class LockerLevel : MonoBehaviour {

	public static System.Action<int, bool> lockers;
	public int id;
	public GameObject lockObject;

	void OnLocker(int id, bool open) {
		lockObject.SetActive(id == this.id && !open);
	}

	void Awake () {
		lockers += OnLocker;
	}

	void OnDestroy () {
		lockers -= OnLocker;
	}
}
