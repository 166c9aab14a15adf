/*
 * Parses comma-separated text lines into Email records and shows the player's active emails four
 * to a page in on-screen slots. A normal line fills subject, greeting, body, reference name, end,
 * sender and optional priority fields. A special line instead carries cheat-word types: a
 * generated word replaces a code in its body and is registered with PlayerStats.
 * AssignEmailsToSlots shares PlayerStats' activeEmails list, works out the page count, and copies
 * the current page's emails into the slots, using a blank Email for empty ones. It then opens the
 * first slot, sets the next button's colour, and at start saves the game unless
 * PlayerStats.levelSelect is true.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

/// <summary>
/// Serializable lets Unity store and show Email fields, so public List&lt;Email&gt; fields on
/// components appear in the inspector.
/// </summary>
[System.Serializable]
public class Email
{
    public string greeting, body, end, subject, from;
    public string priorityMessage;
    public string nameForRef;
    public int choiceIndex, choiceIndex2;
    public bool priority, chosen;
	public string priorityWord;
	public string priorityRewardMessage;
	public string priorityWord2;
	public string priorityRewardMessage2;
	/// <summary>
	/// specialType and specialTypeIndex are set only when a normal line has exactly the full field
	/// count (15 quoted, 16 unquoted); otherwise specialType stays null.
	/// </summary>
	public string specialType;
	public int specialTypeIndex;
	/// <summary>
	/// Every constructor sets newEmail to true; NextButtonFlashStartStop and the slot animation in
	/// NewAssignEmailsToSlots read it to pick out unseen emails.
	/// </summary>
	public bool newEmail;
	/// <summary>
	/// Set only by the special-email constructor: tempCheatWordType names a one-use cheat type, and
	/// unlockedCheatWord names the type used when that field is a single space.
	/// </summary>
	public string tempCheatWordType;
	public string unlockedCheatWord;
	/// <summary>
	/// The parsing constructors set this to "normal" or "special"; the blank constructor leaves it
	/// null.
	/// </summary>
	public string emailType;
	
	/// <summary>
	/// Blank email used to fill unused slots on a page; its choice indexes are the no-email index,
	/// as the parsed constructors give priority-only records.
	/// </summary>
	public Email()
    {
        subject = " ";
        body = " ";
        greeting = " ";
        from = " ";
        end = " ";
        priority = false;
        priorityWord = " ";
        nameForRef = " ";
        priorityRewardMessage = " ";
        choiceIndex = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
        priorityWord2 = " ";
        priorityRewardMessage2 = " ";
        choiceIndex2 = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
        chosen = false;
		newEmail = true;		
    }

    /// <summary>
    /// Parses one normal email line. With a double-quoted body the order is subject, greeting,
    /// body, reference name, end, then optional sender, priority flag, priority message, word,
    /// reward message, choice index, second word, second reward message, second choice index,
    /// special type and special index. Without quotes the body is the third plain field and every
    /// later index is one higher. Empty fields are dropped after splitting, so an empty column
    /// shifts each later field one place left.
    /// </summary>
    public Email(string line)
    {
        
	    char marker = ',';
	    char quote = '"';

	    emailType = "normal";
	
    	// The body must sit between a pair of double quotes; only the first pair is used, so the
    	// body cannot itself contain a quote.
    	if (line.IndexOf(quote) != -1)
    	{
    	    int firstIndex = line.IndexOf(quote);
    	    int lastIndex = line.IndexOf(quote, firstIndex + 1);
    	    body = line.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
    	    // The body is cut out and the quotes become commas so the remaining fields split
    	    // cleanly.
    	    string withoutBody = line.Remove(firstIndex + 1, body.Length).Insert(firstIndex + 1, ",");
    	    string fieldsLine = withoutBody.Replace(quote, marker);
    	    // Example: Subj,Hi,"a, b",Ref,Bye becomes Subj,Hi,,,,,Ref,Bye, which splits to Subj,
    	    // Hi, Ref, Bye once blanks are removed, while the body keeps its comma.
    	    string[] splitString = fieldsLine.Split(marker);
    	    //remove any empty strings
    	    splitString = splitString.Where(x => !string.IsNullOrEmpty(x)).ToArray();
    	    // Fewer than four remaining fields only logs, so subject, greeting, reference and end
    	    // stay unset.
    	    if (splitString.Length < 4)
    	    {
    	        Debug.Log("email does not have all the right parts!");
    	    }
    	    else
    	    {
    	        subject = splitString[0];
    	        greeting = splitString[1];
    	        nameForRef = splitString[2];
    	        end = splitString[3];

    	        // A fifth field is the sender; without it the sender is a single space.
    	        if (splitString.Count() == 4)
    	        {
    	            from = " ";
    	        }
    	        else
    	        {
    	            from = splitString[4];
    	        }

    	        priority = false;
    	        priorityMessage = " ";
    	        priorityWord = " ";
    	        priorityRewardMessage = " ";
    	        priorityWord2 = " ";
    	        priorityRewardMessage2 = " ";
    	        // Exactly six fields with a TRUE flag (any letter case) make a priority email that
    	        // has no reply words and the no-email choice indexes.
    	        if (splitString.Length == 6 && splitString[5].ToUpper() == "TRUE")
    	        {
    	            priority = true;
    	            priorityMessage = " ";
    	            priorityWord = " ";
    	            priorityRewardMessage = " ";
    	            choiceIndex = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
    	            priorityWord2 = " ";
    	            priorityRewardMessage2 = " ";
    	            choiceIndex2 = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
    	        }

    	        // More than six fields read the full priority block up to index 12, so such a line
    	        // needs at least 13 fields, and int.Parse throws if a choice index is not a whole
    	        // number.
    	        if (splitString.Length > 6 && splitString[5] != string.Empty)
    	        {
    	            if (splitString[5].ToUpper() == "TRUE")
    	            {
    	                priority = true;
    	            }
    	            else
    	            {
    	                priority = false;
    	            }

    	            priorityMessage = splitString[6];
    	            priorityWord = splitString[7];
    	            priorityRewardMessage = splitString[8];
    	            choiceIndex = int.Parse(splitString[9]);
    	            priorityWord2 = splitString[10];
    	            priorityRewardMessage2 = splitString[11];
    	            choiceIndex2 = int.Parse(splitString[12]);
    	            chosen = false;

    	            // The special type is read only with exactly 15 fields; 13 or 14 fields leave
    	            // it unset.
    	            if (splitString.Length == 15)
    	            {
    	                specialType = splitString[13];
    	                specialTypeIndex = int.Parse(splitString[14]);
    	            }
    	        }
            }

    	}
	    else
	    {
	        // Without quotes the body cannot contain commas, because every comma starts a new
	        // field.
	        string[] splitString = line.Split(marker);
	        //remove any empty strings
	        splitString = splitString.Where(x => !string.IsNullOrEmpty(x)).ToArray();
	        // The minimum here is five fields because the body is one of them.
	        if (splitString.Length < 5)
	        {
	            Debug.Log("email does not have all the right parts!");
	        }
	        else
	        {
	            subject = splitString[0];
	            greeting = splitString[1];
	            body = splitString[2];
	            nameForRef = splitString[3];
	            end = splitString[4];

	            if (splitString.Length == 5)
	            {
	                from = " ";
	            }
	            else
	            {
	                from = splitString[5];
	            }

	            priority = false;
	            priorityMessage = " ";
	            priorityWord = " ";
	            priorityRewardMessage = " ";
	            priorityWord2 = " ";
	            priorityRewardMessage2 = " ";
	
	            // These are the same priority rules as the quoted branch with each index one
	            // higher. Exactly seven fields with TRUE make a priority email without words, more
	            // than seven need at least 14 fields, and exactly 16 add the special type.
	            if (splitString.Length == 7 && splitString[6].ToUpper() == "TRUE")
	            {
	                priority = true;
	                priorityMessage = " ";
	                priorityWord = " ";
	                priorityRewardMessage = " ";
	                choiceIndex = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
	                priorityWord2 = " ";
	                priorityRewardMessage2 = " ";
	                choiceIndex2 = CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND;
	            }
	            else if (splitString.Length > 7)
	            {
	                if (splitString[6].ToUpper() == "TRUE")
	                {
	                    priority = true;
	                }
	                else
	                {
	                    priority = false;
	                }
	
	                priorityMessage = splitString[7];
	                priorityWord = splitString[8];
	                priorityRewardMessage = splitString[9];
	                choiceIndex = int.Parse(splitString[10]);
	                priorityWord2 = splitString[11];
	                priorityRewardMessage2 = splitString[12];
	                choiceIndex2 = int.Parse(splitString[13]);
	                chosen = false;
	
	                if (splitString.Length == 16)
	                {
	                    specialType = splitString[14];
	                    specialTypeIndex = int.Parse(splitString[15]);
	                }
	            }
	        }
		}
	
		newEmail = true;

    }
	
	/// <summary>
	/// Parses a special email line; the int argument is never read and only selects this overload.
	/// Fields follow the normal layout up to the sender, then an optional one-use cheat type and an
	/// unlock cheat type, each one index higher when the body is unquoted. After parsing, any
	/// cheat-word code in the body is replaced by a generated word.
	/// </summary>
	public Email(string line, int noUse)
	{
	    char marker = ',';
	    char quote = '"';
	    emailType = "special";
	
	    if (line.IndexOf(quote) != -1)
        {
            int firstIndex = line.IndexOf(quote);
            int lastIndex = line.IndexOf(quote, firstIndex + 1);
            body = line.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
            string withoutBody = line.Remove(firstIndex + 1, body.Length).Insert(firstIndex + 1, ",");
            string fieldsLine = withoutBody.Replace(quote, marker);
            string[] splitString = fieldsLine.Split(marker);
            //remove any empty strings
            splitString = splitString.Where(x => !string.IsNullOrEmpty(x)).ToArray();

            if (splitString.Length < 4)
            {
                Debug.Log("email does not have all the right parts!");
            }
            else
            {
                subject = splitString[0];
                greeting = splitString[1];
                nameForRef = splitString[2];
                end = splitString[3];

                if (splitString.Count() == 4)
                {
                    from = " ";
                }
                else
                {
                    from = splitString[4];
                }

                if (splitString.Length > 5)
                {
                    tempCheatWordType = splitString[5];

                    if (splitString.Length > 6)
                    {
                        unlockedCheatWord = splitString[6];
                    }
                }
            }

        }
        else
        {
            string[] splitString = line.Split(marker);
            //remove any empty strings
            splitString = splitString.Where(x => !string.IsNullOrEmpty(x)).ToArray();
            if (splitString.Length < 5)
            {
                Debug.Log("email does not have all the right parts!");
            }
            else
            {
                subject = splitString[0];
                greeting = splitString[1];
                body = splitString[2];
                nameForRef = splitString[3];
                end = splitString[4];

                if (splitString.Length == 5)
                {
                    from = " ";
                }
                else
                {
                    from = splitString[5];
                }

                if (splitString.Length > 6)
                {
                    tempCheatWordType = splitString[6];

                    if (splitString.Length > 7)
                    {
                        unlockedCheatWord = splitString[7];
                    }
                }
            }

        }

        // This runs once after both branches; a body without the code comes back unchanged and
        // nothing is registered with PlayerStats.
        body = InsertTempCheatWord(body, tempCheatWordType, unlockedCheatWord);
		newEmail = true;
	}
	
	/// <summary>
	/// A one-use field of exactly one space means the unlock type is used instead. Replace swaps
	/// every occurrence of the code for the same word, since the word is generated once before the
	/// call.
	/// </summary>
	string InsertTempCheatWord(string emailBody, string oneUse, string unlock)
	{
	    //search body for code
	    if (emailBody.Contains(CoreValues.ValueManager.GET_EMAILCHEATWORDCODE))
	    {
	        if (oneUse == " ")
	        {
	            emailBody = emailBody.Replace(CoreValues.ValueManager.GET_EMAILCHEATWORDCODE, GenerateOneUseCheatWord(unlock));
	        }
	        else
	        {
	            emailBody = emailBody.Replace(CoreValues.ValueManager.GET_EMAILCHEATWORDCODE, GenerateOneUseCheatWord(oneUse));
	        }
	    }
	
	    return emailBody;
	}
	
	/// <summary>
	/// Builds the word as the type's prefix string plus a random number from 0 to 99 (Random.Range
	/// with ints excludes the maximum), for example prefix plus 42. The extra-time type registers
	/// it as a one-use word, and the four other types unlock it as a cheat word. PlayerStats gets
	/// the plain word; only the returned copy is wrapped in Unity rich-text lime colour tags. An
	/// unknown type registers nothing and returns "none".
	/// </summary>
	string GenerateOneUseCheatWord(string type)
	{
	    int number = UnityEngine.Random.Range(0, 100);
	
	    //time
	    if (type == CoreValues.ValueManager.GET_EXTRATIME)
	    {
	        string oneUseWord = CoreValues.ValueManager.Get_extraTimeString + number.ToString();
	        // GameObject.Find looks up the Player Stats object by name on each call, so that
	        // object must exist in the loaded scene.
	        GameObject.Find("Player Stats").GetComponent<PlayerStats>().AddOneUseCheatWord(oneUseWord);
	        oneUseWord = "<color=lime>" + oneUseWord + "</color>";
	        return oneUseWord;
	    }
	    else if (type == CoreValues.ValueManager.GET_CLEARGRAPH)
	    {
	        string unlockWord = CoreValues.ValueManager.Get_clearGraphString + number.ToString();
	        GameObject.Find("Player Stats").GetComponent<PlayerStats>().UnlockCheatWord(unlockWord);
	        unlockWord = "<color=lime>" + unlockWord + "</color>";
	        return unlockWord;
	    }
	    else if (type == CoreValues.ValueManager.GET_REMOVEPOINT)
	    {
	        string unlockWord = CoreValues.ValueManager.Get_removePointString + number.ToString();
	        GameObject.Find("Player Stats").GetComponent<PlayerStats>().UnlockCheatWord(unlockWord);
	        unlockWord = "<color=lime>" + unlockWord + "</color>";
	        return unlockWord;
	    }
	    else if (type == CoreValues.ValueManager.GET_REDUCENOISE)
	    {
	        string unlockWord = CoreValues.ValueManager.Get_reduceNoiseString + number.ToString();
	        GameObject.Find("Player Stats").GetComponent<PlayerStats>().UnlockCheatWord(unlockWord);
	        unlockWord = "<color=lime>" + unlockWord + "</color>";
	        return unlockWord;
	    }
	    else if (type == CoreValues.ValueManager.GET_REMOVEPATIENT)
	    {
	        string unlockWord = CoreValues.ValueManager.Get_removePatientString + number.ToString();
	        GameObject.Find("Player Stats").GetComponent<PlayerStats>().UnlockCheatWord(unlockWord);
	        unlockWord = "<color=lime>" + unlockWord + "</color>";
	        return unlockWord;
	    }
	
	    return "none";
	}
}

/// <summary>
/// A fixed four-slot pager over PlayerStats' active email list: email1 to email4 are the slots in
/// display order, next and back are the page buttons, and saving shows the autosave result.
/// </summary>
public class AssignEmailsToSlots : MonoBehaviour
{
    public GameObject email1, email2, email3, email4, next, back;
    /// <summary>
    /// Holds the page being shown; slots past the end of the list get a blank Email.
    /// </summary>
    private Email[] displayEmails = new Email[4];
    private List<Email> activeEmails;
    public int emailsPerPage = 4;
    /// <summary>
    /// pages is the ceiling of the list size divided by emailsPerPage, and currentPage counts from
    /// 1.
    /// </summary>
    public int pages, currentPage;
    private GameObject playerStats;
	public TextMesh saving;

    // Use this for initialization
    void Start()
    {
		playerStats = GameObject.Find("Player Stats");
        Screen.showCursor = true;
		// This is the same List object that PlayerStats holds, so emails added there show up here
		// once the pages are rebuilt.
		activeEmails = playerStats.GetComponent<PlayerStats>().activeEmails;
		CreateActiveEmailList();
		
		if (playerStats.GetComponent<PlayerStats>().levelSelect == false)
		{
			AutoSave();
		}
    }
	
	/// <summary>
	/// Public so other components can rebuild after the list changes: it recomputes the page count,
	/// returns to page 1, refills the slots and resets the buttons. EmailController calls it after
	/// each added email.
	/// </summary>
	public void CreateActiveEmailList()
	{
		pages = PaginationRequired(playerStats.GetComponent<PlayerStats>().activeEmails);
		currentPage = 1;
		WorkOutDisplayEmails();
		HideNextBackButtons();
	}

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Does nothing on the last page, so currentPage stays within 1 to pages; prevPage does the
    /// same at page 1.
    /// </summary>
    public void nextPage()
    {
        if (currentPage < pages)
        {
            currentPage++;
            WorkOutDisplayEmails();
            HideNextBackButtons();
        }
    }

    public void prevPage()
    {
        if (currentPage > 1)
        {
            currentPage--;
            WorkOutDisplayEmails();
            HideNextBackButtons();
        }
    }

    /// <summary>
    /// Ceiling division: 9 emails at 4 per page give (9 + 3) / 4 = 3 pages, 8 emails give 2, and an
    /// empty list gives 0.
    /// </summary>
    int PaginationRequired(List<Email> emailList)
    {
        return (emailList.Count + emailsPerPage - 1) / emailsPerPage;
    }

    void WorkOutDisplayEmails()
    {
        // Example: with 6 emails, page 2 starts at index 4, fills slots 0 and 1 with emails 4 and
        // 5, and gives slots 2 and 3 the blank Email.
        int startPosition = (currentPage - 1) * 4;
        // One blank Email is shared by every empty slot on the page.
        Email emptyEmail = new Email();
        //email1
        if (startPosition > activeEmails.Count - 1)
        {
            displayEmails[0] = emptyEmail;
        }
        else
        {
            displayEmails[0] = activeEmails[startPosition];
        }

        //email2
        if (startPosition + 1 > activeEmails.Count - 1)
        {
            displayEmails[1] = emptyEmail;
        }
        else
        {
            displayEmails[1] = activeEmails[startPosition + 1];
        }

        //email3
        if (startPosition + 2 > activeEmails.Count - 1)
        {
            displayEmails[2] = emptyEmail;
        }
        else
        {
            displayEmails[2] = activeEmails[startPosition + 2];
        }

        //email4
        if (startPosition + 3 > activeEmails.Count - 1)
        {
            displayEmails[3] = emptyEmail;
        }
        else
        {
            displayEmails[3] = activeEmails[startPosition + 3];
        }

        SendEmailsToSlots();
    }

    /// <summary>
    /// Fills the four slot objects, then simulates a click on the first so its content is
    /// previewed, then updates the next button's colour.
    /// </summary>
    void SendEmailsToSlots()
    {
        email1.GetComponent<ShowEmailOnscreen>().AssignEmailInfoToObjects(displayEmails[0]);
        email2.GetComponent<ShowEmailOnscreen>().AssignEmailInfoToObjects(displayEmails[1]);
        email3.GetComponent<ShowEmailOnscreen>().AssignEmailInfoToObjects(displayEmails[2]);
        email4.GetComponent<ShowEmailOnscreen>().AssignEmailInfoToObjects(displayEmails[3]);

        DisplayFirstEmail();
        NextButtonFlashStartStop();
    }

    /// <summary>
    /// On the last page next is hidden, and back is also hidden when there is only one page. Any
    /// other page shows both, including page 1, where prevPage does nothing.
    /// </summary>
    void HideNextBackButtons()
    {
        if (currentPage == pages)
        {
            next.SetActive(false);

            if (pages == 1)
            {
                back.SetActive(false);
            }
        }
        else
        {
            next.SetActive(true);
            back.SetActive(true);
        }
    }

    void DisplayFirstEmail()
    {
        email1.GetComponent<ShowEmailOnscreen>().OnMouseDown();
    }

    /// <summary>
    /// This only acts with more than four emails: index 4 is the first email on page 2. While that
    /// email is new and the player is on page 1, the next button is set to its highlight colour;
    /// otherwise its colour change is stopped.
    /// </summary>
    void NextButtonFlashStartStop()
    {
        if (activeEmails.Count > 4)
		{
			if (activeEmails[4].newEmail && currentPage == 1)
			{
			    next.GetComponent<ColourLerp>().StopLerp();
			    next.GetComponent<ColourLerp>().ChangeColourTo(next.GetComponent<ColourLerp>().to, "to");
			}
			else
			{
			    next.GetComponent<ColourLerp>().StopLerp();
			}
		}
    }
	
	/// <summary>
	/// Shows a saving message and saves the PlayerStats data. On a UnityException it shows "save
	/// failed", logs the error and returns; other exception types are not caught here.
	/// </summary>
	public void AutoSave()
	{
		saving.text = "saving...";

		try
		{
			CoreValues.SaveManager.SaveGame(playerStats.GetComponent<PlayerStats>());
		}
		catch (UnityException error)
		{
			saving.text = "save failed";
			Debug.Log(error);
			return;
		}

		// "game saved" shows after a save that worked, and clears after four seconds.
		StartCoroutine(DisplaySavedMessage());
	}

	IEnumerator DisplaySavedMessage()
	{
		saving.text = "game saved";
		yield return new WaitForSeconds(4);
		saving.text = " ";
	}
}
