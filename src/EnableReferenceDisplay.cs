using UnityEngine;

public class EnableReferenceDisplay : MonoBehaviour {

	private GameObject userRef;
	// Use this for initialization
	void Awake () {
		// Both objects must be found while still active, since GameObject.Find does not return
		// inactive objects.
		userRef = GameObject.Find("User Guide");
		userRef.GetComponent<UserReference>().userGuideDisplay = GameObject.Find("User Guide Display");
		userRef.SetActive(false);
		userRef.GetComponent<UserReference>().userGuideDisplay.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Enable() {
		// Only the guide is re-enabled; its display remains hidden until shown elsewhere.
		userRef.SetActive(true);
	}
}
