/*
 * Slides a logo from the start object to the end object over and over, fading it in and out along
 * the path, with a random pause between passes.
 */
using UnityEngine;
using System.Collections;

public class FastOutlawLogoType : MonoBehaviour {
	public GameObject start;
	public GameObject end;
	public Vector3 translateVector;
	public GameObject LogoType;
	public float speed;
	float distance = 0f;
	bool locked;
		
	public static System.Random rand = new System.Random();

	void Start () {
		LogoType.transform.position = start.transform.position;
		translateVector = end.transform.position - start.transform.position; 
		// A random starting fraction in [0,1) makes the first pass begin part way along the path.
		distance = (float) rand.NextDouble();
		
		
	}
	
	System.Collections.IEnumerator wait() {
		locked = true;
		yield return new WaitForSeconds((float)rand.NextDouble()*2f);
		locked = false;
	}
	
	void Update () {
		if ( !locked ) {
			LogoType.transform.position = start.transform.position + translateVector * distance;  
			// The alpha is sin(distance·3.14), which is about 0 at both ends and about 1 at
			// distance 0.5.
			LogoType.renderer.material.SetColor("_Color",new Color(1f,1f,1f,Mathf.Sin(distance * 3.14f)));
			distance = distance + Time.deltaTime * speed;
			if ( distance > 1f) {
				distance = 0f;
				// Update stays frozen for a random 0 to 2 seconds, and the next pass then starts
				// again from the start object.
				StartCoroutine(wait());
			}
		}
	}

		
}
