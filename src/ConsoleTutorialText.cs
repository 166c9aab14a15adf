/*
 * Sets the attached TextMesh to fixed console usage instructions on start.
 */
using UnityEngine;

public class ConsoleTutorialText : MonoBehaviour {

	AutoType autoType;

	void Start () {
		GetComponent<TextMesh> ().text = "Type commands into the \nconsole to diagnose, or \ndischarge, patients";
	}
	
	void Update () {}
}
