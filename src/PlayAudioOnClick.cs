/*
 * Plays sound once each time the object's collider is clicked.
 */
using UnityEngine;

public class PlayAudioOnClick : MonoBehaviour {
	
	public AudioClip sound;

	void OnMouseDown() {
		audio.PlayOneShot(sound);
	}
}
