/*
 * Tracks when a shop button's rendered object comes into view and logs views and clicks for its
 * shop item. The constructor finds the first active object with a renderer under the button
 * through TraceDown and keeps that renderer. This is not a component, so its owner must call
 * Update each frame. Update runs a three-state machine that calls OnBeginingVisable once each time
 * the object appears. OnBeginingVisable and OnClick each raise a counter for the item in
 * PlayerPrefs and report it to Flurry and SWRVE.
 */
using UnityEngine;

 

public class VisibilityCheck
{
    private enum VisibilityCheckState { BEGINING_VISABLE, VISABLE, END_VISABLE }

	private VisibilityCheckState state = VisibilityCheckState.BEGINING_VISABLE;

	private ShopButton objectToCheck;
	private Renderer renderer;

	public VisibilityCheck(ShopButton objectToCheck)
	{
		this.objectToCheck = objectToCheck;
        renderer = TraceDown().renderer;
	}

	public bool isVisiable
	{
        get { return renderer.isVisible; }
	}

    /// <summary>
    /// Depth-first search. The root itself is returned if it is active and has a renderer.
    /// Otherwise its children are checked in order: an active child with a renderer is returned,
    /// and an active child without one is searched recursively. Inactive children are skipped
    /// together with their subtrees, and null means nothing was found.
    /// </summary>
    public GameObject TraceDown(GameObject root=null)
    {

        if (!root)
            root = objectToCheck.gameObject;

        if (root.renderer && root.activeSelf)	//+ If this is object is enabled and has a renderer component..
            return root;
        else if (root.transform.childCount>0)	//+ Loop through each child object.
        {
            for(int i = 0; i < root.transform.childCount; i++)
            {
                GameObject _go = root.transform.GetChild(i).gameObject;

                if (_go.renderer && _go.activeSelf)		//+ If this game object has a renderer component.
                    return _go;
                else if (_go.activeSelf)
                {
                    GameObject _goRecursion = TraceDown(_go);
                    if (_goRecursion)
                        return _goRecursion;

                }
            }
        }
        return null;
    }


	public void OnEndVisable()
    {
	}

	public void OnBeginingVisable()
    {
		// Each key joins a fixed prefix with remoteName, so every item keeps its own count; a
		// missing key reads as 0, so the first view stores 1.
		int itemCountShown = PlayerPrefs.GetInt("showItemCount" + objectToCheck.shopItem.remoteName, 0) + 1;
		PlayerPrefs.SetInt("showItemCount" + objectToCheck.shopItem.remoteName, itemCountShown);

		FlurryController.IAPScreenShown(itemCountShown, objectToCheck.shopItem.remoteName, objectToCheck.shopItem.price, objectToCheck.shopItem.currency);

        SingletonBehaviour<SWRVE_EventsManager>.instance.ItemViewedInStore(objectToCheck.shopItem.remoteName);
	}

	public void OnClick()
    {
		// Clicks use a different key prefix from views, so an item's two counts stay separate.
		int itemCountClicked = PlayerPrefs.GetInt("showItemClicked" + objectToCheck.shopItem.remoteName, 0) + 1;
		PlayerPrefs.SetInt("showItemClicked" + objectToCheck.shopItem.remoteName, itemCountClicked);

		FlurryController.IAPScreenInitiated(itemCountClicked, objectToCheck.shopItem.remoteName, objectToCheck.shopItem.price, objectToCheck.shopItem.currency);

        SingletonBehaviour<SWRVE_EventsManager>.instance.StartPurchase(objectToCheck.shopItem.remoteName);
	}
	
	/// <summary>
	/// A new check starts in BEGINING_VISABLE, so an object already visible on the first call
	/// counts as one view. After it leaves view, reappearing moves it back to BEGINING_VISABLE, and
	/// the view is counted on the next call, one frame later.
	/// </summary>
	public void Update()
	{
		if (state == VisibilityCheckState.VISABLE)
		{
			if (!isVisiable)
			{
				state = VisibilityCheckState.END_VISABLE;
				OnEndVisable();
			}
		}
		else if (state == VisibilityCheckState.END_VISABLE)
		{
			if (isVisiable)
				state = VisibilityCheckState.BEGINING_VISABLE;
		}
		else if (state == VisibilityCheckState.BEGINING_VISABLE)
		{
			if (!isVisiable)
				state = VisibilityCheckState.END_VISABLE;
			else
			{
				state = VisibilityCheckState.VISABLE;
				OnBeginingVisable();
			}
		}
	}
	 
}
