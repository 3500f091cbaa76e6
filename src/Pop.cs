/*
 * Grows or shrinks the object's uniform scale over time. Update calls popUp while ON is true and
 * popDown otherwise, and both step _scale by deltaTime times speed. popDown deactivates the object
 * once _scale falls to -delay.
 */
using UnityEngine;

public class Pop : MonoBehaviour {
    public float _scale = 0.0f;

    public float delay;
    public float minSize;
    public bool animate = true;
    public float speed = 5.0f;
    public bool ON = true;
    public void popUp()
    {
        if (_scale < 1.0f + delay)
        {
            // _scale runs on to 1 + delay while the visible scale stays clamped at 1, so delay
            // acts as a hold. With speed 5 and delay 0.5, the scale is full after 0.2 s and the
            // steps stop after 0.3 s.
            _scale += Time.deltaTime * speed;
            gameObject.transform.localScale = Vector3.one * Mathf.Clamp01(_scale);
        }
        if (_scale >= 1.0f + delay)
        {

            gameObject.SetActive(true);
        }
    }
    public void popDown()
    {
        if (_scale > -delay)
        {
            _scale -= Time.deltaTime * speed;

            gameObject.transform.localScale = Vector3.one * Mathf.Clamp(_scale, minSize, 1.0f);

        }
        // Unity stops calling Update on an inactive object, so setON alone does not reactivate it.
        if (_scale <= -delay)
            gameObject.SetActive(false);
    }

    public void setON()
    {
        ON = true;
    }

    public void setOFF()
    {
        gameObject.transform.localScale = Vector3.one * Mathf.Clamp(_scale, minSize, 1.0f);
        ON = false;
    }

    void Start()
    {

    }

    void Update()
    {
        if (ON)
            popUp();
        else
            popDown();
    }
}
