using UnityEngine;

/// <summary>
/// Sets a fixed two-line label on this object's TextMesh at start.
/// </summary>
public class GraphRefText : MonoBehaviour {

    AutoType autoType;

	// Use this for initialization
	void Start () {
        GetComponent<TextMesh>().text = "View graph " + "\n" + "patterns here";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
