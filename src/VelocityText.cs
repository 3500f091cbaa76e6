/*
 * Shows speed in the attached TextMesh after converting it with GameSettings.returnSpeedInUnits,
 * refreshed every frame. The cast to int truncates, so 59.9 shows as 59, and unit appends the unit
 * string.
 */
using UnityEngine;

public class VelocityText : MonoBehaviour {
    public float speed=0.0f;
    public bool unit = false;
    public void updateText()
    {
        if(unit)
            GetComponent<TextMesh>().text = ((int)GameSettings.returnSpeedInUnits(speed)).ToString()+" "+GameSettings.UnitString();
        else
            GetComponent<TextMesh>().text = ((int)GameSettings.returnSpeedInUnits(speed)).ToString();
    }
	// Use this for initialization
	void Start () {
        updateText();
	}
	
	// Update is called once per frame
	void Update () {
        updateText();
	}
}
