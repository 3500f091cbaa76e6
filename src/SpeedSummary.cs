/*
 * Fills the summary screen from GameSettings on Start. When showGreatnes is set, it hides every
 * great object and shows only the one at index lastStars. It then passes the last and record
 * speeds into their VelocityText displays.
 */
using UnityEngine;

public class SpeedSummary : MonoBehaviour {

    public VelocityText lastSpeed;
    public VelocityText topSpeed;
    public bool showGreatnes = false;
    public GameObject[] great;
    public StarsInMenu stars;
    public void UpdateLeaderBoardsText()
    {
        Debug.Log("SPEEEEEED IS: GameSettings.speed");
        if(showGreatnes)
            foreach (var item in great)
            {
                item.SetActive(false);
            }
       
        
       
        if (showGreatnes)
        {
            // lastStars must be a valid index into great.
            great[GameSettings.lastStars].SetActive(true);
        }
        lastSpeed.speed = GameSettings.speed;
        lastSpeed.updateText();
        topSpeed.speed = GameSettings.speedRecord;
        topSpeed.updateText();
    }

	// Use this for initialization
	void Start () {
        UpdateLeaderBoardsText();
	}

}
