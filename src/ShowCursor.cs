using UnityEngine;

public class ShowCursor : MonoBehaviour {

	void Start () {
		// Visibility is set only once, at start.
		Screen.showCursor = true; //UI cursor stays on screen at all times 
	}
	
	void Update () {
	}
}
