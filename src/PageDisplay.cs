using UnityEngine;

public class PageDisplay : MonoBehaviour {

	private int currentPage;
	private int pages;
	
	private AssignEmailsToSlots assignEmail;
	
	// Use this for initialization
	void Start () 
	{
		assignEmail = GameObject.Find("Email Preview").GetComponent<AssignEmailsToSlots>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Copied every frame so the label follows page changes without notification.
		currentPage = assignEmail.currentPage;
		pages = assignEmail.pages;
		
		// Shows as "current/total", e.g. "2/5".
		GetComponent<TextMesh>().text = ("" + currentPage + "/" + pages);
		
	}
}
