/*
 * Fills the end-of-day summary from the Player Stats object: accuracy, patients seen against the
 * first objective, and a green pass or red fail status, each given as an AutoType message. Each
 * frame it checks whether the status text has finished typing; after that, Space resets the day's
 * stats and loads the mail scene, or the ending scene on the last level.
 */
using UnityEngine;

public class SummaryTextAlternative : MonoBehaviour {

    public AudioClip sound;
    public float letterPause = 0.2f;
    public bool written;
    public bool firstUpdate;
    private PlayerStats playerStats;
    public GameObject[] scaleOnSummary = new GameObject[4];
    public GameObject accuracy, patientsSeen, status;
    public AutoType leaveText;

    // Use this for initialization
    void Start()
    {
        // Every entry must be non-null; those carrying ScaleObjectUP are scaled down.
        foreach (GameObject thing in scaleOnSummary)
            if (thing.GetComponent<ScaleObjectUP>())
                thing.GetComponent<ScaleObjectUP>().scaleDown();

        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();

        accuracy.GetComponent<AutoType>().message = "Accuracy: " + playerStats.dailyAccuracy + "%";
        // Entry 0 of currentObjectives is the patient-count target.
        patientsSeen.GetComponent<AutoType>().message = "Patients Seen: " + playerStats.dailyPatientsSeen + " (Target: " + playerStats.currentObjectives[0] + ")";

        if (playerStats.passedLevel)
        {
            status.GetComponent<TextMesh>().color = Color.green;
            status.GetComponent<AutoType>().message = "Status: Pass";
        }
        else 
        {
            status.GetComponent<TextMesh>().color = Color.red;
            status.GetComponent<AutoType>().message = "Status: Fail";
        }

        firstUpdate = true;
    }

    // Update is called once per frame
    void Update()
    {
        written = status.GetComponent<AutoType>().finishedMessage;

        // A level past the last one matches neither branch, so Space then does nothing.
        if (written && Input.GetKeyDown(KeyCode.Space) && playerStats.level < CoreValues.ValueManager.GetLastLevel)
        {
            playerStats.endOfDayReset();
            Application.LoadLevel("MailScene");
        }
        else if (written && Input.GetKeyDown(KeyCode.Space) && playerStats.level == CoreValues.ValueManager.GetLastLevel) {
            playerStats.endOfDayReset();
            Application.LoadLevel("ending");
        }
    }
}
