/*
 * Holds email lists by category and maps two of them into emailTypes for EmailController to read.
 * It can also refill a list by parsing each text line as a normal Email.
 */
using UnityEngine;
using System.Collections.Generic;

public class GetTextAndCreateEmailLists : MonoBehaviour
{
    public TextAsset textAsset1;
    public TextAsset textAsset2;
    char returnChar, marker;
    public bool emailsLoaded;

    public List<Email> ColleagueTipEmails = new List<Email>();
    public List<Email> ColleagueMissionEmails = new List<Email>();
    public List<Email> SuperiorMissionEmails = new List<Email>();
    public List<Email> FailEmails = new List<Email>();
    public List<Email> SuperiorLegalEmails = new List<Email>();
    public List<Email> SuperiorBonusEmails = new List<Email>();
    public List<Email> PatientThanksEmails = new List<Email>();
    public List<Email> PatientSueEmails = new List<Email>();
    public List<Email> StoryEmails = new List<Email>();
    public List<Email> LevelEmails = new List<Email>();

    string[] roughEmails = new string[100];

    public Dictionary<int, List<Email>> emailTypes = new Dictionary<int, List<Email>>();

    private int level;
    private int levelTracker;

    // Use this for initialization
    void Start()
    {
        CreateDictionary();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Clears and refills the passed list in place rather than assigning a new one, so the same
    /// object stays in emailTypes and its readers see the new emails.
    /// </summary>
    void PassTextToCorrectArray2(ref List<Email> list, List<string> textArray)
    {
        list.Clear();

        for (int i = 0; i < textArray.Count; i++)
        {
            list.Add(new Email(textArray[i]));
        }

        emailsLoaded = true;
    }

    /// <summary>
    /// Dictionary.Add throws on a repeated key, so this must run once, which Start does. The values
    /// are the list objects themselves, so later changes to the lists show through the dictionary.
    /// </summary>
    void CreateDictionary()
    {
        emailTypes.Add(1, ColleagueTipEmails);
        emailTypes.Add(0, LevelEmails);
    }
}
