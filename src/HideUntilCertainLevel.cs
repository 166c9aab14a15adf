/*
 * Shows or hides a target object depending on the player's level. Awake takes the threshold from
 * the first flag that is set. It hides the target below that threshold, and otherwise shows it and
 * hides coverText; when no flag is set the threshold stays 0. The cursor is shown for the graph
 * either way.
 */
using UnityEngine;

public class HideUntilCertainLevel : MonoBehaviour {

    public GameObject target;
    public GameObject coverText;
    public bool isGraph;
    public bool isPatientHistory;
    public bool isTimer;
    public bool isPatientChat;
    public bool isFSC;
    public bool isIndividualFSC;

    private int minLevel;
    private bool switchedOff;
 
    void Awake()
    {
        int level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;

        if (isGraph)
        {
            minLevel = CoreValues.ValueManager.GetLevelGraphIsAvailable;
        }

        else if (isPatientHistory)
        {
            minLevel = CoreValues.ValueManager.GetLevelPatientHistoryAvailable;
        }

        else if (isTimer)
        {
            minLevel = CoreValues.ValueManager.GetLevelTimerAppears;
        }
        else if (isPatientChat)
        {
            minLevel = CoreValues.ValueManager.GetLevelPatientChatAppears;
        }
        else if (isFSC)
        {
            minLevel = CoreValues.ValueManager.GetLevelFSCAppears;
        }
        else if (isIndividualFSC)
        {
            // One level after the shared FSC threshold: if that is L, this one needs L + 1.
            minLevel =  CoreValues.ValueManager.GetLevelFSCAppears + 1;
        }

        if (level < minLevel)
        {
            target.SetActive(false);
            if (isGraph)
            {
                Screen.showCursor = true;
            }
        }
        else
        {
            target.SetActive(true);
            if (coverText)
            {
                coverText.SetActive(false);
            }
            if (isGraph)
            {
                Screen.showCursor = true;
            }
        }
    }

	void Update () {
	
	}
}
