using UnityEngine;

/// <summary>
/// One cached touch or mouse press, as TouchManager fills it each frame. A struct, so the
/// cache array starts filled and its fields can be changed in place.
/// </summary>
public struct TouchItem
{
	public Vector2 position;
	public Vector2 deltaPosition;
	public TouchPhaseEnum phase;
}
