/*
 * Shows a selected email in separate TextMesh objects for body, sender, greeting, sign-off and
 * headers, passing most through InsertLineBreak. For "normal" emails it stores the reply data
 * (priority words, reward messages, choice indices, special type) in public fields. It also drives
 * the console TreatmentRoomText to announce the sender. Awake builds the name lookups for
 * addresses and pictures and seeds prevEmailBody. Repeat or " " bodies are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using Launchie.Core;


//this displays the email 
public class PreviewEmail : MonoBehaviour 
{
	public GameObject body;
	public GameObject from;
	public GameObject greeting;
	public GameObject signOff;
	public GameObject priorityMessage;
	public GameObject consoleFrom;
	public GameObject errorMessage;
	public GameObject emailFrom;
	public GameObject emailTo;
	
	public SpriteRenderer profilePic;
	
	public int cutOff;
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
		// A one-character seed that no real body matches, so the first preview always runs.
		prevEmailBody = "x";
		playerName = GameObject.Find("Player Stats").GetComponent<PlayerStats>().playerName;
		priorityWord = " ";
		CreateProfilePicDictionary();
		CreateEmailDictionary();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void PreviewEmailOnScreen(Email e)
	{
		// Skips reclicks on the current email and empty slots whose body is " ".
		if((prevEmailBody != e.body)&&(e.body != " "))
		{
			priorityWords.Clear();
			
			body.GetComponent<TextMesh>().text = body.GetComponent<InsertLineBreak>().InsertLineBreaks(e.body);
			from.GetComponent<TextMesh>().text = from.GetComponent<InsertLineBreak>().InsertLineBreaks(e.from);
			
			if (e.greeting.ToLower().Contains("player"))
			{
				// Case-insensitive swap of "player" for the stored name. For example, "Hi PLAYER"
				// with playerName "P1" gives "Hi P1".
				greeting.GetComponent<TextMesh>().text = e.greeting.Replace("player", playerName, System.StringComparison.OrdinalIgnoreCase);
			}
			else
			{
				greeting.GetComponent<TextMesh>().text = e.greeting;
			}
			
			emailFrom.GetComponent<TextMesh>().text = "From: " + GetEmailString(e.nameForRef);
			// The To line is built from playerName plus a fixed domain, not from the email.
			emailTo.GetComponent<TextMesh>().text = "To: " + playerName + "@sors.org";
			signOff.GetComponent<TextMesh>().text = signOff.GetComponent<InsertLineBreak>().InsertLineBreaks(e.end);
			DisplayProfilePic(e.nameForRef);  //this displays the profile pic for the sender
			// The message must be set before Intro runs, since Intro presents whatever message
			// holds at that moment.
			consoleFrom.GetComponent<TreatmentRoomText>().message = "Connected to: " + GetSenderFullName(e.nameForRef);  //this is to display the full name in the console box at the top right of email
			consoleFrom.GetComponent<TreatmentRoomText>().Intro();
			
			// Clears any console error left from the previous email.
			errorMessage.GetComponent<TextMesh>().text = string.Empty;
			
			
			// Only normal emails update the reply fields; other types keep the last normal email's
			// values while prevEmailBody moves on.
			if (e.emailType == "normal")
			{
				priorityMessage.GetComponent<TextMesh>().text = priorityMessage.GetComponent<InsertLineBreak>().InsertLineBreaks(e.priorityMessage);
				priorityWords.Add(e.priorityWord);
				priorityWord = e.priorityWord;
				priorityRewardMessage = e.priorityRewardMessage;
				prevEmailBody = e.body;
				choiceIndex = e.choiceIndex;
				choiceIndex2 = e.choiceIndex2;
				priorityWord2 = e.priorityWord2;
				priorityRewardMessage2 = e.priorityRewardMessage2;
				
				// A null special type is stored as " ", the value that means no special type.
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
				priorityMessage.GetComponent<TextMesh>().text = " ";
				prevEmailBody = e.body;
			}
		}
	}
	
	//used to sort out the dictionary of profile pics
	private void CreateProfilePicDictionary()
	{
		// profilePics must hold at least nine sprites. Index 7 is kept for unknown senders in
		// DisplayProfilePic.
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
		
		// Looks up the lowered name. On a miss, email stays null and the directory address is
		// returned instead.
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
			
		// A Unity object compares as false when null, so names not in the lookup show sprite 7.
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
		// These comparisons are exact and case-sensitive. The hacker and news names fall through
		// to the unknown full name.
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
