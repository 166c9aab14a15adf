/*
 * Forwards a click to the assigner's prevPage to show earlier emails.
 */
using UnityEngine;

public class NewPrevEmailPage : MonoBehaviour {

	public NewAssignEmailsToSlots assignEmails;

	public void OnClick()
	{
		assignEmails.prevPage();
	}
}
