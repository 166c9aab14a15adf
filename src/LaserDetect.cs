/*
 * Declares scanning, patient and level fields; its only behaviour is Awake, which stores the scene
 * object named "Player Stats" in playerStatsObjTemp.
 */
using UnityEngine;
using System.Collections.Generic;
public class LaserDetect : MonoBehaviour
{
    bool correctScan;
    GameObject points;
    Patient patient;
    int xCoord;
    int random;
    float graphPoint;
    public float scanRate;
    float penalisedScanRate;
    public float nextScan;
    bool isOsteoPoint;
    public float scanPenalty;
    bool inTriggerBox;
    PlayerStats playerStats;
    public bool osteo;
    public bool breast;
    public bool healthy;
    public bool needsLifestyleAdvice;
    public double noise;
    GameObject playerStatsObjTemp;
    DayController moveCam;
    bool endOfDay;
    GameObject scannerPosition;
    GameObject bed;
    bool scannerLocked;
    public bool lastPatientDone;

    float noiseLevelCheck;

    public List<string> patientConditions;

    bool patientHistoryIsHidden;

    bool GraphIsHidden;

    int levelBreastCancerAppears = 3;

    int currentLevel = 1;

    public AudioClip goodScan;

    public AudioClip badScan;

    public void Awake()
    {
        // GameObject.Find searches only active objects and returns null when none has this name,
        // which leaves the field null.
        playerStatsObjTemp = GameObject.Find("Player Stats");
    }

}
