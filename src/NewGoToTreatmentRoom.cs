using UnityEngine;

/// <summary>
/// Class name "NewGoToTreatmentRoom"
/// 
/// Class contains plays sound when user press to confirm
/// "go to treatment room" and calls laoding screen.
/// </summary>
public class NewGoToTreatmentRoom : MonoBehaviour {
	public AudioClip select;
	public LoadingScreen loadingScreen;
	
	/// <summary>
	/// Moves game to treatment room.
	/// </summary>
	public void OnMouseDown()
	{
		// Priority emails are removed before the loading screen is shown.
		GameObject.Find ("Player Stats").GetComponent<PlayerStats> ().RemovePriorityEmails ();
		// The sound plays only if an audio source is attached.
		if (audio) {
			audio.PlayOneShot(select);
		}

		loadingScreen.show();
		
	}
}
