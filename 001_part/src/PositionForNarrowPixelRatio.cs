/*
 * On start, moves this object to NarrowScreenPosValue when Globals.PIXELRATIO exceeds 1.52.
 */
using UnityEngine;

public class PositionForNarrowPixelRatio : MonoBehaviour {
	
	public Vector3 NarrowScreenPosValue;
	
	void Start () 
	{
		if (Globals.PIXELRATIO > 1.52f)
			gameObject.transform.localPosition = NarrowScreenPosValue;
	}
}
