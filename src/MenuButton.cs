/*
 * Abstract base for touchable menu buttons that can show a highlight. Start hides activeMesh's
 * renderer and then calls the subclass hook Init. Mark and Unmark switch that renderer and the
 * Marked flag together. Mark does nothing when mark is false.
 */
using UnityEngine;

public abstract class MenuButton : Touchable
{
    [HideInInspector]
    public bool remainMarked;
    [HideInInspector]
    public bool Marked { get; set; }
    [HideInInspector]
    public Material activeMaterial;
    [HideInInspector]
    public MeshRenderer activeMesh;
    [HideInInspector]
    public Material normalMaterial;

    [HideInInspector]
    public bool mark = true; // if true, this object will be "marked" when the menu opens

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
