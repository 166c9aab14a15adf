/*
 * Drives the patient's side of a chat. DisplayName types a prompt, then a greeting and one random
 * phrase follow, each typed into patientPhrase by its AutoType. Player answers arrive through
 * displayCorrectMessage and displayWrongMessage, which show right, wrong or win lines, play a
 * sound and set pause flags. GenerateGoodBye ends the conversation, and DisplayName starts the
 * next one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CoreValues;
using TextFiles;

/*
 * The patient greets the player, text is pulled from a raw text asset.
 * The player may then choose from a possible options and click the patient greet button to add additional text.
 */

public class PatientChatManager : MonoBehaviour 
{
	public TextMesh patientPhrase;
	public TextAsset greetingsText;

	public float initialDelay;
	public float textGap;
	public float minDelay;
	public float maxDelay;
	/// <summary>
	/// Set by GenerateGoodBye and cleared by DisplayName; while it is set, GeneratePhrase shows
	/// nothing.
	/// </summary>
	public bool patientDishcharged;

	private List<string> greetings;

	public TextAsset goodbyesText;
	private List<string> goodbyes;
	public TextAsset phrasesText;
	private List<string> phrases;
	public TextAsset phrasesTypeText;
	private List<List<string>> phrasesType;

	public bool chatPausedAsPatientResponding;
	/// <summary>
	/// Set by every answer and cleared only by StopPatientChat; while it is set, GeneratePhrase
	/// does nothing.
	/// </summary>
	bool pauseDueToPatientChat;

	/// <summary>
	/// Index 0 is used for normal lines, 1 for wrong replies, and 2 for right and win replies, so
	/// at least three colours are needed.
	/// </summary>
	public Color[] colorOptions;

	public float delayBeforeReset;

	/// <summary>
	/// A chat type's position in this list is the row of phrasesType that holds its responses.
	/// </summary>
	List<string> allChatTypes = new List<string>();
	public float delayForChat2;

	public CurrentPatient currentPatient;

	int counterForChatPhrases;
	TextController textController;

	public TextAsset phrasesRightWrongText;
	/// <summary>
	/// Row 0 holds right replies, row 1 wrong replies and row 2 win lines.
	/// </summary>
	List<List<string>> phrasesRightWrong;

	public AudioClip correct;
	public AudioClip wrong;

	public TextAsset prisonerPhrases;
	public TextAsset prisonerPhrasesType;
	PlayerStats playerStats;
	int level;
	


	// Use this for initialization

	void Awake()
	{
		playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
		textController = playerStats.GetComponent<TextController>();

		// The level is read only here, so a level change applies only to a new instance.
		level = playerStats.level;

		allChatTypes.Add(ValueManager.chatTypes[0]);
		allChatTypes.Add(ValueManager.chatTypes[1]);
		allChatTypes.Add(ValueManager.chatTypes[2]);
		allChatTypes.Add(ValueManager.chatTypes[3]);
	}

	private void Start()
	{
		greetings = TextManager.ExtractTextFromFile(greetingsText);
		goodbyes = TextManager.ExtractTextFromFile(goodbyesText);
		// From GetLevelWhenPrisonersAppear upward, the prisoner files replace the ordinary ones,
		// and phrases and phrasesType switch together.
		phrases = level < ValueManager.GetLevelWhenPrisonersAppear ?  TextManager.ExtractTextFromFile(phrasesText) : TextManager.ExtractTextFromFile(prisonerPhrases);
		phrasesType = level < ValueManager.GetLevelWhenPrisonersAppear ?  AddBackCommas(TextManager.ExtractTextFromFileAndRemoveCommas(phrasesTypeText)) : AddBackCommas(TextManager.ExtractTextFromFileAndRemoveCommas(prisonerPhrasesType));
		phrasesRightWrong = AddBackCommas(TextManager.ExtractTextFromFileAndRemoveCommas(phrasesRightWrongText));
	}

	public void GeneratePhrase()
	{
		if (patientDishcharged || pauseDueToPatientChat)
			return;

		string generatedPhrase = phrases[UnityEngine.Random.Range(0, phrases.Count)];

		StartCoroutine(displayPhrase(generatedPhrase, 0, 0.1f));
	}

	/// <summary>
	/// An entry holding a double quote anywhere loses its first and last characters, so a quoted
	/// Hello becomes Hello; the lists are changed in place.
	/// </summary>
	private List<List<string>> RemoveSpeechMarks(List<List<string>> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			for (int j = 0; j < list[i].Count; j++)
			{
				if (list[i][j].IndexOf('"') != -1)
				{
					var temp = list[i][j].Remove(0, 1);
					temp = temp.Remove(temp.Length - 1);

					list[i][j] = temp;
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Every @ becomes a comma in place, so Yes@ please becomes Yes, please, and the same list is
	/// returned.
	/// </summary>
	private List<List<string>> AddBackCommas(List<List<string>> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			for (int j = 0; j < list[i].Count; j++)
			{
				if (list[i][j].IndexOf('@') !=  - 1)
				{
					list[i][j] = list[i][j].Replace('@', ',');
				}
			}
		}

		return list;
	}

	void GenerateGreeting() 
	{
		Bounds textBounds = this.GetComponent<TextMesh>().renderer.bounds;
	
       	// Places patientPhrase textGap to the right of this object's text bounds, keeping this
       	// object's height and depth.
       	patientPhrase.transform.position = new Vector3(textBounds.max.x + textGap, transform.position.y, transform.position.z);
		
		string greeting = greetings[UnityEngine.Random.Range(0, greetings.Count)];

		StartCoroutine(displayPhrase(greeting, 0, 0.1f));
		// After minDelay to maxDelay seconds one random phrase follows, unless the chat is paused
		// or the patient has been discharged by then.
		StartCoroutine(RandomDelay());
	}

	public void GenerateGoodBye()
	{
		if (!patientPhrase.GetComponent<AutoType>().finishedMessage)
			StopPreviousAutotypePhrase();

		patientDishcharged = true;
		// Replies still waiting would overwrite the goodbye.
		StopAllCoroutines();

		string goodbye = goodbyes[UnityEngine.Random.Range(0, goodbyes.Count)];

		// This starts after StopAllCoroutines, so the goodbye itself is not stopped.
		StartCoroutine(displayPhrase(goodbye, 0, 0.1f));

		counterForChatPhrases = 0;
		chatPausedAsPatientResponding = false;
	}

	public void DisplayName()
	{
		patientDishcharged = false;

		patientPhrase.text = string.Empty;

		AutoType autoTypeMessage = GetComponent<AutoType>();
		autoTypeMessage.message = " ";
		autoTypeMessage.message = "Patient>";


		autoTypeMessage.StartTyping();

		StartCoroutine(InitialDelay());
	}

	IEnumerator InitialDelay()
	{
		yield return new WaitForSeconds(initialDelay);
		GenerateGreeting();
	}

	IEnumerator RandomDelay()
	{	
		float random = (Random.Range(minDelay, maxDelay));

		yield return new WaitForSeconds(random);
		
		GeneratePhrase();
	}

	void ChangeTextColour(int colourIndex)
	{
		patientPhrase.color = colorOptions[colourIndex];
	}

	void ChooseNextPhraseIfCorrect(int chatWordIndex)
	{
		// chatWordIndex picks the patient's expected chat word. Its position in allChatTypes
		// selects the response group; an unknown word gives -1 and throws.
		string nextType = currentPatient.currentPatient.patientChatWords[chatWordIndex];

		int typeIndex = allChatTypes.FindIndex(a => a == nextType); 

		var chosenResponse = phrasesType[typeIndex][UnityEngine.Random.Range(0, phrasesType[typeIndex].Count)];

		// The 5 s delay lets the correct-answer phrase show before the patient's follow-up
		// replaces it; the player answers after that.
		StartCoroutine(displayPhrase(chosenResponse, 0, 5f));
		StartCoroutine(ResumeChatAfter(5f));
	}

	IEnumerator ResumeChatAfter(float delay)
	{
		yield return new WaitForSeconds(delay);
		chatPausedAsPatientResponding = false;
	}

	/// <summary>
	/// Waits delayLocal, then replaces whatever patientPhrase is typing: endEarly is set, the text
	/// and message are emptied, and the new message starts typing.
	/// </summary>
	IEnumerator displayPhrase(string message, int colourIndex, float delayLocal)
	{	
		yield return new WaitForSeconds(delayLocal);
		
		ChangeTextColour(colourIndex);
			
		patientPhrase.GetComponent<AutoType>().endEarly = true;
		patientPhrase.text = string.Empty;
		patientPhrase.GetComponent<AutoType>().message = string.Empty;
		patientPhrase.GetComponent<AutoType>().message = message;
		patientPhrase.GetComponent<AutoType>().StartTyping();
	}

	public void displayCorrectMessage()
	{
		pauseDueToPatientChat = true;
		chatPausedAsPatientResponding = true;
		counterForChatPhrases++;

		// Counts 1 and 2 show a right reply plus a follow-up for patientChatWords[1] or [2]. The
		// third correct answer shows the win line, and later answers only play the sound.
		if (counterForChatPhrases < 3)
		{
			var chosenResponse = phrasesRightWrong[0][UnityEngine.Random.Range(0, phrasesRightWrong[0].Count)];

			StartCoroutine(displayPhrase(chosenResponse, 2, 0.1f)); // magic numbers

			ChooseNextPhraseIfCorrect(counterForChatPhrases);
		}
		else if (counterForChatPhrases == 3)
		{
			ShowWinPhrase();
		}

		PlaySound(correct);
	}

	void ShowWinPhrase()
	{
		pauseDueToPatientChat = true;
		
		var chosenResponse = phrasesRightWrong[2][UnityEngine.Random.Range(0, phrasesRightWrong[2].Count)];

		StartCoroutine(displayPhrase(chosenResponse, 2, 0.1f)); // magic numbers
	}

	public void displayWrongMessage()
	{
		chatPausedAsPatientResponding = true;

		// Saved before the wrong reply overwrites it, so that ResetToPrevious can restore it after
		// delayBeforeReset in colour 0.
		var previousPhrase = patientPhrase.text;

		pauseDueToPatientChat = true;

		var chosenResponse = phrasesRightWrong[1][UnityEngine.Random.Range(0, phrasesRightWrong[1].Count)];

		StartCoroutine(displayPhrase(chosenResponse, 1, 0.1f)); // magic numbers

		StartCoroutine(ResetToPrevious(previousPhrase));
		PlaySound(wrong);
	}

	IEnumerator ResetToPrevious(string previous)
	{
		yield return new WaitForSeconds(delayBeforeReset);

		StartCoroutine(displayPhrase(previous, 0, 0.1f));
		chatPausedAsPatientResponding = false;
	}

	void PlaySound(AudioClip clip)
	{
		// Uses the legacy audio shortcut, so this object needs an AudioSource.
		audio.PlayOneShot(clip, 1f);
	}

	void StopPreviousAutotypePhrase()
	{
		patientPhrase.GetComponent<AutoType>().endEarly = true;
	}

	public void StopPatientChat()
	{
		pauseDueToPatientChat = false;
	}
}
