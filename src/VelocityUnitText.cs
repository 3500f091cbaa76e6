using UnityEngine;

public class VelocityUnitText : MonoBehaviour {
    public void updateText()
    {
        GetComponent<TextMesh>().text =  GameSettings.UnitString();
    }
	// Use this for initialization
	void Start () {
        updateText();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
