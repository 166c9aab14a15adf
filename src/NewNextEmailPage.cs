/*
 * Forwards a click to the assigner's nextPage to show later emails.
 */
using UnityEngine;

public class NewNextEmailPage : MonoBehaviour {

	public NewAssignEmailsToSlots assignEmails;

	public void OnClick()
	{
		assignEmails.nextPage();
	}
}
