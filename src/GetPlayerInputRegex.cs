/*
 * Interprets each line typed into the game console. searchPlayerInput lowercases the input, drops
 * its first character, and tries matches in turn: one-use cheat words, unlocked cheat words, the
 * genericCommands patterns, the patient chat words while chat is active, and finally the current
 * page's commands. Whatever matches goes to displayNextMessage, which switches on the command name
 * to change page, select or remove an item, start or stop chat, or prescribe and discharge.
 * Selected items build up in thisPatientDiagnosis and are coloured through consoleOptionObjects.
 * CreateCommandLists must run before Update, because it is where displayConsolePages is assigned.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
using CoreValues;

public class GetPlayerInputRegex : MonoBehaviour {

    /// <summary>
    /// One command list per console page, indexed by page number and rebuilt by CreateCommandLists.
    /// </summary>
    public List<List<string>> commands = new List<List<string>>();
    public List<string> oneUseCheatWords;
    public List<string> unlockedCheatWords;
    public List<string> genericCommands = new List<string>(); 
    /// <summary>
    /// Holds lowercase selected items in selection order, each at most once. "remove" drops the
    /// last one and a discharge clears the list.
    /// </summary>
    public List<string> thisPatientDiagnosis = new List<string>();
    public BedMovement bedMovement;
    public PatientChatManager patientChat;
    public CurrentPatient currentPatient;

    private string commandToBeDone;
    private readonly RegexOptions options = RegexOptions.IgnoreCase;
    private int currentConsolePage;
    private DisplayConsolePages displayConsolePages;
    private Dictionary<string, GameObject> consoleOptionObjects;
    private List<string> patientChatWords = new List<string>();
    public AutoType patientChatAutotype;
    private int lastConsolePage;
    private PlayerStats playerStats;
    private bool patientChatActive;
    public Timer timer;
    public AudioClip success;

	void Start ()
	{
	    playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        oneUseCheatWords = playerStats.oneUseCheatWords;
        unlockedCheatWords = playerStats.unlockedCheatWords;
	}

    void Update()
    {
        // Copied every frame, so searchPlayerInput sees the page as of the last Update, even if a
        // command changed consolePage since then.
        currentConsolePage = displayConsolePages.consolePage;
        consoleOptionObjects = displayConsolePages.consoleOptionObjects;
    }

    public void searchPlayerInput(string playerInput)
    {
        string input = playerInput.ToLower();
        // The first character is dropped before any comparison, so the input must not be empty:
        // "Xdiagnose" is matched as "diagnose".
        input = input.Substring(1);
        if (oneUseCheatWords != null && oneUseCheatWords.Contains(input))
        {
            InterpretCheatWord(input);
            RemoveOneUseCheatWord(input);
        }
        else if(unlockedCheatWords != null && unlockedCheatWords.Contains(input))
        {
            InterpretCheatWord(input);
        }
        else
        {
            List<string> matches = new List<string>();
            bool reactiveCommandFound = false;
            for (int i = 0; i <= genericCommands.Count - 1; i++)
            {
                // Each entry is a case-insensitive, unanchored pattern, so it matches anywhere in
                // the input: "back" also matches "goback". The first matching entry's own text is
                // what displayNextMessage switches on.
                Regex reactiveRegex = new Regex(genericCommands[i], options);
                if (reactiveRegex.IsMatch(input))
                {
                    commandToBeDone = genericCommands[i];
                    displayNextMessage(commandToBeDone);
                    reactiveCommandFound = true;
                    break;
                }
            }
            if (!reactiveCommandFound && patientChatActive)
            {
                // Chat words are consumed in order; only the first remaining one is accepted. Once
                // all are used, no word matches.
                Regex patientRegex = patientChatWords.Count > 0 ? new Regex(patientChatWords[0], options) : null;
                // Input is refused while the patient's message is still being typed or a reply is
                // pending. Only after that is the head of the chat word list tried, and a known
                // chat type given out of turn gets the wrong-answer response instead of the
                // generic error.
                if (!patientChatAutotype.finishedMessage)
                {
                    displayConsolePages.DisplayErrorMessage("patient still talking!", Color.red);
                }
                else if (patientChat.chatPausedAsPatientResponding)
                {
                    displayConsolePages.DisplayErrorMessage("patient still talking!", Color.red);
                }
                else if (patientRegex != null && patientRegex.IsMatch(input))
                {
                    commandToBeDone = patientChatWords[0];
                    displayNextMessage(commandToBeDone);
                    reactiveCommandFound = true;
                    patientChatWords.RemoveAt(0);
                }
                else if (ValueManager.chatTypes.Contains(input))
                {
                    patientChat.displayWrongMessage();
                }
                else
                {
                    displayConsolePages.DisplayErrorMessage("Invalid Command!", Color.red);
                }
            }
            else if (!reactiveCommandFound)
            {
                matches = commands[currentConsolePage];
                for (int i = 0; i <= matches.Count - 1; i++)
                {
                    bool matchLetters = false;
                    // Compares growing prefixes, from five characters up to the shorter string's
                    // length, and accepts the command if any of them matches. With "start chat" on
                    // the page, typing "start" (k = 5) matches; a four-character input such as
                    // "stop" leaves the loop empty and never matches.
                    for (int k = matches[i].Length > input.Length ? input.Length : matches[i].Length, j = 5; j <= k; j++) //k: minLenght of 2 strings, j minLength of comparison 5.
                    {
                        Regex regex = new Regex(matches[i].Substring(0,j), options);
                        if (regex.IsMatch(input.Substring(0,j)))
                        {
                            matchLetters = true;
                        }
                    }
                    if (matchLetters)
                    {
                        commandToBeDone = matches[i];
                        displayNextMessage(commandToBeDone);
                        break;
                    }
                    // The error appears only after the last command fails, so an empty page list
                    // shows no message.
                    if (i == matches.Count - 1) 
                    {
                        displayConsolePages.DisplayErrorMessage("Invalid Command!", Color.red);   
                    }
               }
            }
        }
    }

    private void displayNextMessage(string command)
    {
        string match = command.ToLower();
        switch (match)
        {
            case "discharge":
                // Items are coloured back and the list is cleared before
                // DischargeOrPrescribePatient runs, so the discharge is scored with an empty
                // diagnosis.
                ChangeConsoleItemBackToGreen();
                thisPatientDiagnosis.Clear();
                DischargeOrPrescribePatient();
                break;
            case "diagnose":
                displayConsolePages.consolePage += 1;
                displayConsolePages.displayCurrentPage(displayConsolePages.consolePage);
                break;
            case "next":
                if (currentConsolePage != lastConsolePage)
                {
                    displayConsolePages.consolePage += 1;
                    displayConsolePages.displayCurrentPage(displayConsolePages.consolePage);
                }
                else
                {
                    displayConsolePages.DisplayErrorMessage("This is the last screen!", Color.red);
                }
                break;
            case "back":
                // Page 1 returns to the initial page-0 view; on page 0 there is nothing earlier.
                if (currentConsolePage == 1)
                {
                    displayConsolePages.consolePage = 0;
                    displayConsolePages.displayInitialPage();
                }
                else if (currentConsolePage > 1)
                {
                    displayConsolePages.consolePage -= 1;
                    displayConsolePages.displayCurrentPage(displayConsolePages.consolePage);
                }
                else
                {
                    displayConsolePages.DisplayErrorMessage("This is the first screen!", Color.red);
                }
                break;
            case "prescribe":
                DischargeOrPrescribePatient();
                break;
            case "remove":
                if (thisPatientDiagnosis.Count > 0)
                {
                    string lastselectedText = thisPatientDiagnosis[thisPatientDiagnosis.Count - 1];
                    GameObject changeToGreen;
                    // The last selected item is expected to be a key in consoleOptionObjects,
                    // whose object is recoloured green.
                    consoleOptionObjects.TryGetValue(lastselectedText, out changeToGreen);
                    changeToGreen.GetComponent<TextMesh>().color = Color.green;
                    displayConsolePages.DisplayErrorMessage("Treatment removed", Color.yellow);
                    thisPatientDiagnosis.RemoveAt(thisPatientDiagnosis.Count - 1);
                }
                else
                {
                    displayConsolePages.DisplayErrorMessage("Nothing selected", Color.red);
                }
                break;
            case "start chat":
                displayConsolePages.displayChatConsoleCommands();
                patientChatActive = true;
                break;
            case "stop chat":
                displayConsolePages.displayNormalConsoleCommands();
                patientChatActive = false;
                patientChat.StopPatientChat();
                break;
            case "inquire":
                patientChat.displayCorrectMessage();
                break;
            case "listen":
                patientChat.displayCorrectMessage();
                break;
            case "explain":
                patientChat.displayCorrectMessage();
                break;
            case "empathise":
                patientChat.displayCorrectMessage();
                break;
            // Any other command is treated as a selectable condition or treatment. It is added
            // once, confirmed with a message and sound, and its console entry turns yellow, so
            // match must be a key in consoleOptionObjects.
            default:
                GameObject changeToYellow;
                consoleOptionObjects.TryGetValue(match, out changeToYellow);
                if (!thisPatientDiagnosis.Contains(command.ToLower()))
                {
                    thisPatientDiagnosis.Add(command.ToLower());
                }
                GenerateConsoleMessage(command);
                audio.PlayOneShot(success);
                changeToYellow.GetComponent<TextMesh>().color = Color.yellow;
                break;
        }
    }

    private void DischargeOrPrescribePatient()
    {
        // Scores the current selection, then resets colours before clearing, because
        // ChangeConsoleItemBackToGreen walks thisPatientDiagnosis.
        playerStats.CorrectDiagnosis(thisPatientDiagnosis, currentPatient.currentPatient.gender);
        bedMovement.Movement();
        ChangeConsoleItemBackToGreen();
        thisPatientDiagnosis.Clear();
        if (playerStats.level >= CoreValues.ValueManager.GetLevelPatientChatAppears)
        {
            patientChat.GenerateGoodBye();
        }
    }

    private void ChangeConsoleItemBackToGreen()
    {
        foreach (var eachSelectedItem in thisPatientDiagnosis)
        {
            GameObject changeToGreen;
            consoleOptionObjects.TryGetValue(eachSelectedItem, out changeToGreen);
            // Items with no console object are skipped.
            if (changeToGreen)
            {
                changeToGreen.GetComponent<TextMesh>().color = Color.green;
            }
        }
    }

    private List<string> GetRightConsoleCommands(List<string> listFrom)
    {
        List<string> thisPage = new List<string>();
        // Starts at index 1, so the first entry of each page is left out: [a, b, c] gives [b, c].
        for (int j = 1; j < listFrom.Count; j++)
        {
            thisPage.Add(listFrom[j]);
        }
        return thisPage;
    }

    public void CreateCommandLists()
    {
        GameObject boundsForConsole = GameObject.Find("Consolebounds");
        displayConsolePages = boundsForConsole.GetComponent<DisplayConsolePages>();
        List<List<string>> combinedPages = boundsForConsole.GetComponent<CreateConsolePages>().consolePages;
        // Earlier pages are dropped, so a repeated call builds the list afresh.
        commands.Clear();
        
        // Pages are numbered from 0, so three pages give a last page of 2.
        lastConsolePage = combinedPages.Count - 1;
        for (int i = 0; i < combinedPages.Count; i++)
        {
            commands.Add(GetRightConsoleCommands(combinedPages[i]));
        }
        // Shared commands are appended after each page's own entries, so page matching tries them
        // last.
        if (playerStats.level > 0)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].Add("prescribe");
            }
        }
        if (playerStats.level >= CoreValues.ValueManager.GetLevelPatientChatAppears)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].Add("start chat");
            }
            for (int i = 0; i < commands.Count; i++)
            {
                commands[i].Add("stop chat");
            }
        }
    }

    public void CreateCopyOfPatientChatWords(List<string> chatWords)
    {
        // Keeps its own copy, so consuming words with RemoveAt leaves the caller's list untouched.
        if (patientChatWords.Count > 0)
        {
            patientChatWords.Clear();
        }
        for (int j = 0; j < chatWords.Count; j++)
        {
            patientChatWords.Add(chatWords[j]);
        }
    }

    void InterpretCheatWord(string cheatWord)
    {
        // Each marker is checked separately, so a word containing several markers triggers each
        // matching effect. The success sound plays even when none matches.
        if (cheatWord.Contains(ValueManager.Get_extraTimeString))
        {
           AddTime();
        }
        if (cheatWord.Contains(ValueManager.Get_clearGraphString))
        {
           ClearGraph();
        }
        if (cheatWord.Contains(ValueManager.Get_removePointString))
        {
           ClearLastPoint();
        }
        if (cheatWord.Contains(ValueManager.Get_reduceNoiseString))
        {
            ReduceScanNoise();
        }
        if (cheatWord.Contains(ValueManager.Get_removePatientString))
        {
            RemovePatient();
        }
        audio.PlayOneShot(success);
    }

    private void AddTime()
    {
        timer.minutes += CoreValues.ValueManager.GET_ADDEDTIME;
    }

    private void ClearGraph()
    {
        currentPatient.ClearGraph(); 
    }

    private void ClearLastPoint()
    {
        currentPatient.ClearLastPoint();
    }

    private void ReduceScanNoise()
    {
        // The same step as the noise upgrade; noise never drops below the minimum.
        if (playerStats.scannerNoise + ValueManager.GetScannerNoiseChange >= ValueManager.GetScannerNoiseLimitMin)
        {
            playerStats.UpgradeScanNoise();
        }
    }

    private void RemovePatient()
    {
        // Clears both the selection and the patient's conditions before discharging.
        thisPatientDiagnosis.Clear();
        playerStats.ClearPatientConditions();
        DischargeOrPrescribePatient();
    }

    void RemoveOneUseCheatWord(string cheatWord)
    {
        // Removes every copy of the word and writes the new list back to playerStats, so the word
        // stays spent when Start reloads the lists.
        oneUseCheatWords = oneUseCheatWords.Where(x => x != cheatWord).ToList();
        playerStats.oneUseCheatWords = oneUseCheatWords;
    }

    void GenerateConsoleMessage(string match)
    {
        // Below level 4, every selection reports "Condition selected". At higher levels the listed
        // conditions point to the next page, and anything else reports a treatment.
        if ((match == CoreValues.ValueManager.GET_LIFESTYLE_ADVICE) || (match == CoreValues.ValueManager.GET_OSTEOPOROSIS && playerStats.level == CoreValues.ValueManager.GetLevelOsteoAppears) || (playerStats.level < 4))
        {
            displayConsolePages.DisplayErrorMessage("Condition selected", Color.yellow);
        }
        else if((match == CoreValues.ValueManager.GET_OSTEOPOROSIS) || (match == CoreValues.ValueManager.GET_BREASTCANCER) || (match == CoreValues.ValueManager.GET_DIABETES) || (match == CoreValues.ValueManager.GET_HIV) || (match == CoreValues.ValueManager.GET_GU_CANCERS))
        {
           displayConsolePages.DisplayErrorMessage("Condition selected-treatments on next page", Color.yellow); 
        }
        else
        {
            displayConsolePages.DisplayErrorMessage("treatment selected", Color.yellow);
        }
    }
}
