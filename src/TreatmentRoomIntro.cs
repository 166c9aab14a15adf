using UnityEngine;

/// <summary>
/// Hides the robot GUI until Return is pressed, then sends in the first patient.
/// </summary>
public class TreatmentRoomIntro : MonoBehaviour
{
	GameObject roboGUI;
	
	GameObject introText;
	
	GameObject bed;
	
	void Awake()
	{
		roboGUI = GameObject.Find("roboGui");
		roboGUI.SetActive(false);
		introText = gameObject;
		bed = GameObject.Find("bed");
	}
	
	// Removes the text added in once the user presses the enter key
	void Update () 
	{
		// GetKey stays true while the key is held, so this block repeats on every frame Return is
		// down.
		if (Input.GetKey(KeyCode.Return))
		{
			introText.SetActive(false);
			bed.GetComponent<BedMovement>().Movement();
			roboGUI.SetActive(true);
		}
	}
}
