/*
 * Base for touch handlers: subclasses must implement OnTouch, and the OnTouch and OnHold overloads
 * that take a position ignore it and call the plain versions.
 */
using UnityEngine;

public abstract class Touchable : MonoBehaviour
{
    [HideInInspector]
    public bool Locked;

    public abstract void OnTouch();

    public virtual void OnTouchEnd()
    {

    }

    public virtual void OnTouch(Vector3 position)
    {
        OnTouch();
    }

    public virtual void OnHold()
    {

    }

    public virtual void OnHold(Vector3 position)
    {
        OnHold();
    }
}
