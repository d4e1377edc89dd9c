using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One sound channel: a queue of clips played one after another on the AudioSource of its
/// object. ChannelManager fills it with StartSoundList, AddSoundToList and PlaySoundList.
/// </summary>
public class Channel : MonoBehaviour {

	List<AudioClip> m_soundlist = new List<AudioClip>();
	List<int> m_soundids = new List<int>();
	int m_nextsound;
	bool m_playinglist;
	bool m_killsound;
	
	/// <summary>
	/// Empties the queue; the sound that is playing goes on until StopPlayingSound.
	/// </summary>
	public void StartSoundList()
	{
		m_soundlist.Clear();
		m_soundids.Clear();
		m_nextsound = 0;
		m_playinglist = false;
	}
	
	public void AddSoundToList(AudioClip clip, int id)
	{
		m_soundlist.Add(clip);
		m_soundids.Add(id);
	}
	
	public void PlaySoundList(float pitch)
	{
		audio.pitch = pitch;
		m_nextsound = 0;
		m_playinglist = true;
		m_killsound = false;
		PlayNextSound();
	}
	
	public void StopPlayingSound()
	{
		if (IsSoundPlaying())
			m_killsound = true;
		
		m_playinglist = false;
		audio.Stop();
	}
	
	/// <summary>
	/// True while a clip of the list plays or more are queued.
	/// </summary>
	public bool IsSoundPlaying()
	{
		return m_playinglist || audio.isPlaying;
	}
	
	/// <summary>
	/// True once after StopPlayingSound cut off a sound that was playing.
	/// </summary>
	public bool CheckKillSound()
	{
		bool killed = m_killsound;
		m_killsound = false;
		return killed;
	}
	
	void Update()
	{
		if (m_playinglist && !audio.isPlaying)
			PlayNextSound();
	}
	
	// Missing clips are skipped, so a list of them ends at once.
	void PlayNextSound()
	{
		while (m_nextsound < m_soundlist.Count)
		{
			AudioClip clip = m_soundlist[m_nextsound++];
			if (clip != null)
			{
				audio.clip = clip;
				audio.Play();
				return;
			}
		}
		m_playinglist = false;
	}
}
