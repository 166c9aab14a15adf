using UnityEngine;

public class ClickToRemoveEmailWarningBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Space closes the warning box as well as a click, and polls every frame.
		if (Input.GetKeyDown(KeyCode.Space)) {
			GameObject.Find("Main Camera").GetComponent<WarningBox>().DeactivateOnClick();
		}
	}

	void OnMouseDown() {
		// OnMouseDown only fires if this object has a collider.
		GameObject.Find("Main Camera").GetComponent<WarningBox>().DeactivateOnClick();
	}
}
