using UnityEngine;

/// <summary>
/// Sets the fixed scanner instructions, split over five lines, on this object's TextMesh at start.
/// </summary>
public class RoboGuiTutorialText : MonoBehaviour {

    AutoType autoType;

	// Use this for initialization
	void Start () {

        GetComponent<TextMesh>().text = "Use the mouse" + "\n" + "to control the" + "\n" + "scanner. Click"  + "\n" + "on the patient"  + "\n" + "to scan them";
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
