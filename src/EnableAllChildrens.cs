using UnityEngine;

public class EnableAllChildrens : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void OnEnable() {
		for ( int i = 0; i < this.transform.childCount; i++ ) {
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {

	
	}
}
