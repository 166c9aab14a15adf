/*
 * Builds each new patient and resets the scan displays around it. CreateNewPatient clears the
 * graph series and false-colour squares and rerolls the glucose peak. It then creates a Patient
 * whose type comes from the player's level and records it in PlayerStats. History, tumour scans,
 * HIV square shapes and chat are turned on only once the level reaches each feature's threshold.
 * It finally spawns a random male or female appearance under the bed and passes the chat words to
 * the input handler; scanners write their active series back through graphPoints, which
 * ClearLastPoint trims.
 */
using UnityEngine;
using System.Linq;
using System;
using System.Collections.Generic;

public class CurrentPatient : MonoBehaviour 
{
    public Patient currentPatient;
    bool isPatientHistoryAvailable;
    bool isGraphAvailable;
    PlayerStats playerStats;

    public PatientHistoryController patientHistoryController;
    public List<Transform> bedChildrenDontDestroy;

    public GetPlayerInputRegex playerInput;

    public UnityEngine.Object[] differentPatientsMale = new UnityEngine.Object[10];
    public UnityEngine.Object[] differentPatientsFemale = new UnityEngine.Object[10];

    GameObject patientAppearance;
    GameObject patientAnimation;

    public GameObject bed;

    public PatientChatManager patientChatManager;

    public WMG_Series[] graphSeries = new WMG_Series[2];
    public WMG_Series graphPoints;

    public FalseColourImageScanning[] FSCsquares;

    public GlucoseScans glucoseScan;

    public GUCancerManager guCancerManager;

    void Awake()
    {
        // Awake finds the stats object by this exact name, so a renamed object leaves GetComponent
        // called on null.
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
    }

    bool IsPatientHistoryAvailable()
    {
        return (playerStats.level >= CoreValues.ValueManager.GetLevelPatientHistoryAvailable) ? true : false;
    }

    bool IsGraphAvailable()
    {
        return (playerStats.level >= CoreValues.ValueManager.GetLevelGraphIsAvailable) ? true : false;
    }

    bool IsChatAvailable()
    {
        return (playerStats.level >= CoreValues.ValueManager.GetLevelPatientChatAppears) ? true : false;
    }

    bool IsHivAvailable()
    {
        return playerStats.level >= CoreValues.ValueManager.GetLevelHIVAppears ? true : false;
    }

    bool isFSCAvailable()
    {
        return playerStats.level >= CoreValues.ValueManager.GetLevelFSCAppears ? true : false;
    }

    public void ClearGraph()
    {
        // Only the series in graphSeries are emptied, and nothing happens below the graph unlock
        // level.
        if (!IsGraphAvailable()) return;

        foreach (WMG_Series series in graphSeries)
        {
            series.pointValues.Clear();
        }
    }

    private void ClearFSCSquares()
    {
        foreach (FalseColourImageScanning square in FSCsquares)
        {
            square.ResetSquares();
        }
    }

    private void AssignFSCHIVTargetSquares()
    { 
        // The HIV condition selects the pattern; entry i of the returned three-element array goes
        // to square i, so FSCsquares can hold at most three squares.
        bool[] tempBoolArray = AssignFSCHIVShapes(currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_HIV));

        for(int i = 0; i < FSCsquares.Length; i++)
        {
            FSCsquares[i].SetShapeBool(tempBoolArray[i]);
        }

        foreach (FalseColourImageScanning square in FSCsquares)
        {
            // The method is invoked by name on each square two seconds later.
            square.Invoke("CheckBuildFinishedAndAssign", 2f);
        }
    }

    public void ClearLastPoint()
    {
        if (!IsGraphAvailable()) return;

        // Removes the newest point of whichever series a scanner last stored; the list must hold
        // at least one point.
        graphPoints.pointValues.RemoveAt(graphPoints.pointValues.Count - 1);
    }

    void ReAssignGlucosePeakYValue()
    {
        if(playerStats.level >= CoreValues.ValueManager.GetLevelGlucoseAppears)
        {
            glucoseScan.CreateGlucoseYValue();
        }
    }

    void CheckTumourScans(List<string> patientConditions)
    {
        guCancerManager.ActivateTumourScans(patientConditions, playerStats.level);
    }

    public void CreateNewPatient()
    {
        ClearGraph();

        ClearFSCSquares();

        // Runs before the new Patient is built, so the glucose scanner's peak is rerolled for each
        // patient.
        ReAssignGlucosePeakYValue();

        int patientType = ChoosePatientType();

        currentPatient = new Patient(patientType);

        playerStats.PatientsSeen();

        playerStats.StoreCurrentPatientConditions(currentPatient.patientConditions);

        if (IsPatientHistoryAvailable())
        {
            patientHistoryController.GetPatientInfo(currentPatient.age, currentPatient.needsLifeAdvice, currentPatient.gender, currentPatient.patientChatWords);
        }

        // Below the FSC level, GUCancerManager is not called and the tumour scans keep their
        // previous flags.
        if(isFSCAvailable())
        {
            CheckTumourScans(currentPatient.patientConditions);
        }

        if(IsHivAvailable())
        {
            AssignFSCHIVTargetSquares();
        }

        if (IsChatAvailable())
        {
            patientChatManager.DisplayName();
        }

        // Any gender other than "male" gets a female appearance.
        if (currentPatient.gender == "male")
        {
            CreateMalePatientAppearance();
        }

        else
        {
            CreateFemalePatientAppearance();
        }

        
       playerInput.CreateCopyOfPatientChatWords(currentPatient.patientChatWords);
       
    }

    public List<string> GetPatientConditions()
    {
        return currentPatient.patientConditions;
    }

    int ChoosePatientType()
    {
        int patientType;

        // Worked values: levels 0 and 1 give the same type as the level, 2 and 3 give 2, 6 and 7
        // give 5, 8 to 13 give 6, 16 and 17 give 9, 20 gives 11, and 21 or higher gives 13.
        if(playerStats.level < 2)
        {
            patientType = playerStats.level;
        }

        else if(playerStats.level < 4)
        {
            patientType = 2;
        }

        else if(playerStats.level == 4)
        {
            patientType = 3;
        }

        else if (playerStats.level == 5)
        {
            patientType = 4;
        }

        else if (playerStats.level <= 7)
        {
            patientType = 5;
        }

        else if (playerStats.level < 14)
        {
            patientType = 6;
        }

        else if (playerStats.level == 14)
        {
            patientType = 7;
        }

        else if (playerStats.level == 15)
        {
            patientType = 8;
        }

        else if (playerStats.level < 18)
        {
            patientType = 9;
        }

        else if (playerStats.level < 20)
        {
            patientType = 10;
        }

        else if (playerStats.level < 21)
        {
            patientType = 11;
        }
        
        else
        {
            patientType = 13;
        }
        return patientType;
    }

    void CreateMalePatientAppearance()
    {
         // Integer Range excludes the upper bound, so the index runs from 0 to Length-1 and each
         // prefab is equally likely.
         int randomPatient = Mathf.Abs(UnityEngine.Random.Range(0, differentPatientsMale.Length));
         patientAnimation = Instantiate(differentPatientsMale[randomPatient]) as GameObject;
         // The new object has no parent yet, so this local position acts as a world position, and
         // setting the parent afterwards keeps that world position.
         patientAnimation.transform.localPosition = this.transform.localPosition;
         patientAnimation.transform.parent = bed.transform;
    }

    void CreateFemalePatientAppearance()
    {
        int randomPatient = Mathf.Abs(UnityEngine.Random.Range(0, differentPatientsFemale.Length));
        patientAnimation = Instantiate(differentPatientsFemale[randomPatient]) as GameObject;
        patientAnimation.transform.localPosition = this.transform.localPosition;
        patientAnimation.transform.parent = bed.transform;
    }

    public void DestroyPatientAppearance()
    {
        // Children listed in bedChildrenDontDestroy survive; Destroy is deferred to the end of the
        // frame, so the loop still visits every child.
        foreach (Transform child in bed.transform)
        {
            if (!bedChildrenDontDestroy.Contains(child))
            {
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Without HIV, one of six mixed patterns is returned, each with one or two true squares; with
    /// HIV, either all three are true or none are, half the time each.
    /// </summary>
    bool[] AssignFSCHIVShapes(bool hasHIV)
    {
        if (!hasHIV)
        {
            int randomInt = UnityEngine.Random.Range(0,6);
            if(randomInt == 0)
            {
                return new bool[] {true, false, false};
            }

            else if(randomInt == 1)
            {
                return new bool[] {false, true, false};
            }

            else if(randomInt == 2)
            {
                return new bool[] {false, false, true};
            }

            else if(randomInt == 3)
            {
                return new bool[] {true, true, false};
            }

            else if(randomInt == 4)
            {
                return new bool[] {false, true, true};
            }

            else
            {
                return new bool[] {true, false, true};
            }
        }

        else
        {
            int randomInt = UnityEngine.Random.Range(0,2);

            if(randomInt == 0) //all have hiv
            {
                return new bool[] {true, true, true};
            }

            else //non have hiv
            {
                return new bool[] {false, false, false};
            }
        }
    }
}
