using UnityEngine;
using System.Collections;

/// <summary>
/// Class name "NewShowDiagGuideInTreatmentRoom"
/// 
/// Class activates and hides the diagnosis guide when a staff
/// member clicks on the diagnosis guide button in the treatment room.
/// </summary>
public class NewShowDiagGuideInTreatmentRoom : MonoBehaviour {

	GameObject vectorCam;
	public GameObject DiagGuide;
	public GameObject chat;
	public LaserMovement laserMovement;
	public bool onDiagnosisGuide;
	Vector3 originalVectorCamPos;
	Vector3 originalMainCamPos;
	public float cameraMoveFactor = 3.43f;
	public Camera diagCamera;
	public Camera mainCamera;
	float scaleHeight;

	void Start () {
		onDiagnosisGuide = false;
	}

	/// <summary>
	/// Gets the vector cam.
	/// </summary>
	void Update (){
		// VectorCam is looked up lazily in Update, and its starting position is stored once for
		// restoring later.
		if (!vectorCam) {
			vectorCam = GameObject.Find ("VectorCam");
			originalVectorCamPos = vectorCam.transform.localPosition;
		}
	}

	/// <summary>
	/// Function is attached to the diagnisis guide mouse down.
	/// </summary>
	public void OnMouseDown ()
	{
		// Toggles between the guide and the room; any open chat is shut in both directions.
		if (!onDiagnosisGuide) {
			if (chat.GetComponent<ChatPanelControl> ().openChat) {
				chat.GetComponent<ChatPanelControl> ().OpenAndShutChat ();
			}
			diagCamera.gameObject.SetActive (true);
			mainCamera.gameObject.SetActive (false);
			// Only the camera's height is scaled, e.g. y = 2 becomes 6.86 with the default factor
			// 3.43.
			vectorCam.transform.localPosition = new Vector3(vectorCam.transform.localPosition.x, vectorCam.transform.localPosition.y * cameraMoveFactor, vectorCam.transform.localPosition.z);
			vectorCam.camera.fieldOfView = 106;
			laserMovement.locked = true;
			if (!DiagGuide.activeSelf) {
				DiagGuide.SetActive (true);
			}
			onDiagnosisGuide = true;
		} else {
			if (chat.GetComponent<ChatPanelControl> ().openChat) {
				chat.GetComponent<ChatPanelControl> ().OpenAndShutChat ();
			}
			vectorCam.transform.localPosition = originalVectorCamPos;
			vectorCam.camera.fieldOfView = 90;
			if (DiagGuide.activeSelf) {
				DiagGuide.SetActive (false);
			}
			diagCamera.gameObject.SetActive(false);
			mainCamera.gameObject.SetActive(true);
			onDiagnosisGuide = false;
			chat.SetActive(true);
			// Laser control is unlocked after 0.1 seconds, so the click that closes the guide does
			// not also reach the laser.
			StartCoroutine(UnlockRoboGUI());
		}
	}

	IEnumerator UnlockRoboGUI () {
		yield return new WaitForSeconds (.1f);
		laserMovement.locked = false;
	}
}
