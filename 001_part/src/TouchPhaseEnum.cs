/// <summary>
/// The phase of a TouchItem, in the order of UnityEngine.TouchPhase. CANCELED is also what
/// TouchManager reports when there is no touch.
/// </summary>
public enum TouchPhaseEnum
{
	BEGAN,
	MOVED,
	STATIONARY,
	ENDED,
	CANCELED
}
