/*
 * Plays a click animation chosen by two flags, then a click sound on the auxiliary channel.
 */
using UnityEngine;

// just a little animation for button clicks
public class ButtonClick : MonoBehaviour {
	
	public bool IsPurchaseButtonClickAnimName;
	public bool IsButtonClickAnimName =  true; // defaults as true 
	
	public void ClickHighlight(){
		if (IsButtonClickAnimName){
			animation.Play("ButtonClick");
		} else if (!IsPurchaseButtonClickAnimName){
			animation.Play("IconSelect");
		}
			

		// Play's default mode stops other clips on the same layer, so this can replace the clip
		// started above.
		if (IsPurchaseButtonClickAnimName){
			animation.Play("PurchaseButtonClickHighlight");
			
		}
			
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,0);
			
	}

}
