/*
 * Builds and writes the feedback text after a diagnosis. CreateWarningText lists the current
 * patient's entries with rich-text colour tags, grouping the non-condition entries after a known
 * condition under a "(Required: ...)" note. WriteWarning then adds a heading by outcome: wrong
 * diagnosis, overdiagnosis or caught patient. On the email screen CreateWarningText does nothing,
 * and WriteWarning only inserts line breaks into the text it is given.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Linq;
using CoreValues;

public class WarningBoxText : MonoBehaviour
{
    public string warning;
    public bool emailScreen;
    public CurrentPatient currentPatient;
    /// <summary>
    /// Known condition names; any other entry in a patient's list is treated as a requirement of
    /// the condition before it.
    /// </summary>
    List<string> conditions = new List<string>();



    void Awake()
    {
        conditions.Add(ValueManager.GET_DIABETES);
        conditions.Add(ValueManager.GET_OSTEOPOROSIS);
        conditions.Add(ValueManager.GET_GU_CANCERS);
        conditions.Add(ValueManager.GET_BREASTCANCER);
        conditions.Add(ValueManager.GET_HIV);
    }

	public void CreateWarningText(bool overDiagnosed, bool patientCaught)
    {
        //This code creates the warning text
        if (!emailScreen)
        {
            List<string> patient = currentPatient.currentPatient.patientConditions;
            string warningText = " ";
            
            // The heading depends on whether lifestyle advice comes first, and whether it is the
            // only entry.
            if (patient.Count == 0)
            {
                warningText = "<color=lime>Patient was healthy</color>";
            }
            else if (patient[0] == ValueManager.GET_LIFESTYLE_ADVICE && patient.Count == 1)
            {
                if (overDiagnosed)
                {
                    warningText = "Patient only required:" + "\n" + "<color=lime>lifestyle advice</color>" + "\n";
                }
                else
                {
                warningText = "Patient required:" + "\n" + "<color=lime>lifestyle advice</color>" + "\n";
                }
            }
            else if (patient[0] == ValueManager.GET_LIFESTYLE_ADVICE)
            {
                warningText = "Patient required:" + "\n" + "<color=lime>lifestyle advice</color>" + "\n" + "and had:" + "\n";
            }
            else
            {
                warningText = "Patient had:" + "\n";
            }

            // For [diabetes, a, b, HIV] with a and b not conditions, the text becomes "diabetes",
            // then "(Required: a, b)", then "HIV", each on its own line.
            for (int i = 0; i < patient.Count; i++)
            {
                if (CheckIfCondition(patient[i]))
                {
                    warningText += "<color=lime>" + patient[i] + "</color>" + "\n";

                if (i != patient.Count - 1)
                    {
                        // The group opens only when the next entry is not a condition, so a
                        // condition followed by another condition gets no empty group.
                        warningText += CheckIfCondition(patient[i + 1]) ? string.Empty : "<color=white>(Required:<color=lime> ";
                    }
                    
                }
                else if (patient[i] != ValueManager.GET_LIFESTYLE_ADVICE)
                {
                    warningText += patient[i];

                    string closeGroup = "</color>)</color>" + "\n";

                    if (i != patient.Count - 1)
                    {
                        warningText += CheckIfCondition(patient[i + 1]) ? closeGroup : ", ";
                    }
                else 
                    warningText += closeGroup;
                    
                }
            }
        
            warning = warningText;
            WriteWarning(warning, overDiagnosed, patientCaught);
        }
    }

    bool CheckIfCondition(string toCheck)
    {
        if (conditions.Contains(toCheck))
            return true;

        return false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Neither flag gives the incorrect-diagnosis heading, overdiagnosed alone gives the
    /// overdiagnosis heading, and caught alone gives the received heading. Both flags together, or
    /// the email screen, show only the line-broken text.
    /// </summary>
    public void WriteWarning(string warning, bool overDiagnosed, bool patientCaught)
    {
        if (!emailScreen && !overDiagnosed && !patientCaught)
        {
            GetComponent<TextMesh>().text = "Warning:Incorrect diagnosis." + "\n" + "Patient complained!" + "\n" + warning;
        }
        else if (!emailScreen && overDiagnosed && !patientCaught)
        {
            GetComponent<TextMesh>().text = "Warning:Patient overdiagnosed!" + "\n" + "Patient complained!" + "\n" + warning;
        }
        else if (!emailScreen && !overDiagnosed && patientCaught)
        {
            GetComponent<TextMesh>().text = "Message received:" + "\n" + warning;
        }
        else
        {
            GetComponent<TextMesh>().text = GetComponent<InsertLineBreak>().InsertLineBreaks(warning);
        }
    }
}
