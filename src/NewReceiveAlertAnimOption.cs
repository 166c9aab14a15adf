using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewReceiveAlertAnimOption".
/// 
/// Class turns on the alert animation on a diagnosis guide disease button,
/// if new information has been received.
/// </summary>
public class NewReceiveAlertAnimOption : MonoBehaviour {

	/// <summary>
	/// The flash component is looked up on this object or a parent, so the alert can be raised from
	/// a child label.
	/// </summary>
	public void ActivateAlert () {
		GetComponentInParent<NewControlAlertFlash> ().ActivateAlerts ();
	}
}
