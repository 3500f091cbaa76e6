/*
 * Fades the material's _TintColor alpha up or down every frame. Update runs popUp while ON is true
 * and popDown otherwise, and both move the shared _scale field, which is written straight into the
 * alpha.
 */
using UnityEngine;

public class FadeItem : MonoBehaviour {
    private float _scale = 0.0f;

    public float delay;
    public float minSize;
    public bool ON = true;
    public void popUp()
    {
        if (_scale < 0.01f + delay)
        {
            _scale += Time.deltaTime / 10.0f;
        }
        // Caps alpha at 0.01. At 60 fps each step adds about 0.0017, so the cap is reached in
        // about six frames.
        _scale = _scale > 0.01f ? 0.01f : _scale;

        gameObject.renderer.material.SetColor("_TintColor", new Color(1f, 1f, 1f, _scale));

    }
    public void popDown()
    {
        if (_scale > -delay)
        {
            _scale -= Time.deltaTime / 10.0f;
        }
        gameObject.renderer.material.SetColor("_TintColor", new Color(1f, 1f, 1f, _scale));
    }

    public void setON()
    {
        ON = true;
    }

    public void setOFF()
    {
        ON = false;
    }

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (ON)
            popUp();
        else
            popDown();

	}
}
