/*
 * Adjusts cameras and the GUI in Start to the screen aspect, using aspect divided by 1.5 as the
 * blend factor.
 */
using UnityEngine;

public class FixAspect : MonoBehaviour {

	public GameObject Gui;
	public GameObject button01;
	public GameObject button02;

	// Use this for initialization
	void Start () {
		
		Camera[] cameras = GameObject.FindObjectsOfType<Camera>();
		
		
		foreach ( Camera camera in cameras ) {
			
			bool do_aspect_change = camera.aspect < 1.5f;
			
			float lerp = camera.aspect / 1.5f;
			
			if ( LevelsManager.IsInMainMenu ) {
				camera.fieldOfView = Mathf.Lerp( 63f, 31f, lerp );
				continue;
			}
			
			if ( do_aspect_change ) {
				
				// At aspect 1.33 the factor is about 0.89. The GUI scale becomes about 0.96, and
				// each button moves outward by about 0.10; the break keeps this to one camera.
				Gui.transform.localScale *= Mathf.Lerp(0.6f, 1f, lerp);
				
				button01.transform.localPosition -= lerp * 0.1146f*Vector3.right;
				button02.transform.localPosition += lerp * 0.1146f*Vector3.right;
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
