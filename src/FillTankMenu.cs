using UnityEngine;

// END OF GAS
public class FillTankMenu : MonoBehaviour {
	public TimeCount timeCount; 
	
	
}
