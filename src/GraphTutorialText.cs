using UnityEngine;

/// <summary>
/// Sets a fixed three-line tutorial label on this object's TextMesh at start.
/// </summary>
public class GraphTutorialText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<TextMesh>().text = "Graph points appear here."+"\n"+"Look for patterns to diagnose " +"\n" +"the patient";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
