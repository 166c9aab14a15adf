/*
 * Watches PlayerStats, found in Awake on the object named "Player Stats", and latches endOfDay
 * once it reports progress to the next level; RunEndOfDay then prepares the next level's emails
 * before it shows the summary.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;

public class DayController : MonoBehaviour {

    public GameObject summary, graph; 
	private LaserDetect laserDetect;
	public bool endOfDay;
	private GameObject playerStatsObject;
    private CoreValues.ValueManager valueManager;
    private PlayerStats playerStats;
    public List<int> currentObjectives;

    void Awake()
    {
        playerStatsObject = GameObject.Find("Player Stats");
        playerStats = playerStatsObject.GetComponent<PlayerStats>();
        endOfDay = false;
        // Puts the graph on layer 0, Unity's Default layer, while the player's level is below the
        // level at which the graph becomes available.
        if (CoreValues.ValueManager.GetLevelGraphIsAvailable > playerStats.level)
        {
            graph.layer = 0;
        }
    }

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	    if(playerStats.progressToNextLevel)	
        {
            endOfDay = true;
        }
	}

	public void RunEndOfDay()
	{
        playerStats.PrepareEmailsForNextLevel();

        summary.SetActive(true);
	}

}
