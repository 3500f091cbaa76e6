using UnityEngine;

public class FullHealthPackAdd : MonoBehaviour {

	private static FullHealthPackAdd _instance;
	
	/// <summary>
	/// Null until an Awake runs. The most recent Awake wins.
	/// </summary>
	public static FullHealthPackAdd instance {get{ return _instance;}}
	
	void Awake() {
		_instance = this;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void addFullHealthPack(){
		// Fills health to the abilities[2] maximum, then hides the parent.
		GameSettings.health = GameSettings.abilities[2].currentVal();
		transform.parent.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
