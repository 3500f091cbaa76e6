/*
 * Abstract touchable base whose Mark and Unmark switch activeMesh's renderer and the Marked flag,
 * and Mark is skipped when mark is false. Start hides the highlight, then calls Init. Its
 * highlight fields are protected, so only subclasses can set them.
 */
using UnityEngine;

public abstract class MenuButtonMini : Touchable
{
    protected bool remainMarked;
    [HideInInspector]
    public bool Marked { get; set; }
    protected Material activeMaterial;
    protected MeshRenderer activeMesh;
    protected Material normalMaterial;

    protected bool mark = true; // if true, this object will be "marked" when the menu opens

    private void Start()
    {
        if (activeMesh != null)
            activeMesh.renderer.enabled = false;

        Init();
    }

    protected virtual void Init()
    {

    }

    public void Mark()
    {
        if (!mark)
            return;

        if (activeMesh != null)
            activeMesh.renderer.enabled = true;

        Marked = true;
    }

    public void Unmark()
    {
        if (activeMesh != null)
            activeMesh.renderer.enabled = false;

        Marked = false;
    }
}
