/*
 * Shows and hides the extras menu. InitializeExtras activates the hierarchy, sets the title, pops
 * in four items 0.2 seconds apart with rising bubble sounds, reveals the rate button and then
 * resets the sound channel's pitch. ExtrasExit scales out the items, the clicked one last, and
 * deactivates the hierarchy after 1.25 seconds.
 */
using UnityEngine;
using System.Collections;

public class Extras : MonoBehaviour 
{
	public enum ExtrasTypes{	
		PRINCIPLES,
		BASICS,
		CREDITS,
		NUMEXTRASTYPES
	}

	public GameObject[] ExtrasItems;
	
	public static Extras ExtrasInstance;
	
	public GameObject RateAppButton;
	public GameObject RateAppButtonText;

	// Use this for initialization
	void Awake () 
	{
		ExtrasInstance = this;
	}
	
	public IEnumerator InitializeExtras()
	{

		gameObject.SetActiveRecursively(true);
	
		TopTitle.TopTitleInstance.SetTitle(10, 0);

		yield return new WaitForSeconds(1.5f);
		
		ExtrasItems[(int)ExtrasTypes.PRINCIPLES].animation.Play("ExtrasItemPopIn");
		BubblePopSound(0);
		yield return new WaitForSeconds(0.2f);
		
		ExtrasItems[(int)ExtrasTypes.BASICS].animation.Play("ExtrasItemPopIn");
		BubblePopSound(2);
		yield return new WaitForSeconds(0.2f);
		
		ExtrasItems[(int)ExtrasTypes.CREDITS].animation.Play("ExtrasItemPopIn");
		BubblePopSound(4);
		yield return new WaitForSeconds(0.2f);

		// NUMEXTRASTYPES is 3, so ExtrasItems needs a fourth element.
		ExtrasItems[(int)ExtrasTypes.NUMEXTRASTYPES].animation.Play("ExtrasItemPopIn");
		BubblePopSound(6);
		
		RateAppButton.renderer.enabled = true;
		RateAppButtonText.renderer.enabled = true;

		yield return new WaitForSeconds(0.3f);
		
		Channel myCh = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.AUX_SOUNDS);
		// Resets the pitch that BubblePopSound raised on the shared aux channel.
		myCh.audio.pitch = 1.0f;
	}
	
	public void Disable()
	{
		
		gameObject.SetActiveRecursively(false);
	
	}
	
	public void ExtrasExit(int ClickedItemID)
	{
		TopTitle.TopTitleInstance.FadeOutTitle();

		for(int i = 0; i < ExtrasItems.Length; i++)
		{
			if(ClickedItemID == i){
				// The clicked item scales out 0.75 seconds after the others, still before Disable
				// runs at 1.25 seconds.
				StartCoroutine(WaitThenGo(i));
			}
			else{
				ExtrasItems[i].animation.Play("ExtrasItemScaleOut");
			}
		}
		
		StartCoroutine(WaitThenDisable());
	}
	
	IEnumerator WaitThenGo(int ClickedItemID)
	{
		yield return new WaitForSeconds(0.75f);
		ExtrasItems[ClickedItemID].animation.Play("ExtrasItemScaleOut");
	}
	
	IEnumerator WaitThenDisable()
	{
		yield return new WaitForSeconds(1.25f);
		Disable();
	}
	
	void BubblePopSound(int myID)
	{
		// IDs 0, 2, 4 and 6 give pitches 1.0, 1.2, 1.4 and 1.6.
		float myPitch = myID*0.1f+1.0f;
		ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 18, myPitch);
	}
}
