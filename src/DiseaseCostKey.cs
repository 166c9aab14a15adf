using UnityEngine;

/// <summary>
/// Class name "DiseaseCostKey"
/// 
/// Class sets the correct text on the disease cost key/
/// </summary>
public class DiseaseCostKey : MonoBehaviour {

	void Start () {
		// Rich-text color tags color each part of the key.
		GetComponent<TextMesh> ().text = "<color=white>Treatment Cost Key:</color> <color=green>Green is cheap,</color> <color=yellow>Yellow is average,</color> <color=red>Red is expensive</color>";
	}

	void Update () {}
}
