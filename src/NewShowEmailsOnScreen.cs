/*
 * Fills one email slot's sender and subject from an Email and picks priority or normal button
 * styling. Clicking the slot previews the stored email and highlights only this slot among those
 * in emailBlocks. It then marks the email read through PlayerStats. AssignEmailInfoToObjects must
 * run before a click, since the click uses the email it stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewShowEmailsOnScreen : MonoBehaviour
{
	public Text from;
	public Text subject;
	public NewEmailPreview emailPreview;
	private Email email;
	public AudioClip select;
	public Color normalColor = Color.white;
	public Color highlighted = Color.yellow;
	public DisplaySenderButton displayButtons;
	
	public List<Text> emailBlocks = new List<Text>();
	
	public void AssignEmailInfoToObjects(Email e)
	{
		string senderFullName = GetSenderFullName(e.nameForRef);
		
		// Priority is tested first, so a priority email gets priority styling whether new or not.
		if (e.priority)
		{
			from.text = senderFullName;
			subject.text = e.subject;
			displayButtons.DisplayPriority ();
		}
		else if (e.newEmail && e.body.Length > 1)
		{
			from.text = senderFullName;
			subject.text = e.subject;
			displayButtons.DisplayNormal ();
		}
		else if (e.body.Length > 1)
		{
			from.text = senderFullName;
			subject.text = e.subject;
			displayButtons.DisplayNormal ();
		}
		else
		{
			// A body of one character or less marks an empty slot, shown with blank single-space
			// texts.
			from.text = " ";
			subject.text = " ";
			displayButtons.DisplayNormal ();
		}
		
		email = e;
	}
	
	public void OnMouseDown()
	{
		audio.PlayOneShot(select);
		emailPreview.PreviewEmailOnScreen(email);
		
		// All slots are reset before this slot's children are highlighted, so only the clicked
		// slot stays highlighted.
		foreach(var e in emailBlocks)
		{
			e.color = normalColor;
		}

		foreach (var t in GetComponentsInChildren<Text>())
		{
			t.color = highlighted;
		}
	
		MarkAsRead(email);
	}
	
	//when this is selected from the email viewer then the email that is selected is no lonmger a "new" email.  The following methods facilitates making and email "not new"
	private void MarkAsRead( Email email)
	{
		// The PlayerStats object is looked up by name on every click.
		GameObject.Find("Player Stats").GetComponent<PlayerStats>().MarkAsRead(email);
	}
	
	//this is used to display the senders full name
	private string GetSenderFullName(string name)
	{
		// Maps an exact sender name to its full display name. Unmatched names return the unknown
		// full name.
		if (name == CoreValues.ValueManager.GET_TEO)
		{
			return CoreValues.ValueManager.GET_TEOFULLNAME;
		}
		else if (name == CoreValues.ValueManager.GET_KING)
		{
			return CoreValues.ValueManager.GET_KINGFULLNAME;
		}
		else if (name == CoreValues.ValueManager.GET_JANE)
		{
			return CoreValues.ValueManager.GET_JANEFULLNAME;
		}
		else if (name == CoreValues.ValueManager.GET_ARMONDO)
		{
			return CoreValues.ValueManager.GET_ARMONODOFULLNAME;
		}
		else if (name == CoreValues.ValueManager.GET_DENNIS)
		{
			return CoreValues.ValueManager.GET_DENNISFULLNAME;
		}
		else if (name == CoreValues.ValueManager.GET_ADMIN)
		{
			return CoreValues.ValueManager.GET_ADMINFULLNAME;
		}
		else
		{
			return CoreValues.ValueManager.GET_UNKNOWNFULLNAME;
		}
	}
}
