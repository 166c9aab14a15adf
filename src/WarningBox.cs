/*
 * Shows a warning panel after a delay, fills its text, and later hides it again. Both public
 * activators start StartWarning. StartWarning also starts DeactivateWarning alongside it, which
 * after delayAfter seconds destroys the vector lines on both objects and hides the panel. On every
 * showing after the first, the lines are reactivated before the text is written.
 */
using UnityEngine;
using System.Collections;

public class WarningBox : MonoBehaviour
{
    public GameObject warning;
    public GameObject warningLine;
    public WarningBoxText warningBoxText;
    public float delayBefore;
    public float delayAfter;
    /// <summary>
    /// False until the first StartWarning completes. After that, each showing rebuilds the
    /// destroyed vector lines.
    /// </summary>
    bool beenOnce;
    public bool emailScreen;
    /// <summary>
    /// Set only through SetEmailPriorityMessage. It is shown in place of generated text when
    /// emailScreen is true.
    /// </summary>
    string priorityRewardMessage;

    public AudioClip sound;
    
    PlayerStats playerStats;

    // Use this for initialization
    void Awake()
    {
        beenOnce = false;
        // Needs a scene object named "Player Stats" with a PlayerStats component, or this line
        // throws in Awake.
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ActivateWarningBox(bool overDiagnosed)
    {
        StartCoroutine(StartWarning(overDiagnosed, false));
    }

    public void ActivateWarningBoxPatientCaught()
    {
        StartCoroutine(StartWarning(false, true));
    }

    IEnumerator DeactivateWarning()
    {
        yield return new WaitForSeconds(delayAfter);

        warningLine.GetComponent<DestroyVectorLine>().destroyLines();
        warning.GetComponent<DestroyVectorLine>().destroyLines();
        warning.SetActive(false);
    }

    IEnumerator StartWarning(bool overDiagnosed, bool patientCaught)

    {
        if (warning)
        {
            StartCoroutine(DeactivateWarning());
        }

        // Faster bed movement shortens the wait: delayBefore 3 and bedMovementSpeed 1 give 2
        // seconds.
        float waitTime = delayBefore - (float)playerStats.bedMovementSpeed;

        yield return new WaitForSeconds(waitTime);

        warning.SetActive(true);

        // DeactivateWarning destroys the lines, so they must be rebuilt on both objects before
        // reuse.
        if (beenOnce)
            {
            warning.GetComponent<ReActivateVectorLines>().ReActivateVectors();
            warningLine.GetComponent<ReActivateVectorLines>().ReActivateVectors();
        }

        if (!emailScreen)
        {
            if (patientCaught)
            {
                warningBoxText.CreateWarningText(overDiagnosed, patientCaught);
            }
            else
            {
                warningBoxText.CreateWarningText(overDiagnosed, patientCaught);
            }
        }
        else
        {
            // Uses the text last passed to SetEmailPriorityMessage; it is null if that was never
            // called.
            warningBoxText.WriteWarning(priorityRewardMessage, false, false);
                    if (sound != null)
                    {
                        // The audio shortcut needs an AudioSource on this object.
                        audio.PlayOneShot(sound);
                    }
        }



        beenOnce = true;
    }

    public void DeactivateOnClick()
    {
        StartCoroutine(DeactivateWarning());
    }

    public void SetEmailPriorityMessage(string message)
    {
        priorityRewardMessage = message;
    }
}
