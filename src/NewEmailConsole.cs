/*
 * Checks the player's typed reply against the previewed email's two priority words, used as
 * case-insensitive regex patterns. On a match it records the email body in
 * PlayerStats.answeredEmailBodies, so each email can be answered only once. It then appends the
 * reply to the chat and turns the choice index into a game effect or new emails. Failures show an
 * error text that a coroutine blanks after errorDelay seconds, each outcome playing a good or bad
 * sound.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;  //this allows for regular expression search-contains-regex
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NewEmailConsole : MonoBehaviour 
{	
	public Text errorMessageDisplay;
	public NewEmailPreview previewEmail;
	private PlayerStats playerStats;
	
	public List<string> commands = new List<string>();

	private List<string> emailBodiesRepliedTo = new List<string>();

	private string priorityWord;
	private string priorityWord2;
	private RegexOptions ignoreCase = RegexOptions.IgnoreCase;

	private Dictionary<string, GameObject> consoleOptionObjects;

	public float errorDelay;
	public Text chatArea;
	public AudioClip audioGood;
	public AudioClip audioBad;
	
	// Use this for initialization
	void Start () 
	{
		emailBodiesRepliedTo.Clear();
		playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void searchPlayerInput(string playerInput)
	{
		// NewEmailPreview seeds prevEmailBody with "x" (length 1). Input is therefore ignored
		// until an email with a real body has been previewed.
		if (previewEmail.prevEmailBody.Length == 1)
			return;
		
		// The regexes ignore case anyway; the lowered text is what gets echoed into the chat.
		string lowerCase = playerInput.ToLower();  //this translates the input to lower case
		priorityWord = previewEmail.priorityWord;  //this gets the priorityWord from the preview email details
		priorityWord2 = previewEmail.priorityWord2;
		string currentEmailBody = previewEmail.prevEmailBody;

		// The priority words are used as patterns, so any regex metacharacters in them act as
		// syntax rather than literal text.
		Regex rx = new Regex(priorityWord, ignoreCase);
		Regex rx2 = new Regex(priorityWord2, ignoreCase);

		//the following does the search and then performs a method OR enters the next choice screen OR says you've already sent me a command back
		if(rx.IsMatch(lowerCase) && !playerStats.answeredEmailBodies.Contains(currentEmailBody) && priorityWord != "none")
		{
			playerStats.answeredEmailBodies.Add(currentEmailBody);
			chatArea.text += "\n<color=lime>" + lowerCase + "</color>\n>" + previewEmail.priorityRewardMessage;
			ProcessEmailsBasedOnChoiceIndex(previewEmail.choiceIndex, 1);

		}
		else if (rx2.IsMatch(lowerCase) && !playerStats.answeredEmailBodies.Contains(currentEmailBody) && priorityWord2 !="none")
		{
			playerStats.answeredEmailBodies.Add(currentEmailBody);
			chatArea.text += "\n<color=lime>" + lowerCase + "</color>\n>" + previewEmail.priorityRewardMessage2;
			ProcessEmailsBasedOnChoiceIndex(previewEmail.choiceIndex2, 2);
			// The preview sets specialType to " " when the email has none. Only emails carrying a
			// special type reach ChangeGameBasedOnPlayerChoice, and only through the second
			// choice.
			if(previewEmail.specialType != " ")
			{
				string typeOfChoice = previewEmail.specialType;
				int typesIndex = previewEmail.specialTypeIndex;
				playerStats.ChangeGameBasedOnPlayerChoice(typeOfChoice, typesIndex);
			}
		}
		else if (playerStats.answeredEmailBodies.Contains(currentEmailBody))
		{
			DisplayErrorMessage("You've already replied to this!");
		}
		else if (priorityWord2 == "none")
		{
			// The body is not added to answeredEmailBodies here, so this echo can repeat on every
			// later input.
			chatArea.text += "\n<color=lime>" + lowerCase + "</color>\n>" + previewEmail.priorityRewardMessage2;
		}
		else
		{
			DisplayErrorMessage("Invalid Command!");
		}
	}

	/// <summary>
	/// The good sound plays before any index test, so it also sounds for the no-email index. Listed
	/// CoreValues indices apply a stat change. Any other index is passed on as emails to add, and
	/// choiceEmailIndex picks AddChoiceEmails for 1 and AddChoiceEmails2 otherwise.
	/// </summary>
	private void ProcessEmailsBasedOnChoiceIndex( int index, int choiceEmailIndex)
	{
		PlayGoodSound();
		if(index == CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND)
		{
			return;
		}
		if (index == CoreValues.ValueManager.GET_INDEXFORSIDINGWITHHACKER)
		{
			playerStats.ConfirmSideWithHacker();
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORSIDINGWITHKING)
		{
			playerStats.sideWithKing = true;
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORSIDINGWITHTEO)
		{
			playerStats.sideWithTeo = true;
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFOROBJECTIVESACCURACYCHANGE)
		{
			playerStats.ChangeAccuracyObjective(80);
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORADDINGONEPATIENTTOBJECTIVES)
		{
			playerStats.AddPatientsToObjectives(1);
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORADDINGTWOPATIENTSTOBJECTIVES)
		{
			playerStats.AddPatientsToObjectives(2);
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORBEDUPGRADE)
		{
			playerStats.UpgradeBedSpeed();
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORSCANMOVEMENTUPGRADE)
		{
			playerStats.UpgradeScannerSpeed();
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORSCANNOISEUPGRADE)
		{
			playerStats.UpgradeScanNoise();
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORSCANRATEUPGRADE)
		{
			playerStats.UpgradeScanRate();
		}
		else if (index == CoreValues.ValueManager.GET_INDEXFORREDUCINGDIFFICULTY)
		{
			playerStats.SetNewAccuracyModifier(-10);
		}
		else if (choiceEmailIndex == 1)
		{
			playerStats.AddChoiceEmails(index);
		}
		else
		{
			playerStats.AddChoiceEmails2(index);
		}
	}

	private void DisplayErrorMessage(string error)
	{
		PlayBadSound();
		errorMessageDisplay.text = error;
		StartCoroutine(ClearErrorMessage());
	}

	private IEnumerator ClearErrorMessage()
	{
		// Blanks the text to a single space after errorDelay seconds, measured from when this
		// error was shown.
		yield return new WaitForSeconds(errorDelay);
		errorMessageDisplay.text = " ";
	}

	private void PlayGoodSound()
	{
		// audio is the legacy shortcut to the AudioSource on this GameObject.
		audio.PlayOneShot(audioGood);
	}

	private void PlayBadSound()
	{
		audio.PlayOneShot(audioBad);
	}
}
