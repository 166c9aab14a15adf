using UnityEngine;

public class NextPageEmails : MonoBehaviour {

	public AudioClip select;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
        audio.PlayOneShot(select);
		// Looked up by object name on every click, so the preview object must be named "Email
		// Preview".
		GameObject.Find("Email Preview").GetComponent<AssignEmailsToSlots>().nextPage();
	}
}
