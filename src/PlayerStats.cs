/*
 * Keeps the player's progress alive across scenes: diagnosis counts and accuracy, story allegiance
 * flags, upgrade values and the active email list. Other scripts report each patient through
 * PatientsSeen and CorrectDiagnosis, which recompute accuracy and the progressToNextLevel flag
 * against currentObjectives. PrepareEmailsForNextLevel decides passedLevel and then calls
 * AddNewEmailToActiveList, which advances the level and prepends that level's emails to
 * activeEmails. Those emails are loaded from Resources text files named by number inside folders.
 * Choices, special objectives and failed patients recorded during a day become emails on the next
 * level change, and endOfDayReset folds the daily counts into the totals.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using CoreValues;

public class PlayerStats : MonoBehaviour
{
    public string playerName;
    public bool initialChoiceWasSave; // whether the player left it or saved it
    public bool sideWithHacker; // whether the player has decided to back the game designer against the suits
                                // All of three of these will be false if the player ignores the choice
    public bool sideWithKing;
    public bool sideWithTeo;
    public bool firedEndingUnlocked;
    public bool levelSelect;

    // Endings
    private bool teoEnding;
    private bool hackerEnding;
    private bool kingEnding;
    private bool noAllyEnding;

    // Player stats
    public float totalPatientsSeen;
    public float dailyPatientsSeen;
    public float correctDiagnoses;
    public float totalCorrectDiagnoses; // those of the days before today
    public double dailyAccuracy;
    public double totalAccuracy;

    public double bedMovementSpeed;
    public float scannerSpeed;
    public float scannerNoise;
    public float scanRate;

    public List<Email> activeEmails = new List<Email>(); // The list that goes into the email manager

    public List<string> answeredEmailBodies = new List<string>(); // store email bodies to base existence of sideEffectEmails on (so other answered choice emails don't prevent them from being available)

    public List<Email> choiceEmailsToAdd = new List<Email>(); // The specific email/s to add at the beginning of next level

    /// <summary>
    /// Each entry is a two-item list, first name then gender, read back by SendPatientFailEmail in
    /// that order.
    /// </summary>
    public List<List<string>> failedPatients = new List<List<string>>();

    /// <summary>
    /// Position of the current level in the special-objectives level array; selects which entry of
    /// the special objective email files is used.
    /// </summary>
    public int specialObjectivesCounter = 0;
    public bool specialObjectivesLevelChosen;

    public List<string> oneUseCheatWords = new List<string>();
    public List<string> unlockedCheatWords = new List<string>();

    public int endDemoLevel;

    private int previousLevel;

    public CurrentPatient currentPatient;
    private List<string> patientConditions;
    private bool patientChatPassed;
    /// <summary>
    /// Probability from 0 to 1 that a wrong diagnosis still counts as correct; returned unless
    /// patientChatPassed is set.
    /// </summary>
    private float colleagueChanceOfCatchingPatient;

    /// <summary>
    /// Entry 0 is the required patient count, entry 1 (when present) the accuracy percentage; see
    /// PrepareEmailsForNextLevel.
    /// </summary>
    public List<int> currentObjectives = new List<int>();
    public bool progressToNextLevel;
    public bool passedLevel;
    public int level;
    public string specialType;
    public int specialTypeIndex;
    public bool specialChoiceBeDone;

    public int patientsToAdd;
    public int newAccuracy;
    public int accuracyModifier;

    void Awake()
    {
        activeEmails = BuildInitialActiveEmailList();
        // Keeps this object, with all stats and emails, when Application.LoadLevel switches
        // scenes.
        DontDestroyOnLoad(transform.gameObject);

        // Any value unequal to the starting level makes the first AddNewEmailToActiveList call
        // take the new-level branch.
        previousLevel = 100; // i.e. different to 0

        bedMovementSpeed = CoreValues.ValueManager.GetBedSpeed;
        scannerSpeed = CoreValues.ValueManager.GetScannerSpeed;
        scannerNoise = CoreValues.ValueManager.GetScannerNoise;
        scanRate = CoreValues.ValueManager.GetScanRate;

        specialObjectivesCounter = 0;
    }

    void Update()
    {
    }


    public void PatientsSeen()
    {
        totalPatientsSeen++;
        dailyPatientsSeen++;
    }

    public void StoreCurrentPatientConditions(List<string> conditions)
    {
        // Stores the caller's list by reference, so ClearPatientConditions empties that same list
        // object.
        patientConditions = conditions;
    }

    public void ClearPatientConditions()
    {
        patientConditions.Clear();
    }

    // For each correct diagnosis, re-calculate accuracy.
    public void CorrectDiagnosis(List<string> conditionsEnteredInConsole, string patientGender)
    {
        // A mistake is forgiven when the catch chance exceeds rand, e.g. chance 0.3 with rand
        // 0.25; a chance of 0 never forgives.
        float rand = Random.Range(0f, 1f);
        bool willColleagueCatchError = ChanceOfPatientBeingCaughtBeforeComplaint() > rand ? true : false;
        if (conditionsEnteredInConsole.Count == 0 && patientConditions.Count == 0)  // if there is no disease and they didn't diagnose them with one.
        {
            correctDiagnoses++;
        }
        else if (conditionsEnteredInConsole.Count < patientConditions.Count)  // if they didn't diagnose them with the right number of conditions.
        {
            if (!willColleagueCatchError)
            {
                // Fewer conditions than the patient has: the warning box opens with false and the
                // patient is recorded for a later fail email.
                GameObject.Find("Main Camera").GetComponent<WarningBox>().ActivateWarningBox(false);
                StoreFailedPatients(patientGender);
            }
            else
            {
                correctDiagnoses++;
            }
        }
        else if (conditionsEnteredInConsole.Count > patientConditions.Count)  // if they didn't diagnose them with the right number of conditions.
        {
            if (!willColleagueCatchError)
            {
                // More conditions than the patient has: the warning box opens with true instead.
                GameObject.Find("Main Camera").GetComponent<WarningBox>().ActivateWarningBox(true);
                StoreFailedPatients(patientGender);
            }
            else
            {
                correctDiagnoses++;
            }
        }
        else
        {
            // Count the number of correct answers in their entered answers.
            int correctConditions = 0;
            for (int i = 0; i < patientConditions.Count; i++)
            {
                // Patient conditions are lowercased before the lookup, so entered conditions must
                // already be lowercase to match.
                if (conditionsEnteredInConsole.Contains(patientConditions[i].ToLower()))
                {
                    correctConditions++;
                }
            }
            // Every condition must be found; with equal counts duplicates fail, e.g. patient [Flu,
            // Cold] with entries [flu, flu] finds 1 of 2.
            if (correctConditions == patientConditions.Count)
            {
                correctDiagnoses++;
            }
            else if (!willColleagueCatchError)
            {
                GameObject.Find("Main Camera").GetComponent<WarningBox>().ActivateWarningBox(false);
                StoreFailedPatients(patientGender);
            }
            else
            {
                correctDiagnoses++;
            }
        }

        // Runs for every diagnosis, forgiven or not, and also refreshes progressToNextLevel.
        Accuracy();
    }

    private float ChanceOfPatientBeingCaughtBeforeComplaint()
    {
        if (patientChatPassed)
        {
            // If the player occurs the necessary audiolog by waiting for the patient to name their complaint,
            // the colleague won't be able to save them.
            return 0;
        }
        return colleagueChanceOfCatchingPatient;
    }

    public void Accuracy()
    {
        // Example: 3 correct of 4 seen today gives 75. With dailyPatientsSeen at 0 the division
        // yields NaN or infinity rather than throwing, so PatientsSeen must run first.
        dailyAccuracy = (((double)correctDiagnoses / dailyPatientsSeen) * 100);
        // Earlier days' correct counts are added to today's, since totalCorrectDiagnoses only
        // absorbs today's count in endOfDayReset.
        totalAccuracy = ((double)(totalCorrectDiagnoses + correctDiagnoses) / totalPatientsSeen) * 100;

        progressToNextLevel = ProgressToNextLevel();
    }

    public void endOfDayReset()
    {
        dailyPatientsSeen = 0;
        dailyAccuracy = 0.0;
        // Folded into the total before zeroing so totalAccuracy keeps including today's correct
        // diagnoses.
        totalCorrectDiagnoses += correctDiagnoses;
        correctDiagnoses = 0;
        progressToNextLevel = false;
        passedLevel = false;
    }

    public List<Email> BuildInitialActiveEmailList()
    {
        // Makes a list of ALL emails.
        // Necessary when new emails are loaded to make the list AND this list.
        // Makes this list out of the level0 level/day 0 emails email

        List<string> emailText = GetNewEmails(level, "Level Emails");

        // Each text entry becomes one Email, in file order.
        List<Email> oldList = new List<Email>();
        for (int i = 0; i < emailText.Count; i++)
        {
            oldList.Add(new Email(emailText[i]));
        }

        return oldList;
    } // use level Index to access the text at the required level

    List<string> GetNewEmails(int index, string folder)
    {
        List<string> emailBodies = new List<string>();

        // Loads the asset named folder/index, e.g. level 3 in Level Emails loads Level Emails/3; a
        // missing asset gives the empty list below.
        TextAsset txt = Resources.Load(folder + "/" + index.ToString()) as TextAsset;
        if (txt)
        {
            return TextFiles.TextManager.ExtractTextFromFile(txt);
        }

        return emailBodies; // Return empty email list

    }

    private List<string> GetChoiceTrackEmails()
    { // TURNED INTO A LIST of strings even though it will only ever be either one or...zero.

        List<string> choiceEmails = new List<string>();
        List<string> tempChoiceEmails;
        // The hacker track reads one of two folders depending on sideWithHacker, so each outcome
        // can have its own file for this level.
        tempChoiceEmails = GetNewEmails(level, sideWithHacker ? "Level Emails/hacker" : "Level Emails/!hacker");
        if (tempChoiceEmails.Count != 0)
        {
            choiceEmails.AddRange(tempChoiceEmails);
        }

        // King emails need the level past the king threshold; Teo emails are nested inside, so
        // they need both the king and the Teo threshold.
        if (level > CoreValues.ValueManager.GetLevelWhenKingChoiceOffered)
        {
            tempChoiceEmails = GetNewEmails(level, sideWithKing ? "Level Emails/king" : "Level Emails/!king");
            if (tempChoiceEmails.Count != 0)
            {
                choiceEmails.AddRange(tempChoiceEmails);
            }
            if (level > CoreValues.ValueManager.GetLevelTeoChoiceOffered)
            {
                tempChoiceEmails = GetNewEmails(level, sideWithTeo ? "Level Emails/teo" : "Level Emails/!teo");
                if (tempChoiceEmails.Count != 0)
                {
                    choiceEmails.AddRange(tempChoiceEmails);
                }
            }
        }
        // Leave emails come from the top-level leave folder, and only when the player neither
        // saved nor sided with the hacker or the king.
        if (level > CoreValues.ValueManager.GetLevelWhenLeaveEmailsStart && !initialChoiceWasSave && !sideWithHacker && !sideWithKing)
        {
            tempChoiceEmails = GetNewEmails(level, "leave");
            if (tempChoiceEmails.Count != 0)
            {
                choiceEmails.AddRange(tempChoiceEmails);
            }

        }
        return choiceEmails;
    }

    // This is also what checks what the next level to load is, as well as generating all of the central email manager email. Handles all sorts of specialty email stuff.
    // Also passes the text file number of the new level to the PatientHistoryController script 
    public List<Email> AddNewEmailToActiveList(ref List<Email> activeEmails)
    {
        // The level advances before anything is loaded, so every email below uses the new level.
        if (passedLevel)
        {
            level++;
        }

        if (level == endDemoLevel)
        { // Plot triggers aside, the game will end at this level.
            // The method does not return here, so the email handling below still runs for this
            // level.
            Application.LoadLevel("DemoEnd");
        }

        if (level != previousLevel)
        {
            // The loop finds this level's position in the special hacker level array and queues
            // the matching email before the queue is flushed below.
            if (CoreValues.ValueManager.GET_LEVELSWITHSPECIALHACKEREMAILSTOADD.Contains(level) && sideWithHacker)
            {
                for (int i = 0; i < CoreValues.ValueManager.GET_LEVELSWITHSPECIALHACKEREMAILSTOADD.Length; i++)
                {
                    if (CoreValues.ValueManager.GET_LEVELSWITHSPECIALHACKEREMAILSTOADD[i] == level)
                    {
                        AddOtherSpecialEmails(i, CoreValues.ValueManager.GET_HACKER);
                    }
                }
            }

            // Each AddEmailsAndReorder call prepends its batch, so from the top down the list ends
            // as patient fail, pass/fail, objective, level, then queued choice emails.
            AddEmailsAndReorder(choiceEmailsToAdd, activeEmails);
            List<string> levelEmails = GetNewEmails(level, "Level Emails");
            if (level > CoreValues.ValueManager.GetLevelWhenHackerChoiceOffered)
            {
                levelEmails.AddRange(GetChoiceTrackEmails());
            }
            AddEmailsAndReorder(ConvertStringToEmails(levelEmails), activeEmails);

            if (CoreValues.ValueManager.GET_LEVELSWITHSPECIALOBJECTIVES.Contains(level) && !sideWithHacker)
            {
                AddEmailsAndReorder(AddSpecialObjectiveEmails(), activeEmails);
            }

            // Set by ProcessSpecialObjectives during the day; passedLevel is the same result that
            // raised the level above.
            if (specialObjectivesLevelChosen)
            {
                AddEmailsAndReorder(AddSpecialObjectivePassFailEmails(passedLevel), activeEmails);
                specialObjectivesLevelChosen = false;
            }


            previousLevel = level; // so that the above doesn't run multiple times
            {
                // Per-level choice state resets and the queue is cleared, as its emails were
                // already added at the start of this branch.
                specialType = " ";
                specialChoiceBeDone = false;
                choiceEmailsToAdd.Clear();

                // A failed-patient complaint is only possible within a level window; rand > 1 -
                // chance holds with probability about chance, e.g. 0.2 for a chance of 0.2.
                if (failedPatients.Count > 0 && level >= CoreValues.ValueManager.GetLevelPatientFailEmailsSet && level < CoreValues.ValueManager.GetLevelWhenPrisonersAppear)
                {
                    float rand = Random.Range(0f, 1f);
                    if (rand > (1 - CoreValues.ValueManager.Get_chanceOfPatientFailEmail))
                    {
                        List<Email> tempEmailList = new List<Email>();
                        tempEmailList.Add(SendPatientFailEmail());
                        AddEmailsAndReorder(tempEmailList, activeEmails);
                    }
                }
            }

            return activeEmails;
        }
        else // i.e. if didn't progress in level (for whatever reason)
        {
            // Fail email file 24 is used only on level 24 while siding with Teo; every other
            // repeated level uses file 0.
            int usableLevel = (level == 24 && sideWithTeo) ? 24 : 0;
            List<string> emailsToGive = GetNewEmails(usableLevel, "Fail Emails");



            if (CoreValues.ValueManager.GET_LEVELSWITHSPECIALOBJECTIVES.Contains(level) && !sideWithHacker)
            {
                AddEmailsAndReorder(AddSpecialObjectiveEmails(), activeEmails);
                if (specialObjectivesLevelChosen)
                {
                    specialObjectivesLevelChosen = false;
                }
            }

            // Integer Random.Range excludes the upper bound, so the index runs 0 to Count-1; the
            // fail file needs at least one entry.
            int randomNo = Random.Range(0, emailsToGive.Count);

            List<string> chosenEmail = new List<string>();
            chosenEmail.Add(emailsToGive[randomNo]);
            AddEmailsAndReorder(ConvertStringToEmails(chosenEmail), activeEmails);
            return activeEmails;
        }
    }

    /// <summary>
    /// Inserts toAdd at the front keeping its order: items are taken last first, each appended, the
    /// list shifted right by one, then written to index 0. Example: [X] plus [A, B] becomes [B, X],
    /// then [A, B, X].
    /// </summary>
    private void AddEmailsAndReorder(List<Email> toAdd, List<Email> activeEmails)
    {
        for (int k = 0; k < toAdd.Count; k++)  // in reverse order since they go straight into active list after passed level command.
        {                                       // The add newly added email to active list counts for when the option is both hacker and king. (different time passing = different emails)

            activeEmails.Add(toAdd[toAdd.Count - (k + 1)]);

            for (int j = activeEmails.Count - 2; j >= 0; j--)
            {
                activeEmails[j + 1] = activeEmails[j];
            }

            activeEmails[0] = toAdd[toAdd.Count - (k + 1)];
        }
    }

    List<Email> ConvertStringToEmails(List<string> stringList)
    {
        List<Email> emailList = new List<Email>();

        foreach (string email in stringList)
        {
            emailList.Add(new Email(email));
        }

        return emailList;
    }

    public void AddChoiceEmails(int index)
    {
        // Queues the entry at index from Choice Emails file 1 for the next level change.
        List<string> tempChoiceEmails = GetNewEmails(1, "Choice Emails");
        choiceEmailsToAdd.Add(new Email(tempChoiceEmails[index], 0));
    }

    public void AddChoiceEmails2(int index)
    {
        // Queues the first entry of Choice Emails file 0 for the next level change.
        List<string> tempChoiceEmails = GetNewEmails(0, "Choice Emails");
        choiceEmailsToAdd.Add(new Email(tempChoiceEmails[0]));
    }

    void AddOtherSpecialEmails(int index, string allegiance)
    {
        // Only the hacker allegiance adds an email: the entry at index in Choice Emails file 99,
        // index being the level's position in the special hacker level array.
        if (allegiance == CoreValues.ValueManager.GET_HACKER)
        {
            List<string> tempChoiceEmails = GetNewEmails(99, "Choice Emails");
            choiceEmailsToAdd.Add(new Email(tempChoiceEmails[index], 0));
        }
    }

    public void ChangeGameBasedOnPlayerChoice(string typeOfChoice, int typeIndex)
    {
        // Matching ignores case, but specialType keeps the caller's original spelling.
        if (typeOfChoice.ToLower() == "console")
        {
            specialType = typeOfChoice;
            specialTypeIndex = typeIndex;
            specialChoiceBeDone = true;
        }

        Debug.Log("triggers in place");
    }
    public void RemovePriorityEmails()
    {
        // Removes every email flagged priority from activeEmails in place.
        activeEmails.RemoveAll(x => x.priority == true);
    }

    public void MarkAsRead(Email email)
    {
        foreach (Email a in activeEmails)
        {
            // Matching is by body text, so every active email with the same body is marked read.
            if (a.body == email.body)
            {
                a.newEmail = false;
            }
        }
    }

    /// <summary>
    /// Needs at least one objective; only the patient count is checked, for exact equality, so
    /// seeing more than the target never counts.
    /// </summary>
    public bool ProgressToNextLevel()
    {
        List<int> obs = currentObjectives;
        if (obs[0] == dailyPatientsSeen)
        {
            return true;
        }
        return false;
    }

    public void PrepareEmailsForNextLevel()
    {
        List<int> obs = currentObjectives;

        // Go to the next level only if the player achieves above the level's target.
        if (obs.Count == 1)
        {
            // With one objective, the day passes only when today's patient count equals the target
            // exactly.
            if (obs[0] == dailyPatientsSeen)
            {
                passedLevel = true;
            }
            else { passedLevel = false; }
        }
        else if (obs.Count > 1)
        {
            if (!CoreValues.ValueManager.GET_LEVELSWITHACCURACYAT0.Contains(level))
            {
                // Accuracy must reach at least obs[1]; e.g. target [10, 80] passes with 10
                // patients at 85% and fails with 9 patients at any accuracy.
                if (obs[0] == dailyPatientsSeen && obs[1] <= dailyAccuracy)
                {
                    passedLevel = true;
                }
                else { passedLevel = false; }
            }
            else
            {
                // On levels listed in the accuracy-0 array, accuracy must equal the target exactly
                // instead.
                if (obs[0] == dailyPatientsSeen && obs[1] == dailyAccuracy)
                {
                    passedLevel = true;
                }
                else { passedLevel = false; }
            }

        }

        // On the last levels only the number advances; no emails are added and no new-level
        // handling runs.
        if (level < CoreValues.ValueManager.GetLastLevel - 1)
        {
            AddNewEmailToActiveList(ref activeEmails);
        }
        else { level++; }
    }

    public void AddEmailBodyToAnsweredList(string emailBody)
    {
        answeredEmailBodies.Add(emailBody);
    }

    public void AddOneUseCheatWord(string word)
    {
        oneUseCheatWords.Add(word);
    }

    public void UnlockCheatWord(string word)
    {
        unlockedCheatWords.Add(word);
    }

    public void ProcessSpecialObjectives()
    {
        // Flags today so the next level change sends the special objective pass or fail email and
        // clears this flag.
        specialObjectivesLevelChosen = true;
        for (int i = 0; i < CoreValues.ValueManager.GET_LEVELSWITHSPECIALOBJECTIVES.Length; i++)
        {
            // If the level appears more than once the last position wins; if it is absent the
            // counter keeps its old value.
            if (CoreValues.ValueManager.GET_LEVELSWITHSPECIALOBJECTIVES[i] == level)
            {
                specialObjectivesCounter = i;
            }
        }
    }

    private List<Email> AddSpecialObjectivePassFailEmails(bool didPlayerPass)
    {
        List<Email> tempList = new List<Email>();
        if (didPlayerPass)
        {
            // Pass texts come from file 1 and fail texts from file 0, both indexed by the counter
            // set in ProcessSpecialObjectives.
            List<string> tempStrings = GetNewEmails(1, "Special Objectives Emails");

            tempList.Add(new Email(tempStrings[specialObjectivesCounter], 0));

        }
        else
        {
            List<string> tempStrings = GetNewEmails(0, "Special Objectives Emails");

            tempList.Add(new Email(tempStrings[specialObjectivesCounter], 0));
        }
        return tempList;
    }

    private List<Email> AddSpecialObjectiveEmails()
    {
        List<Email> tempList = new List<Email>();
        // The objective briefing itself comes from file 20 at the same counter index.
        List<string> tempString = GetNewEmails(20, "Special Objectives Emails");
        tempList.Add(new Email(tempString[specialObjectivesCounter]));
        return tempList;
    }

    private void StoreFailedPatients(string gender)
    {
        List<string> tempList = new List<string>();
        // The first name is read from the PatientHistory object, so that object must exist in the
        // scene.
        string name = GameObject.Find("PatientHistory").GetComponent<PatientHistoryController>().firstName;
        tempList.Add(name);

        tempList.Add(gender);

        failedPatients.Add(tempList);
    }

    private Email SendPatientFailEmail()
    {
        Email email;
        // A failed patient is picked at random and removed afterwards, so each one is written
        // about at most once.
        int randomPatient = Random.Range(0, failedPatients.Count);
        List<string> failedPatient = failedPatients[randomPatient];
        // Male patients draw a random template from file 1, any other gender value from file 0.
        if (failedPatient[1] == CoreValues.ValueManager.GET_MALEGENDER)
        {
            List<string> tempStrings = GetNewEmails(1, "Patient Fail Emails");
            email = new Email(tempStrings[Random.Range(0, tempStrings.Count)]);
        }
        else
        {
            List<string> tempStrings = GetNewEmails(0, "Patient Fail Emails");
            email = new Email(tempStrings[Random.Range(0, tempStrings.Count)]);
        }

        if (email.body.Contains(CoreValues.ValueManager.Get_patientNameKeyword))
        {
            // The name keyword in the template is replaced by the stored first name.
            email.body = email.body.Replace(CoreValues.ValueManager.Get_patientNameKeyword, failedPatient[0]);

        }

        failedPatients.RemoveAt(randomPatient);
        return email;
    }

    public void ConfirmSideWithHacker() // this is so that the patient fail email doesn't reveal whether or not the player was correctly siding with the game designer.
    {
        sideWithHacker = true;
    }

    private List<Email> CompilePlayerTrackEmails()
    {
        List<Email> emails = new List<Email>();

        return emails;
    }

    public void setCurrentObjectives(List<int> objectives)
    {
        currentObjectives.Clear();
        // The previous list object is cleared, then the new list is kept by reference rather than
        // copied.
        currentObjectives = objectives;

        // Clear bonus objectives
        patientsToAdd = 0;
        // Bonus targets reset with each new set of objectives.
        newAccuracy = 0;
    }

    public void AddPatientsToObjectives(int numberToAdd)
    {
        // Only stores the bonus and flags the level; ChangeAccuracyObjective likewise routes
        // through ProcessSpecialObjectives.
        patientsToAdd = numberToAdd;
        ProcessSpecialObjectives();

    }

    public void ChangeAccuracyObjective(int newAccuracy)
    {
        this.newAccuracy = newAccuracy;
        ProcessSpecialObjectives();
    }

    public void SetNewAccuracyModifier(int newValue)
    {
        accuracyModifier = newValue;

    }

    public void UpgradeBedSpeed()
    {
        // Each upgrade adds a fixed step from ValueManager; this code sets no upper limit.
        bedMovementSpeed += CoreValues.ValueManager.GetBedMovementChange;
    }

    public void UpgradeScannerSpeed()
    {
        scannerSpeed += CoreValues.ValueManager.GetScannerSpeedChange;
    }


    public void UpgradeScanNoise()
    {
        scannerNoise += CoreValues.ValueManager.GetScannerNoiseChange;
    }

    public void UpgradeScanRate()
    {
        scanRate += CoreValues.ValueManager.GetScanRateChange;
    }
}
