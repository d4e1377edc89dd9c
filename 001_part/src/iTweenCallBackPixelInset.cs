/*
 * Callback targets that apply an animated value to this object's GUITexture inset or GUIText
 * offset.
 */
using UnityEngine;

public class iTweenCallBackPixelInset : MonoBehaviour
{
	public void AnimateGUITexturePixelOffset(Rect thepixelOffset) 
	{
		guiTexture.pixelInset = thepixelOffset;
	}
	
	public void AnimateGUITextPixelOffset(Vector2 thepixelOffset)
	{
		guiText.pixelOffset = thepixelOffset;
	}
}
