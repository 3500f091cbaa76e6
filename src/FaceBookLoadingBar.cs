using UnityEngine;

public class FaceBookLoadingBar : MonoBehaviour {
    public float offset;
    private Vector3 startScale;
	// Use this for initialization
    void Awake()
    {
        startScale = transform.localScale;
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.localScale = startScale*(0.6f + 0.4f * Mathf.Clamp01(Mathf.Sin(offset - 6.28f * Time.time)));
	}
}
