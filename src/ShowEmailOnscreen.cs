using UnityEngine;
using System.Collections.Generic;


/*these scripts are assigned to the gameobject emailslot and are the start of most of the emailing system.  this script activates the preview email on clicking
and it also assigns the from and subject line to the email.
*/



public class ShowEmailOnscreen : MonoBehaviour 
{
	public GameObject from;
	public GameObject subject;
	public GameObject emailPreview;
	private Email email;
	public AudioClip select;
	public Color normalColor = Color.white;
	public Color highlighted = Color.yellow;
	
	public List<TextMesh> emailPreviews = new List<TextMesh>();
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AssignEmailInfoToObjects(Email e)
	{
		string senderFullName = GetSenderFullName(e.nameForRef);
		
		// Each branch rebuilds the slot line in a colour: red for priority, green for new, white
		// otherwise.
		if (e.priority)
		{
			GetComponent<DestroyVectorLine>().destroyLines();
			GetComponent<VectrosityTests>().color = Color.red;
			GetComponent<ReActivateVectorLines>().ReActivateVectors();
			from.GetComponent<TextMesh>().text = ("!! " + senderFullName);
			subject.GetComponent<TextMesh>().text = GetComponent<DecreaseFontSize>().DecreaseFont(e.subject);
		}
		else if (e.newEmail && e.body.Length > 1)
		{
			GetComponent<DestroyVectorLine>().destroyLines();
			GetComponent<VectrosityTests>().color = Color.green;
			GetComponent<ReActivateVectorLines>().ReActivateVectors();
			from.GetComponent<TextMesh>().text = (senderFullName);
			subject.GetComponent<TextMesh>().text = GetComponent<DecreaseFontSize>().DecreaseFont(e.subject);
		}
		else if (e.body.Length > 1)
		{
			GetComponent<DestroyVectorLine>().destroyLines();
			GetComponent<VectrosityTests>().color = Color.white;
			GetComponent<ReActivateVectorLines>().ReActivateVectors();
			from.GetComponent<TextMesh>().text = (senderFullName);
			subject.GetComponent<TextMesh>().text = GetComponent<DecreaseFontSize>().DecreaseFont(e.subject);
		}
		else
		{
			GetComponent<DestroyVectorLine>().destroyLines();
			GetComponent<VectrosityTests>().color = Color.white;
			GetComponent<ReActivateVectorLines>().ReActivateVectors();
			from.GetComponent<TextMesh>().text = " ";
			subject.GetComponent<TextMesh>().text = " ";
		}
		
		email = e;
	}
	
	public void OnMouseDown()
	{
		audio.PlayOneShot(select);
		emailPreview.GetComponent<PreviewEmail>().PreviewEmailOnScreen(email);
		
		// Resets every slot's text before highlighting this slot's children, so only one stays
		// highlighted.
		foreach(TextMesh mesh in emailPreviews)
		{
			mesh.color = normalColor;
		}

		foreach (TextMesh mesh in GetComponentsInChildren<TextMesh>())
		{
			mesh.color = highlighted;
		}
	
		MarkAsRead(email);
	}
	
	//when this is selected from the email viewer then the email that is selected is no lonmger a "new" email.  The following methods facilitates making and email "not new"
	private void MarkAsRead( Email email)
	{
		GameObject.Find("Player Stats").GetComponent<PlayerStats>().MarkAsRead(email);
	}
	
	//this is used to display the senders full name
	private string GetSenderFullName(string name)
	{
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
