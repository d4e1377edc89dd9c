/*
 * Scales the object uniformly by NarrowScreenScaleValue once at start when Globals.PIXELRATIO
 * exceeds 1.52, and leaves it unchanged otherwise.
 */
using UnityEngine;

public class ScaleForNarrowPixelRatio : MonoBehaviour {

	public float NarrowScreenScaleValue;
	
	void Start () {
		if(Globals.PIXELRATIO > 1.52f) {
			gameObject.transform.localScale = new Vector3(NarrowScreenScaleValue, NarrowScreenScaleValue, NarrowScreenScaleValue);
		}
	}
}
