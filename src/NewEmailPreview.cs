/*
 * Shows a selected email in UI Text fields with the sender's address, picture and full name. For
 * "normal" emails it copies the reply data (priority words, reward messages, choice indices,
 * special type) into public fields that NewEmailConsole reads when the player types. Awake builds
 * two lookups keyed by sender reference names and seeds prevEmailBody. Previewing the same body
 * again, or a " " body, changes nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using Launchie.Core;
using UnityEngine.UI;

public class NewEmailPreview : MonoBehaviour {
	
	public Text body;
	public Text priorityMessage;
	public Text emailFrom;
	public Text consoleFrom;
	public Text errorMessage;

	public Image profilePic;
	
	public string prevEmailBody;
	
	public string priorityWord;
	public string priorityWord2;
	public string priorityRewardMessage;
	public string priorityRewardMessage2;
	public string specialType;
	
	public int choiceIndex;
	public int choiceIndex2;
	public int specialTypeIndex;
	
	public Sprite[] profilePics;

	//for the dictionaries to assign profile pictures to emails
	private string playerName;
	
	private Dictionary<string,Sprite> namesAndProfilePics = new Dictionary<string, Sprite>();
	private Dictionary<string, string> namesAndEmails = new Dictionary<string, string>();

	public List<string> priorityWords = new List<string>();
	
	// Use this for initialization
	void Awake () 
	{
		// "x" cannot equal a real body, so the first preview always runs. Its length of 1 also
		// makes the console ignore input until then.
		prevEmailBody = "x";
		playerName = GameObject.Find("Player Stats").GetComponent<PlayerStats>().playerName;
		priorityWord = " ";
		CreateProfilePicDictionary();
		CreateEmailDictionary();
	}
	
	public void PreviewEmailOnScreen(Email e)
	{
		// Reclicking the current email keeps its state, and slots whose body is " " are skipped.
		if((prevEmailBody != e.body)&&(e.body != " "))
		{
			priorityWords.Clear();
			
			if (e.greeting.ToLower().Contains("player"))
			{
				// Replaces "player" in any letter case with the stored name. For example, "Dear
				// Player," with playerName "P1" becomes "Dear P1,".
				string namedGreeting = e.greeting.Replace("player", playerName, System.StringComparison.OrdinalIgnoreCase);
				// The NewInsertNewLine component on this object formats the joined greeting, body,
				// ending and sender into one block.
				body.text = GetComponent<NewInsertNewLine>().InsertNewLine(namedGreeting + "\n\n" + e.body + "\n\n" + e.end + "\n\n" + e.from);
			}
			else
			{
				body.text = GetComponent<NewInsertNewLine>().InsertNewLine(e.greeting + "\n\n" + e.body + "\n\n" + e.end + "\n\n" + e.from);
			}
			
			emailFrom.text = GetEmailString(e.nameForRef);
			DisplayProfilePic(e.nameForRef);  //this displays the profile pic for the sender
			consoleFrom.text = GetSenderFullName(e.nameForRef);  //this is to display the full name in the console box at the top right of email
			
			errorMessage.text = " ";
			
			
			// Non-normal emails only update prevEmailBody and clear the prompt. The reply fields
			// keep the values of the last normal email.
			if (e.emailType == "normal")
			{
				priorityMessage.text = ">" + e.priorityMessage;
				priorityWords.Add(e.priorityWord);
				priorityWord = e.priorityWord;
				priorityRewardMessage = e.priorityRewardMessage;
				prevEmailBody = e.body;
				choiceIndex = e.choiceIndex;
				choiceIndex2 = e.choiceIndex2;
				priorityWord2 = e.priorityWord2;
				priorityRewardMessage2 = e.priorityRewardMessage2;
				
				// A null special type becomes " ", which the console treats as no special type.
				if(e.specialType != null)
				{
					specialType = e.specialType;
					specialTypeIndex = e.specialTypeIndex;
					Debug.Log("specialtype recorded");
				}
				else
				{
					specialType = " ";
				}
			}
			else
			{
				priorityMessage.text = " ";
				prevEmailBody = e.body;
			}
		}
	}
	
	//used to sort out the dictionary of profile pics
	private void CreateProfilePicDictionary()
	{
		// profilePics needs at least nine entries. Index 7 is left out here because
		// DisplayProfilePic uses it as the fallback for unknown senders.
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_TEO, profilePics[0]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_KING, profilePics[1]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_JANE, profilePics[2]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_ARMONDO, profilePics[3]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_DENNIS, profilePics[4]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_HACKER, profilePics[5]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_ADMIN, profilePics[6]);
		namesAndProfilePics.Add(CoreValues.ValueManager.GET_NEWS, profilePics[8]);
	}
	
	private void CreateEmailDictionary()
	{
		namesAndEmails.Add(CoreValues.ValueManager.GET_TEO, CoreValues.ValueManager.GET_TEOEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_KING, CoreValues.ValueManager.GET_KINGEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_JANE, CoreValues.ValueManager.GET_JANEEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_ARMONDO, CoreValues.ValueManager.GET_ARMONDOEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_DENNIS, CoreValues.ValueManager.GET_DENNISEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_HACKER, CoreValues.ValueManager.GET_HACKEREMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_ADMIN, CoreValues.ValueManager.GET_ADMINEMAIL);
		namesAndEmails.Add(CoreValues.ValueManager.GET_NEWS, CoreValues.ValueManager.GET_NEWSEMAIL);
	}
	
	private string GetEmailString(string name)
	{
		string email;
		
		// The name is lowered before lookup. A miss leaves email null, so the fixed directory
		// address is returned.
		namesAndEmails.TryGetValue(name.ToLower(), out email);
		
		if(string.IsNullOrEmpty(email))
		{
			return "maildirectory@sors.org";
		}
		else
		{
			return email;
		}
	}
	
	private void DisplayProfilePic(string name)
	{
		Sprite sprite;

		namesAndProfilePics.TryGetValue(name.ToLower(), out sprite);
			
		// A Unity object tests false when null, so any name missing from the lookup gets the
		// fallback sprite 7.
		if(sprite)
		{
			profilePic.sprite = sprite;
		}
		else
		{
			profilePic.sprite = profilePics[7];
		}
	}
	
	//this is used to display the senders full name
	private string GetSenderFullName(string name)
	{
		// These are exact, case-sensitive comparisons, unlike the lowered lookups above. The
		// hacker and news names fall through to the unknown full name.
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
