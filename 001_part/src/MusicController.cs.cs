/*
 * Plays background music on this object's AudioSource, using its animation clips to fade the
 * volume. MusicIsOn records which fade ran last, so a repeated fade call does nothing.
 * SwitchMusicTrack fades out, swaps the clip and fades back in. For the fast-tempo track it then
 * waits for the clip to end and loops FastTempoBase.
 */
using UnityEngine;
using System.Collections;

public class MusicController : MonoBehaviour {
	public AudioClip FastTempoBase;
	public AudioClip[] MusicTrackClips;
	[System.NonSerialized]
	public MusicTracks CurrentTrack;
	public enum MusicTracks {
		BASIC = 0,
		FASTTEMPO = 1,
		NUMTRACKS
	}
	public static MusicController MusicControllerInstance = null;
	public bool MusicIsOn = true;
	void Awake () {
		MusicControllerInstance = this;
	}
	public void BackgroundMusicFadeOff ()
	{
		if (MusicIsOn){
			animation.Stop();
			animation.Play("OpeningMusicFadeOut");
			MusicIsOn = false;
		}
	}
	public void BackgroundMusicFadeIn ()
	{
		if (MusicIsOn == false){
			animation.Stop();
			animation.Play("OpeningMusicEstablishVolume");
			MusicIsOn = true;
		}
	}
	public IEnumerator SwitchMusicTrack(MusicTracks switchToThisSong)
	{
		print("SWITCH MUSIC TRACK " + Time.time);
		
		if (CurrentTrack != switchToThisSong){		
			CurrentTrack = switchToThisSong;
			
			BackgroundMusicFadeOff();
			
			while (audio.volume > 0){			
				yield return new WaitForSeconds(0.1f);
			}
			
			audio.clip = MusicTrackClips[(int)switchToThisSong];		
			BackgroundMusicFadeIn();
			audio.Play();				
		}		
		
		yield return null; //run next frame
		//when the fast tempo track has finished switch to its looping base clip
		
		if(CurrentTrack == MusicTracks.FASTTEMPO){
					
			// Looping is turned off so that isPlaying becomes false when the clip ends. The second
			// check skips the swap if the track changed while waiting.
			audio.loop = false;
			
			while (audio.isPlaying){
				
				yield return null;
			}
			
			if(CurrentTrack == MusicTracks.FASTTEMPO){
				
				audio.clip = FastTempoBase;
				audio.Play();
				MusicIsOn = true;
				audio.loop = true;
			}
		}
		
	}
	
	public void ClipBackToBase()
	{
		// The clip starts silent and the fade-in animation raises its volume, whatever MusicIsOn
		// was.
		audio.clip = MusicTrackClips[(int)0];	
		audio.volume = 0;
		audio.loop = true;
		audio.Play();	
		
		CurrentTrack = MusicTracks.BASIC;
		
		animation.Stop();
		animation.Play("OpeningMusicEstablishVolume");
		MusicIsOn = true;
	}

}
