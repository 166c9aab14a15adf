/*
 * Shows the console page of diagnosis options and the command help text. Pages come from
 * CreateConsolePages on the same object. displayCurrentPage maps each lowercased option to the
 * consoleObjects text mesh at the same position, numbers and colours the options, and hides unused
 * objects. On levels listed as special, unless the player sides with the hacker, the displayed
 * text comes from a special text asset, while the option-to-object map still uses the normal page.
 * Error messages show for a fixed time, and the help text appears after a delay set in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TextFiles;
using CoreValues;

public class DisplayConsolePages : MonoBehaviour
{

    public int consolePage;
    public List<GameObject> consoleObjects = new List<GameObject>();
    public Dictionary<string, GameObject> consoleOptionObjects = new Dictionary<string, GameObject>();
    
    public float delay = 2;
    /// <summary>
    /// Holds the last index passed to displayCurrentPage; a request equal to it is skipped, so the
    /// starting value must differ from the first index asked for.
    /// </summary>
    private int previousPageRequested = 100;
    public GameObject errorMessage;
    /// <summary>
    /// Handle of the running removal coroutine, kept so that a newer message can stop it.
    /// </summary>
    private Coroutine removeErrorMessage;
    public List<TextAsset> specialConsoleTexts;

    private int level;
    private bool isHidden;
    private List<string> thisPatientDiagnosis;
    private PlayerStats playerStats;
    public TreatmentRoomText treatementRoomText;
    public GetPlayerInputRegex playerInput;
    public GameObject autoTypeConsoleCommands;
    public int timeTilErrorMessageRemoved;


    /// <summary>
    /// Level is read in Awake so that Start's isHidden test already has it.
    /// </summary>
    void Awake(){
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        level = playerStats.level;
    }

    void Start()
    {
        // The help text is written only after delay seconds, not at once.
        StartCoroutine(DisplayConsoleCommandText());

        // Below the patient-history level, isHidden stays true and displayInitialPage skips the
        // treatment room intro.
        if (level >= CoreValues.ValueManager.GetLevelPatientHistoryAvailable)
        {
            isHidden = false;
        }
        else
        {
            isHidden = true;
        }
    }

    /// <summary>
    /// If the last page shown was already 0, nothing is redrawn. For a console-type special choice,
    /// page 0 is requested a second time, which the repeat check turns into no work, and the intro
    /// is skipped.
    /// </summary>
    public void displayInitialPage()
    {
        consolePage = 0;
        displayCurrentPage(0);

        if (playerStats.specialChoiceBeDone && playerStats.specialType.ToLower() == "console")
        {
            displayCurrentPage(0);
        }

        else if(!isHidden)
        {
        treatementRoomText.Intro();
        }
    }

    /// <summary>
    /// Draws page i unless i equals the last request, and shows an error for an index past the last
    /// page. Option j binds to consoleObjects[j], so no page may hold more entries than there are
    /// objects.
    /// </summary>
    public void displayCurrentPage(int i)
    {
        List<List<string>> consolePages = GetComponent<CreateConsolePages>().consolePages;
        thisPatientDiagnosis = playerInput.thisPatientDiagnosis;

        if (previousPageRequested != i)
        {
            consoleOptionObjects.Clear();

            // With 3 pages, an index of 3 or more shows the error.
            if (i > consolePages.Count - 1) //this means if there are no more pages left
            {
                DisplayErrorMessage("Options not available yet", Color.red);
            }
            else
            {
                List<string> currentPage = consolePages[i];

                for (int j = 0; j < currentPage.Count; j++)
                {
                    // Two options that are equal after lowercasing make Dictionary.Add throw.
                    consoleOptionObjects.Add(currentPage[j].ToLower(), consoleObjects[j]);
                }

                // The position of the player's level in the special-level list picks the special
                // asset. The special page is read at the same index i, so that asset needs at
                // least i+1 lines.
                if (ValueManager.GET_LEVELSWITHSPECIALCONSOLEDISPLAY.Contains(playerStats.level) && !playerStats.sideWithHacker)
                {
                    // For a list {3,5} and level 5, this becomes 1, and specialConsoleTexts[1] is
                    // used.
                    int specialTextIndex = 0;
                    for (int j = 0; j < ValueManager.GET_LEVELSWITHSPECIALCONSOLEDISPLAY.Length; j++)
                    {
                        if (ValueManager.GET_LEVELSWITHSPECIALCONSOLEDISPLAY[j] == playerStats.level)
                        {
                            specialTextIndex = j;
                            break;
                        }
                    }

                    List<string> specialTextFile = TextManager.ExtractTextFromFile(specialConsoleTexts[specialTextIndex]);
                    List<List<string>> consoleText = new List<List<string>>();

                    for (int j = 0; j < specialTextFile.Count; j++)
                    {
                        consoleText.Add(CreateConsolePage(specialTextFile[j]));
                    }

                    currentPage = consoleText[i];
                }

                for (int j = 0; j < currentPage.Count; j++)
                {
                    if (!consoleObjects[j].activeSelf)
                    {
                        consoleObjects[j].SetActive(true);
                    }

                    // Entry 0 is shown without a number as a heading; later entries get a prefix,
                    // so entry 2 reads "2)" followed by its line-broken text.
                    consoleObjects[j].GetComponent<TextMesh>().text = j > 0 ? j + ")" + consoleObjects[j].GetComponent<InsertLineBreak>().InsertLineBreaks(currentPage[j]) : consoleObjects[j].GetComponent<InsertLineBreak>().InsertLineBreaks(currentPage[j]);
                    consoleObjects[j].GetComponent<TextMesh>().color = Color.green;

                    // Diagnosis entries are matched against the lowercased keys. The pass repeats
                    // on every j, and each repeat follows that object's reset to green, so every
                    // matching object is yellow when the loop ends.
                    if (thisPatientDiagnosis.Count > 0)
                    {
                        for (int x = 0; x < thisPatientDiagnosis.Count; x++)
                        {
                            GameObject optionObject;
                            if (consoleOptionObjects.TryGetValue(thisPatientDiagnosis[x], out optionObject))
                            {
                                optionObject.GetComponent<TextMesh>().color = Color.yellow;
                            }
                        }
                    }
                }

                // With 6 objects and 4 options, objects 4 and 5 are hidden.
                int disappearingMessages = consoleObjects.Count - currentPage.Count;
                if (disappearingMessages > 0)
                {
                    for (int j = currentPage.Count; j < consoleObjects.Count; j++)
                    {
                        consoleObjects[j].SetActive(false);
                    }
                }
            }
        }    
            // The index is recorded even when it was out of range, so asking again for the same
            // bad index shows no new error.
            previousPageRequested = i;
        
    }

    /// <summary>
    /// Shows message in colour on the shared error object and schedules its hiding after
    /// timeTilErrorMessageRemoved seconds.
    /// </summary>
    public void DisplayErrorMessage(string message, Color colour)
    {
        if (!errorMessage.activeSelf)
        {
            errorMessage.SetActive(true);
        }
        errorMessage.GetComponent<TextMesh>().text = message;
        errorMessage.GetComponent<TextMesh>().color = colour;

        // A newer message restarts the removal timer, so each shows for the full time.
        if (removeErrorMessage != null)
        {
            StopCoroutine(removeErrorMessage);
        }
        removeErrorMessage = StartCoroutine(RemoveErrorMessage());
    }

    IEnumerator DisplayConsoleCommandText()
    {
        yield return new WaitForSeconds(delay);
        displayNormalConsoleCommands();
    }

    IEnumerator RemoveErrorMessage()
    {
        yield return new WaitForSeconds(timeTilErrorMessageRemoved);
        errorMessage.SetActive(false);
    }

    /// <summary>
    /// The checks run in order: at or past the chat level, the full list with chat commands is
    /// shown. Otherwise a single page drops 'Back'/'Next', and level 0 with one page shows only
    /// 'discharge'.
    /// </summary>
    public void displayNormalConsoleCommands()
    {
        if (playerStats.level >= CoreValues.ValueManager.GetLevelPatientChatAppears)
        {
            autoTypeConsoleCommands.GetComponent<TextMesh>().text = "Basic Console Commands:" + "\n" + "'Back' or 'Next' - previous/next page" + "\n" + "'remove' - removes selected options" + "\n" + "'prescribe' - finish diagnosis" + "\n" + "'discharge' - discharges patient" + "\n" + "'start chat / stop chat' - initiate / stop patient chat";
        }
        else if (GetComponent<CreateConsolePages>().consolePages.Count == 1 && playerStats.level == 0)
        {
            autoTypeConsoleCommands.GetComponent<TextMesh>().text = "Basic Console Commands:" + "\n" + "'discharge' - discharges patient";
        }
        else if (GetComponent<CreateConsolePages>().consolePages.Count == 1)
        {
            autoTypeConsoleCommands.GetComponent<TextMesh>().text = "Basic Console Commands:" + "\n" + "'remove' - removes selected options" + "\n" + "'prescribe' - finish diagnosis" + "\n" + "'discharge' - discharges patient";
        }
        else
            autoTypeConsoleCommands.GetComponent<TextMesh>().text = "Basic Console Commands:" + "\n" + "'Back' or 'Next' - previous/next page" + "\n" + "'remove' - removes selected options" + "\n" + "'prescribe' - finish diagnosis" + "\n" + "'discharge' - discharges patient";
    }


    public void displayChatConsoleCommands()
    {
        autoTypeConsoleCommands.GetComponent<TextMesh>().text = "Patient Chat Commands:" + "\n" + "'Inquire'/'Listen'/'Explain'/'Empathise'" + "\n" + "- respond to different patient types" + "\n" + "'stop chat' - display basic commands";
    }

    /// <summary>
    /// Splits as CreateConsolePages does: empty and one-character pieces are dropped.
    /// </summary>
    List<string> CreateConsolePage(string s)
    {
        List<string> returnPage = new List<string>();

        char c = ',';

        string[] split = s.Split(new char[] { c });
        split = split.Where(x => !string.IsNullOrEmpty(x)).ToArray();

        for (int i = 0; i < split.Length; i++)
        {
            if (split[i].Length > 1)
                returnPage.Add(split[i]);
        }
        return returnPage;
    }
}
