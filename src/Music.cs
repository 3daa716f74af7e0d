/*
 * Plays one looping music track, loaded from Resources in Start, through the required AudioSource,
 * and only while Global.m_bMusicOn is set.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class Music : MonoBehaviour {

	AudioClip 			m_acGame;
	
	private void Start()
	{
		audio.minDistance = 100f;
		audio.loop = true;
	
		// Load
		m_acGame 	= Resources.Load("Musics/Music01") as AudioClip;
	}
	
	void Update () {
	
	}
	
	public void Play() { Play(m_acGame); }
	public void Stop() { audio.Stop(); }
	
	// Sytem: Sound play
	private void Play(AudioClip audioClip, float volume = 1.0f)
	{
		// A null clip or music switched off leaves playback as it was; otherwise the clip replaces
		// the current one.
		if( audioClip != null && Global.m_bMusicOn == true ) 
		{
			audio.Stop();
			
			audio.clip = audioClip; 
			audio.volume = volume; 
			audio.Play(); 
		}
	}
	
}
