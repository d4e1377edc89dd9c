using UnityEngine;

/// <summary>
/// Touch Controller to abstract away touches on actual devices and mouse calls in the editor.
/// </summary>
public class TouchManager : MonoBehaviour
{
    /// <summary>
    /// Shared scratch value for the single tracked touch; mouse processing builds on its previous
    /// position and phase across frames, so it must not be reset between calls.
    /// </summary>
    private static TouchItem touchItem;

    
    /// <summary>
    /// Maximum number of touches to track in the cache.
    /// </summary>
    public const int MAX_TOUCHES = 1;
    /// <summary>
    /// Slot index equals the touch id after wrapping in ProcessRealTouches, so with MAX_TOUCHES of
    /// 1 every finger lands in slot 0.
    /// </summary>
    private static TouchItem[] touchCache = new TouchItem[TouchManager.MAX_TOUCHES];
    /// <summary>
    /// Number of touches reported this frame; zero means no slot is readable, even if the cache
    /// still holds an old value.
    /// </summary>
    private static int count = 0;
    
    /// <summary>
    /// Tracks the button across frames so a press yields exactly one BEGAN and the release exactly
    /// one ENDED.
    /// </summary>
    private static bool mouseLeftButtonDown = false;

	/// <summary>
	/// Added to every reported Y, both mouse and device, before any hit test or raycast uses it.
	/// </summary>
	public static int YOFFSET = 0;	// Global Y offset to adjust for aspects like the iPhone4 half-size render

	private void Update() {
		ProcessTouches();
	}

/// <summary>
/// Number of touches or mouse "touches".
/// </summary>
/// <value>
/// The touch count.
/// </value>
public static int touchCount {
	get      { return count; }
}


/// <summary>
/// Determines whether touch with the specified id is valid.
/// </summary>
/// <returns>
/// <c>true</c> if the touch with the specified id is valid; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
public static bool IsTouchValid( int id ) {
	bool valid = false;
	
	// A slot only counts if it was filled this frame, so a stale cached touch is never returned
	// once count drops to zero.
	if ( id >= 0 && id < touchCount && id < TouchManager.MAX_TOUCHES ) {
		valid = true;
	}
	
	return valid;
}

public static bool GetTouchPos(int id, out Vector2 pos) {
	bool valid = IsTouchValid(id);
	
	if ( valid ) {
		pos = touchCache[id].position;
	} else {
		pos = Vector3.zero;
	}
	return valid;
}


/// <summary>
/// Gets the touch delta position.
/// </summary>
/// <returns>
/// <c>true</c> if successful; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch ID.
/// </param>
/// <param name='deltaPos'>
/// Output Delta Vector..
/// </param>
public static bool GetTouchDeltaPos(int id, out Vector2 deltaPos) {
	bool valid = IsTouchValid(id);
	
	if ( valid ) {
		deltaPos = touchCache[id].deltaPosition;
	} else {
		deltaPos = Vector3.zero;
	}
	return valid;
}

/// <summary>
/// Gets the touch phase.
/// </summary>
/// <returns>
/// <c>true</c> if this instance get touch phase the specified id phase; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Identifier.
/// </param>
/// <param name='phase'>
/// Output Phase.
/// </param>
public static bool GetTouchPhase(int id, out TouchPhaseEnum phase) {
	bool valid = IsTouchValid(id);
	// Callers that ignore the return value see CANCELED when there is no touch, which keeps them
	// from acting as if a press began.
	phase = TouchPhaseEnum.CANCELED;
	
	if ( valid ) {
		phase = touchCache[id].phase;
	}
	return valid;
}

/// <summary>
/// Shortcut method to get primary touch phase.
/// </summary>
/// <returns>
/// The touch phase.
/// </returns>
public static TouchPhaseEnum GetTouchPhase() {
	TouchPhaseEnum returnValue;
	
	GetTouchPhase(0, out returnValue);
	return returnValue;
}

/// <summary>
/// Touched a 3d Object
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched collider the specified id collider; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='collider'>
/// 3d Collider.
/// </param>
public static bool TouchedCollider(int id, Collider collider) {

	return TouchedCollider(id, collider, float.PositiveInfinity);
}

/// <summary>
/// Touched a 3d object within Raycast distance.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched collider the specified id collider distance; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='collider'>
/// 3d Collider.
/// </param>
/// <param name='distance'>
/// Raycast distance.
/// </param>
public static bool TouchedCollider(int id, Collider collider, float distance) {
	
	Vector2 pos;
	Vector3 worldPos;
	return TouchedCollider(id, collider, distance, out pos, out worldPos);
}

/// <summary>
/// Touched a 3d object within Raycast distance.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched collider the specified id collider distance; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='collider'>
/// 3d Collider.
/// </param>
/// <param name='distance'>
/// Raycast distance.
/// </param>
/// <param name='screenPos'>
/// Output location of touch in screen coordinates.
/// </param>
public static bool TouchedCollider(int id, Collider collider, float distance, out Vector2 screenPos) {
	
	Vector3 worldPos;
	return TouchedCollider(id, collider, distance, out screenPos, out worldPos);
}

/// <summary>
/// Touched a 3d object within Raycast distance.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched collider the specified id collider distance; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='collider'>
/// 3d Collider.
/// </param>
/// <param name='distance'>
/// Raycast distance.
/// </param>
/// <param name='worldPos'>
/// Output world position of touch hit.
/// </param>
public static bool TouchedCollider(int id, Collider collider, float distance, out Vector3 worldPos) {
	
	Vector2 pos;
	return TouchedCollider(id, collider, distance, out pos, out worldPos);
}


/// <summary>
/// Touched a 3d object within Raycast distance.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched collider the specified id collider distance; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='collider'>
/// 3d Collider.
/// </param>
/// <param name='distance'>
/// Raycast distance.
/// </param>
/// <param name='pos'>
/// Output location of touch in screen coordinates.
/// </param>
/// <param name='worldPos'>
/// Output world position of touch hit.
/// </param>
public static bool TouchedCollider(int id, Collider collider, float distance, out Vector2 pos, out Vector3 worldPos) {
	
	bool returnValue = false;
	
	worldPos = Vector3.zero;
	
	// A hit on any other collider in front of the target reports false, so an overlapping object
	// blocks the touch.
	if ( GetTouchPos(id, out pos) ) {
		Ray ray = Camera.mainCamera.ScreenPointToRay(pos);
		
		RaycastHit hit;
		
		// With no hit at all, the result stays false and worldPos stays at zero.
		if ( Physics.Raycast(ray, out hit, distance) ) {
			if ( hit.collider == collider ) {
				worldPos = hit.point;
				returnValue = true;
			} else {
				returnValue = false;
			}
		}
		
	}
	return returnValue;
}

/// <summary>
/// Touched a GUIText object.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched GUI text the specified id guiText; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='guiText'>
/// GUIText to act upón.
/// </param>
public static bool TouchedGUIText(int id, GUIText guiText) {
	Vector2 pos;
	return TouchedGUIText(id, guiText, out pos);
}

/// <summary>
/// Touched a GUIText object.
/// </summary>
/// <returns>
/// <c>true</c> if this instance touched GUI text the specified id guiText; otherwise, <c>false</c>.
/// </returns>
/// <param name='id'>
/// Touch id.
/// </param>
/// <param name='guiText'>
/// GUIText to act upón.
/// </param>
/// <param name='pos'>
/// Position of touch on screen.
/// </param>
public static bool TouchedGUIText(int id, GUIText guiText, out Vector2 pos) {
	
	bool returnValue = false;
	
	// An invalid id returns false and pos is zero, without calling HitTest.
	if ( GetTouchPos(id, out pos) ) {
		returnValue = guiText.HitTest(pos);
	}
	
	return returnValue;
}

/// <summary>
/// Processes all touches whether on mouse or on device.
/// </summary>
/// <returns>
/// Number of touches.
/// </returns>
public static int ProcessTouches() {
	
	// The editor can report a mobile target platform, so real touches are read only in a device
	// build and the mouse is used everywhere else.
	if ( Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android ) {
		if ( !Application.isEditor ) {
			return ProcessRealTouches();
		} else {
			return ProcessMouseEvents();
		}
	} else {
		return ProcessMouseEvents();
	}
}

/// <summary>
/// Process mouse events and treats them as Touch objects.
/// </summary>
/// <returns>
/// The mouse events.
/// </returns>
private static int ProcessMouseEvents() {
	
	// start fresh each time
	count = 0;
	
	// GetMouseButtonDown is true for one frame only, and the flag also guards against a second
	// BEGAN before the release is seen.
	if ( Input.GetMouseButtonDown(0) && !mouseLeftButtonDown) {
		mouseLeftButtonDown = true;
		
		touchItem.phase = TouchPhaseEnum.BEGAN;
		
		touchItem.position = Input.mousePosition;

		// adjust Y if we're using the iPhone4 simulated render on iPad or iPhone5
		touchItem.position.y += AdjustY(touchItem.position.y);
			
		touchItem.deltaPosition = Vector2.zero;
		
		count = 1;
		
		touchCache[0] = touchItem;
	} else if( Input.GetMouseButtonUp(0) && mouseLeftButtonDown ) { // key has been released
		
		// The ENDED frame still reports count 1 with the release position, so listeners see the
		// end of the press.
		mouseLeftButtonDown = false;
		touchItem.phase     = TouchPhaseEnum.ENDED;
		UpdatePosition();
		
		touchCache[0] = touchItem;
		count = 1;
	} else if ( mouseLeftButtonDown ) {
		
		// check to see if the mouse really moved a pixel or float which is just idle
		touchItem.phase     = TouchPhaseEnum.MOVED; 
		UpdatePosition();
		
		// A held button with no movement is reported as STATIONARY rather than MOVED, as on a
		// device.
		if ( touchItem.deltaPosition.x == 0 && touchItem.deltaPosition.y == 0 ) {
			touchItem.phase = TouchPhaseEnum.STATIONARY;
		}
		
		touchCache[0] = touchItem;
		count = 1;
	}
		
	return count;
}

/// <summary>
/// Update mouse position serving as a touch point.
/// </summary>
private static void UpdatePosition()
	{
		Vector2 newPosition = Input.mousePosition;

		// adjust Y if we're using the iPhone4 simulated render on iPad or iPhone5
		newPosition.y += AdjustY(newPosition.y);	

		// Delta is measured against the Y-adjusted previous position, so the constant offset
		// cancels out; moving from 100 to 112 gives a delta of 12 whatever YOFFSET is.
		touchItem.deltaPosition = newPosition - touchItem.position;
		
		touchItem.position      = newPosition;
		
	}

/// <summary>
/// Process real touch events on device.
/// </summary>
/// <returns>
/// The real touches.
/// </returns>
private static int ProcessRealTouches() {
	
	// Count is the raw device touch count, which can exceed MAX_TOUCHES; IsTouchValid still only
	// accepts ids below MAX_TOUCHES.
	count = Input.touchCount;
	for( int i = 0; i < count; i++ ) {
		Touch tempTouch = Input.GetTouch(i);
		
		int id = tempTouch.fingerId;
		// Wraps finger ids into the cache range; with MAX_TOUCHES of 1 each finger overwrites slot
		// 0 and the last one processed wins.
		if ( id >= TouchManager.MAX_TOUCHES ) {
			id %= TouchManager.MAX_TOUCHES;
		}
		
		touchItem.deltaPosition = tempTouch.deltaPosition;
		touchItem.position      = tempTouch.position;

		// adjust Y if we're using the iPhone4 simulated render on iPad or iPhone5
		touchItem.position.y += AdjustY(touchItem.position.y);	
		
		switch( tempTouch.phase ) {
		case UnityEngine.TouchPhase.Ended:
			touchItem.phase = TouchPhaseEnum.ENDED;
			break;
		case UnityEngine.TouchPhase.Canceled:
			touchItem.phase = TouchPhaseEnum.CANCELED;
			break;
		case UnityEngine.TouchPhase.Began:
			touchItem.phase = TouchPhaseEnum.BEGAN;
			break;
		case UnityEngine.TouchPhase.Moved:
			touchItem.phase = TouchPhaseEnum.MOVED;
			break;
		case UnityEngine.TouchPhase.Stationary:
			touchItem.phase = TouchPhaseEnum.STATIONARY;
			break;
		}
		touchCache[id] = touchItem;
	}
	
	return count;
}

/// <summary>
/// Simple method to toggle whether an offset should be added or not.
/// </summary>
/// <param name="rawy">The existing y position.</param>
/// <return> returns 0 or the YOFFSET value, which is set externally at runtime</return>
private static int AdjustY(float rawy) {
	// The raw Y is ignored; the same offset is applied at every height.
	return YOFFSET;
}
}
