using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// class name NewControlAlertFlash
/// 
/// Class activates/deactivates the alert animation on each diagnosis
/// guide button.
/// 
/// </summary>
public class NewControlAlertFlash : MonoBehaviour {
	public GameObject image;
	public GameObject button;

	/// <summary>
	/// Turns off alert animation on start.
	/// </summary>
	void Awake () {
		// Animator, image and button are switched together, so they never show out of step.
		GetComponent<Animator> ().enabled = false;
		image.SetActive (false);
		button.SetActive (false);
	}
	
	/// <summary>
	/// Turns on alert animation, and it's associated "FoM"
	/// </summary>
	public void ActivateAlerts () {
		GetComponent<Animator> ().enabled = true;
		image.SetActive (true);
		button.SetActive(true);
	}

	/// <summary>
	/// Turns alert off.
	/// </summary>
	public void StopAlerts () {
		GetComponent<Animator> ().enabled = false;
		image.SetActive (false);
		button.SetActive(false);
	}

}
