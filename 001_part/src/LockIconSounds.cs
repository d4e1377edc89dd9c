/*
 * Plays lock and unlock sounds on ChannelManager's extra-sounds channel; the unlock sound is index
 * 11 when LessonSelect's PlayPurchaseUnlockSound is set and 10 otherwise.
 */
using UnityEngine;

public class LockIconSounds : MonoBehaviour {

	public void LockSound()
	{
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 9);
	}

	public void UnlockSound()
	{
		if(!LessonSelect.LessonSelectInstance.PlayPurchaseUnlockSound)
		{
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 10);
		}
		else if(LessonSelect.LessonSelectInstance.PlayPurchaseUnlockSound)
		{
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 11);
		}
	}
}
