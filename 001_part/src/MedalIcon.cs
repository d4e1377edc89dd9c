/*
 * Shows a count backing behind a medal and scales it out with iTween, or hides the backing and the
 * count text.
 */
using UnityEngine;

public class MedalIcon : MonoBehaviour 
{
	
	public GameObject CountBackingScaler;
	public GameObject CountBacking;
	
	public GameObject CountText;
	
		
	public void BringInBacking()
	{
		int tempCount = 2;
		float CardXScale = 0.3f;
		float CardXMin = 1f;
		
		
		CountBacking.renderer.enabled = true;
		
		// With tempCount fixed at 2, the target x scale is (2 - 1)*0.3 + 1 = 1.3.
		iTween.ScaleTo(CountBackingScaler, iTween.Hash("x", ((tempCount -1) * CardXScale) + CardXMin, "time", 0.5f ));
	}
	
	public void ElementsOff()
	{
		CountBacking.renderer.enabled = false;
		CountText.renderer.enabled = false;
	}
}
