/*
 * Sets which tumour scans show cancer from how many of three listed conditions the patient has.
 * None clears all scans, all three sets all, one sets a single random scan, and two sets two
 * different random scans. Indices 0 to 2 are used directly, so tumourScans needs at least three
 * entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUCancerManager : MonoBehaviour 
{

	public TumourScans[] tumourScans;

    string[] conditions = {CoreValues.ValueManager.GET_GU_CANCERS, CoreValues.ValueManager.GET_CHEMOTHERAPY_AND_SURGERY, CoreValues.ValueManager.GET_IMMUNOTHERAPY};
	
	public void ActivateTumourScans(List<string> patientConditions, int level)
	{
        int numberOfConditions = 0;
        for (int i = 0; i < conditions.Length; i++)
        {
            if (patientConditions.Contains(conditions[i]))
            {
                numberOfConditions++;
            }
        }

        ActivateTumourScansBasedOnCounter(numberOfConditions, level);
	}

    private void ActivateTumourScansBasedOnCounter(int counter, int level)
    {
        if(counter == 0)
        {
            for(int i = 0; i < tumourScans.Length; i++)
            {
                tumourScans[i].hasCancer = false;
            }
        }

        else if (counter == 3)
        {
            for (int i = 0; i < tumourScans.Length; i++)
            {
                tumourScans[i].hasCancer = true;
            }
        }

        else if(counter == 1)
        {
            int randomInt = UnityEngine.Random.Range(0,3);
            for (int i = 0; i < tumourScans.Length; i++)
            {
                tumourScans[i].hasCancer = false;
            }
            tumourScans[randomInt].hasCancer = true;
        }

        else
        {
            // Only a count of 2 reaches here.
            ChooseRandomTumourScansToActivate();
        }
    }

    private void ChooseRandomTumourScansToActivate()
    {
        List<int> tumourNumbers = new List<int>();
        tumourNumbers.Add(0);
        tumourNumbers.Add(1);
        tumourNumbers.Add(2);

        int randomInt = UnityEngine.Random.Range(0,3);
        tumourScans[randomInt].hasCancer = true;
        // Removing the drawn index keeps the second pick different; for example, a first roll of 1
        // leaves [0, 2], a second roll of 0 sets scan 0, and scan 2 is cleared.
        tumourNumbers.RemoveAt(randomInt);

        int randomInt2 = UnityEngine.Random.Range(0,2);
        tumourScans[tumourNumbers[randomInt2]].hasCancer = true;
        tumourNumbers.RemoveAt(randomInt2);

        tumourScans[tumourNumbers[0]].hasCancer = false;
    }
        
}
