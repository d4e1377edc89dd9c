/*
 * Works on the stopwatch, best-time and difficulty parts that the static ReviewSession instance
 * holds, hiding groups of them and playing the button sound. Its own animation puts both
 * button-press clips on layer 3, so a press can play without stopping other clips.
 */
using UnityEngine;

public class StopWatch : MonoBehaviour {
	
	void Start()
	{
		animation["StopWatchLeftButtonPress"].layer = 3;
		animation["StopWatchRightButtonPress"].layer = 3;
	}

	
	public void StopWatchOff () {
		ReviewSession.ReviewSessionInstance.StopWatchBase.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.StopWatchBase.collider.enabled = false;
		ReviewSession.ReviewSessionInstance.StopWatchNeedle.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.StopWatchHSNeedle.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.StopWatchLeftButton.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.StopWatchRightButton.renderer.enabled = false;
		// Both pivots are zeroed because the best-time needle is later turned with a relative
		// iTween RotateBy; any leftover angle would add to the next sweep.
		ReviewSession.ReviewSessionInstance.StopWatchNeedlePivot.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		ReviewSession.ReviewSessionInstance.StopWatchHSNeedlePivot.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	public void StopWatchButtonSound () {
		//play sound
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 16);
	}
	
	public void BestTimeOff () {
		ReviewSession.ReviewSessionInstance.BestTimeAmount.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.BestTimeWords.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.BestTimeBar.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.BestTimeSecondsWord.renderer.enabled = false;
	}
	
	public void DifficultyOff () {
		ReviewSession.ReviewSessionInstance.DifficultyHeader.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.DifficultyBar.renderer.enabled = false;
		ReviewSession.ReviewSessionInstance.StarCasing.renderer.enabled = false;
	}
}
