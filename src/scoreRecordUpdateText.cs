using UnityEngine;

public class scoreRecordUpdateText : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameSettings.LoadLeaderBoards();
        gameObject.GetComponent<TextMesh>().text = GameSettings.leaderBoard_score[0].ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
