/*
 * Checks a typed reply against the open preview email's two priority words and applies the result.
 * The first word is tried before the second. A match records the email body in
 * PlayerStats.answeredEmailBodies, shows that word's reward message in the warning box and applies
 * its choice index; a second-word match also applies the email's special game change when it has
 * one. Otherwise an already answered body gives a repeat error, an email whose second word is
 * "none" shows its second reward message, and any other input gives an invalid-command error.
 * Errors clear after errorDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class EmailConsole : MonoBehaviour
{
    public List<string> commands = new List<string>();
    private List<string> emailBodiesRepliedTo = new List<string>();
    public GameObject errorMessageDisplay;
    public GameObject previewEmail;
    public WarningBox warningBox;
    private PlayerStats playerStats;
    string priorityWord;
    string priorityWord2;

    RegexOptions options = RegexOptions.None | RegexOptions.IgnoreCase;
    RegexOptions ignoreCulture = RegexOptions.CultureInvariant;

    Dictionary<string, GameObject> consoleOptionObjects;

    // Use this for initialization
    void Start()
    {
        emailBodyStore = " ";
        emailBodiesRepliedTo.Clear();
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    /// <summary>
    /// Seconds an error message stays before ClearErrorMessage blanks it.
    /// </summary>
    public float errorDelay;
    
    string emailBodyStore;

    /// <summary>
    /// IsMatch searches the lowercased input rather than matching it whole, so a priority word
    /// anywhere in the message counts.
    /// </summary>
    public void searchPlayerInput(string playerInput)
    {
        //if the player hasn't opened an email
        if (previewEmail.GetComponent<PreviewEmail>().prevEmailBody.Length == 1)
        {
            return;
        }

        string message = playerInput.ToLower();
        priorityWord = previewEmail.GetComponent<PreviewEmail>().priorityWord;
        priorityWord2 = previewEmail.GetComponent<PreviewEmail>().priorityWord2;
        MatchCollection WordsInMessage;

        string currentEmailBody = previewEmail.GetComponent<PreviewEmail>().prevEmailBody;

        // The priority words are used as regex patterns, so special characters in them change
        // matching; case is ignored.
        Regex searchFirstWord = new Regex(priorityWord, options);
        Regex searchSecondWord = new Regex(priorityWord2, options);

        // Answered emails are tracked by body text, so two emails with identical bodies count as
        // one reply; a word of "none" switches that branch off.
        if (searchFirstWord.IsMatch(message) &&
            playerStats.answeredEmailBodies.Contains(currentEmailBody) == false &&
            priorityWord != "none")
        {
            //add to list of answered troubled patients that day
            playerStats.answeredEmailBodies.Add(currentEmailBody);
            ActivateWarningBox(previewEmail.GetComponent<PreviewEmail>().priorityRewardMessage);
            ProcessEmailsBasedOnChoiceIndex(previewEmail.GetComponent<PreviewEmail>().choiceIndex, 1);

        }
        else if (searchSecondWord.IsMatch(message) &&
            playerStats.answeredEmailBodies.Contains(currentEmailBody) == false &&
           priorityWord2 != "none")
        {
            //add to list of answered troubled patients that day
            playerStats.answeredEmailBodies.Add(currentEmailBody);
            ActivateWarningBox(previewEmail.GetComponent<PreviewEmail>().priorityRewardMessage2);
            ProcessEmailsBasedOnChoiceIndex(previewEmail.GetComponent<PreviewEmail>().choiceIndex2, 2);

            // Only the second word applies a special type; a specialType of a single space means
            // there is none.
            if (previewEmail.GetComponent<PreviewEmail>().specialType != " ")
            {
                string type = previewEmail.GetComponent<PreviewEmail>().specialType;
                int index = previewEmail.GetComponent<PreviewEmail>().specialTypeIndex;
                playerStats.ChangeGameBasedOnPlayerChoice(type, index);
            }
        }
        else if (playerStats.answeredEmailBodies.Contains(currentEmailBody))
        {
            DisplayErrorMessage("You've already replied to this!");
        }
        else if (priorityWord2 == "none")
        {
            ActivateWarningBox(previewEmail.GetComponent<PreviewEmail>().priorityRewardMessage2);
        }
        else
        {
            DisplayErrorMessage("Invalid Command!");
        }
    }

    void ActivateWarningBox(string message)
    {
        warningBox.SetEmailPriorityMessage(message);
        warningBox.ActivateWarningBox(false);
    }

    /// <summary>
    /// Special indexes are tested in order and the first match wins, so an index equal to a special
    /// constant is never added as an email. Any other index goes to the first or second
    /// choice-email list in PlayerStats, depending on which word matched (choiceEmailIndex 1 or 2).
    /// </summary>
    void ProcessEmailsBasedOnChoiceIndex(int index, int choiceEmailIndex)
    {
        if (index == CoreValues.ValueManager.GET_INDEXFORNOEMAILTOSEND)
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

    /// <summary>
    /// Earlier clear timers are not stopped, so a newer message is blanked when the oldest pending
    /// timer ends.
    /// </summary>
    private void DisplayErrorMessage(string error)
    {
        errorMessageDisplay.GetComponent<TextMesh>().text = error;
        StartCoroutine(ClearErrorMessage());
    }

    IEnumerator ClearErrorMessage()
    {
        yield return new WaitForSeconds(errorDelay);
        errorMessageDisplay.GetComponent<TextMesh>().text = " ";
    }
}
