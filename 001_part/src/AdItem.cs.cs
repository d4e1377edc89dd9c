/*
 * Plays whichever sound cues are flagged in the inspector, moves the popup to the world origin and
 * hides its OK button. After WaitForOKButton seconds it grows the button's parent from zero back
 * to its recorded scale and plays a pitched sound.
 */
using UnityEngine;
using System.Collections;

public class AdItem : MonoBehaviour {

	public GameObject OKButton;
	private Vector3 ButtonParentBaseScale;
	
	float WaitForOKButton = 6;
	
	public bool PlayTellTeacherBells = false;	
	public bool PlayHurray = false;	
	public bool PlayWinner = false;	
	
	// Use this for initialization
	IEnumerator Start () {
	
		if (PlayTellTeacherBells){
			//play sound
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS,299);
		}
		
		if (PlayHurray){
			//play sound
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS,298);
		}
		
		if (PlayWinner){
			//play sound
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS,20);
		}		
		
		// The parent's scale is recorded before it is zeroed below, so the tween has a real size
		// to grow back to.
		ButtonParentBaseScale = OKButton.transform.parent.localScale;		
		
		transform.position = Vector3.zero; //move to stage
		
		OKButton.SetActiveRecursively(false);
				
		yield return new WaitForSeconds(WaitForOKButton);
		
		OKButton.transform.parent.localScale = Vector3.zero;
		OKButton.SetActiveRecursively(true);
		iTween.ScaleTo(OKButton.transform.parent.gameObject, iTween.Hash("Scale", ButtonParentBaseScale,"time",1.0f,"easetype","easeOutElastic"));	
		
		ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,18,1.25f);
	}
}
