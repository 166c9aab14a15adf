using UnityEngine;

public class PrevPageEmails : MonoBehaviour 
{
	public AudioClip select;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown () 
	{
        // Looked up by object name on every click, like the next-page button.
        audio.PlayOneShot(select);
		GameObject.Find("Email Preview").GetComponent<AssignEmailsToSlots>().prevPage();
	}
}
