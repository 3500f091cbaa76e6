using UnityEngine;

public class FullNitroAdd : MonoBehaviour {

	private static FullNitroAdd _instance;
	
	/// <summary>
	/// Null until an Awake runs. The most recent Awake wins.
	/// </summary>
	public static FullNitroAdd instance {get{ return _instance;}}
	
	void Awake() {
		_instance = this;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void addFullNitro(){
		// Fills nitro to the abilities[1] maximum, then hides the parent.
		GameSettings.nitro = GameSettings.abilities[1].currentVal();
		transform.parent.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
