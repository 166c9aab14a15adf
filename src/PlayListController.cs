using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/**Mutes all audio sources on this object when the first level starts */
public class PlayListController : MonoBehaviour {
	private AudioSource[] speakers;
	private bool startIntroFinished;

	void Start () {
		// The scene must contain an object named "Player Stats" with a PlayerStats component.
		int lvl = GameObject.Find ("Player Stats").GetComponent<PlayerStats> ().level;
		// Sources are muted only on level 0. On any other level the speakers array stays unset and
		// mute states are left as they are.
		if (lvl == 0) {


		speakers = this.GetComponents<AudioSource> (); //Get the array of sounds at start of game

		foreach (AudioSource sound in speakers) {  //Mute all of the sounds
			sound.mute = true; 
		}
		}
	}

	void Update () {
	}
}
