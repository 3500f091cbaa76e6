/*
 * Turns touches into taps, holds and swipes. Each frame Update first counts down any timed lock,
 * then, if items are not locked, walks the touches. A touch that begins raycasts from this
 * object's camera and calls OnTouch on the hit Touchable, and finger 0 also records the swipe
 * start. Moved or stationary touches call OnHold. When finger 0 lifts, OnTouchEnd is called and
 * the distance from the start decides which Swipe events fire. The lock flags and Enable are
 * static, so any code can block input for every instance.
 */
using UnityEngine;

[AddComponentMenu("Input/Manager")]
public class KleszczInputManager : MonoBehaviour 
{	
	// Variables --------------------------------------------------------------------------------
	public static bool Enable = true;
	/// <summary>
	/// Minimum swipe distance per axis in screen pixels; with the default of 1, almost any finger-0
	/// movement counts as a swipe.
	/// </summary>
	public float swipeTreshholdX = 1f;
	public float swipeTreshholdY = 1f;

	// private
	private static bool itemsLocked = false;
	private Vector3 begSwipePosition;
	/// <summary>
	/// Seconds left on a timed lock; it counts down only while itemLockTimeEnabled is true.
	/// </summary>
	private static float itemLockTime = 0f;
	private static bool itemLockTimeEnabled = false;
	public static OnSwipe Swipe;
	// enums ------------------------------------------------------------------------------------
	public delegate void OnSwipe(ESwipeDirection swipeDirection);

	public enum ESwipeDirection
	{
		NONE, UP, DOWN, RIGHT, LEFT, COUNT
	}

	// Functions --------------------------------------------------------------------------------
	public static void LockAllItems()
	{
		itemsLocked = true;
	}
	
	// unlocks all ui items
	public static void UnlockAllItems()
	{
		itemsLocked = false;
	}
	
	// returns true if ui items are locked
	public static bool ItemsLocked
	{
		get { return itemsLocked; }
	}
	
	// locks all ui items for the given time
	public static void LockAllItemForTime(float sec = 0.75f)
	{
		// Calling this again restarts the countdown with the new value instead of adding to it.
		LockAllItems();
		itemLockTimeEnabled = true;
		itemLockTime = sec;
	}
	
	private static void UpdateTimeLock()
	{
		if(itemLockTimeEnabled == false)
			return;
		
		// With the default 0.75 s at 60 fps, the unlock comes after about 45 frames.
		itemLockTime -= Time.deltaTime;
		
		if(itemLockTime <= 0)
		{
			itemLockTime = 0;
			itemLockTimeEnabled = false;
			UnlockAllItems();
		}
	}								
		                
	void Start () 
	{
		
	}
	
	// updates all input
	void Update () 
	{
		// This runs before the lock check; otherwise a timed lock would never count down and never
		// expire.
		UpdateTimeLock();
		
		if(ItemsLocked) 
			return;
		UpdateInput();
	}

	// updates input
	void UpdateInput()
	{
		foreach(Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Began) 
			{
				UpdateTouch(t.position);
				if(t.fingerId == 0) // swippe begin
					UpdateSwipeBegin(t.position);
			} 
			else if (t.phase == TouchPhase.Moved) 
			{
				UpdateHold(t.position);
			} 
			else if (t.phase == TouchPhase.Stationary)
			{
				UpdateHold(t.position);
			} 
			else if (t.phase == TouchPhase.Ended && t.fingerId == 0)
			{
				// Other fingers never get OnTouchEnd, so only finger 0 ends a touch or a swipe.
				UpdateTouchEnd(t.position);
				UpdateSwipeEnd(t.position);
			}
		}
	}
	
	void UpdateTouch(Vector3 position)
	{
		position.z = 10;
		Touchable[] touchables = FindTouchable(position);
		foreach(Touchable t in touchables)
		{
			if(t.Locked == false)
			{
				// if not locked
				t.OnTouch(position);
				OnItemClicked();
			}
			else
			{
				OnLockedItemClicked();
			}
		}		
	}
	
	void UpdateTouchEnd(Vector3 position)
	{
		Touchable[] touchables = FindTouchable(position);
		foreach(Touchable t in touchables)
		{
			if(t.Locked == false)
			{
				// if not locked
				t.OnTouchEnd();
				OnItemClicked();
			}
			else
			{
				OnLockedItemClicked();
			}
		}	
	}
	
	void UpdateHold(Vector3 position)
	{
		Touchable[] touchables = FindTouchable(position);
		foreach(Touchable t in touchables)
		{
			// if not locked
			if(t.Locked == false)
			{
				t.OnHold(position);
			}
		}	
	}
	
	void UpdateSwipeBegin(Vector3 position)
	{
		begSwipePosition = position;	
	}
	
	void UpdateSwipeEnd(Vector3 endSwipePosition)
	{
		float diffX = endSwipePosition.x - begSwipePosition.x;
		float diffY = endSwipePosition.y - begSwipePosition.y;
		
		// Each axis is checked on its own, so a diagonal swipe can raise two events: a movement of
		// (50, -40) raises RIGHT, then DOWN.
		if(Mathf.Abs(diffX) >= swipeTreshholdX)
		{
			if(diffX > 0)
			{
				if(Swipe != null)
					Swipe(ESwipeDirection.RIGHT);
			}
			else
			{
				if(Swipe != null)
					Swipe(ESwipeDirection.LEFT);
			}
		}
		
		if(Mathf.Abs(diffY) >= swipeTreshholdY)
		{
			if(diffY > 0)
			{
				if(Swipe != null)
					Swipe(ESwipeDirection.UP);
			}
			else
			{
				if(Swipe != null)
					Swipe(ESwipeDirection.DOWN);
			}
		}
	}

	// finds ui item from touch position
	Touchable[] FindTouchable(Vector3 position)
	{
		if(Enable == false)
			return new Touchable[0];
		
		Ray ray = camera.ScreenPointToRay(position);
		// The ray hits only layer 13 within 150 units, and only the first hit is used, so the
		// array holds at most one item.
		int mask = 1 << 13;
		Touchable[] touchables = null;
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, 150, mask))
		{
			touchables = new Touchable[1];
			touchables[0] = hit.transform.gameObject.GetComponent<Touchable>();
		}
		else
		{
			touchables = new Touchable[0];
		}
		
		return touchables;
	}
	
	/// <summary>
	/// Empty hooks for subclasses, called once for each item a touch reaches.
	/// </summary>
	public virtual void OnLockedItemClicked()
	{
		
	}
	
	public virtual void OnItemClicked()
	{
		
	}
}
