using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewShowHideLockButton".
/// 
/// Class shows or hides the lock icon on the diagnosis guide
/// text boxes depending on information unlocked at relevant level.
/// </summary>
public class NewShowHideLockButton : MonoBehaviour {
	public GameObject lockButton;
	
	void Awake () {
		// Every entry starts unlocked; ShowButton locks it later.
		HideLockButton ();
	}

	/// <summary>
	/// Locking sets the label, locks the parent button and stops any alert, so a locked entry never
	/// flashes.
	/// </summary>
	public void ShowButton () {
		lockButton.SetActive (true);
		GetComponent<Text> ().text = "Locked";
		GetComponentInParent<NewHighlightDiagButton>().Lock ();
		GetComponentInParent<NewControlAlertFlash> ().StopAlerts ();

	}

	public void HideLockButton () {
		lockButton.SetActive (false);
		GetComponentInParent<NewHighlightDiagButton> ().Unlock ();
	}
}
