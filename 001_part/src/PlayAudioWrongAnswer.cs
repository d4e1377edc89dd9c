/*
 * Plays sound 2 on ChannelManager's auxiliary channel.
 */
using UnityEngine;

public class PlayAudioWrongAnswer : MonoBehaviour {
	
	public void PlayWrongAnswer()
	{
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 2);
	}
}
