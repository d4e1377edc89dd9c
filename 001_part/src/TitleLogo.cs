/*
 * Switches the title logo between two layouts by copying the local scale and position of
 * LargeTrans or SmallTrans onto ScaleNode, then shrinking it to 80% when PIXELRATIO is above 1.52.
 * Start registers Instance.
 */
using UnityEngine;

public class TitleLogo : MonoBehaviour {
	
	public static TitleLogo Instance;
	
	public Transform LargeTrans;
	public Transform SmallTrans;
	
	public Transform ScaleNode;
	
	// Use this for initialization
	void Start () 
	{
		Instance = this;
	}
	
	public void ScaleLogo(bool IsLarge)
	{
		if(IsLarge)
		{
			ScaleNode.localScale = LargeTrans.localScale;
			ScaleNode.localPosition = LargeTrans.localPosition;
			//rescale it a bit for high ppm phones - 88.8889 ppm iphone 4
			if(Globals.PIXELRATIO > 1.52f)
			{
				// The 0.8 multiplies the freshly copied scale, so repeated calls don't compound
				// it.
				ScaleNode.localScale = ScaleNode.localScale * 0.8f;
			}
			
			print("SCALE LOGO: LARGE " + Time.time);
		}
		else
		{
			ScaleNode.localScale = SmallTrans.localScale;
			ScaleNode.localPosition = SmallTrans.localPosition;
			
			if(Globals.PIXELRATIO > 1.52f)
			{
				ScaleNode.localScale = ScaleNode.localScale * 0.8f;
			}
			
			print("SCALE LOGO: SMALL " + Time.time);
		}
	}
}
