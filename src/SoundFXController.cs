/*
 * Sets one volume on every listed audio source and on the MasterAudio master volume, so all
 * effects share one level.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundFXController : MonoBehaviour {

    public List<AudioSource> audioSources;
    public MasterAudio masterAudioFX;

    public void SetNewVolume(float volume)
    {
        foreach(AudioSource audioSource in audioSources) 
        {
            audioSource.volume = volume;  
        }

        masterAudioFX.masterAudioVolume = volume;
    } 
}
