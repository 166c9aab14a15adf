/*
 * Applies saved volume settings at load and on request. The effects volume goes to every listed
 * AudioSource, and the music volume goes to the playlist controller and master audio when those
 * exist.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
	
	public AudioSource[] audioSources;
	public float startingVolume;
	
	private PlaylistController playListController;
	public MasterAudio masterAudio;
	
	private float music;
	
	private string fxKey = "fxVolume";
	private string musicKey = "musicVolume";
	
	public bool lookForPlayListController = true;
	
	void Awake()
	{
		// When nothing is saved under fxVolume or musicVolume, startingVolume is used instead.
		float fxVol = PlayerPrefs.HasKey(fxKey) ? PlayerPrefs.GetFloat(fxKey): startingVolume;
		float musicVol = PlayerPrefs.HasKey(musicKey) ? PlayerPrefs.GetFloat(musicKey): startingVolume;
		
		foreach(AudioSource a in audioSources)
		{
			a.volume = fxVol;
		}
		
		if(lookForPlayListController)
		{
			playListController = GameObject.Find("PlaylistController").GetComponent<PlaylistController>();
			if(playListController)
			{
				playListController.playlistVolume = musicVol;
				playListController.UpdateMasterVolume();
			}
		}

		if(masterAudio)
		{
			masterAudio.masterAudioVolume = musicVol;
		}
	}
	
	public void setVolumes(float newFXVolume, float newMusicVolume)
	{
		foreach(AudioSource a in audioSources)
		{
			a.volume = newFXVolume;
		}
		
		if(masterAudio)
		{
			masterAudio.masterAudioVolume = newMusicVolume;
		}
		
		// This is only set in Awake when lookForPlayListController is true; otherwise this step is
		// skipped.
		if(playListController)
		{
			playListController.playlistVolume = newMusicVolume;
			playListController.UpdateMasterVolume();
		}
	}
}
