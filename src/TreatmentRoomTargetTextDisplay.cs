/*
 * Shows the day's targets. The line for the player's level in the objectives asset is parsed into
 * integers: patients to see, then an optional required accuracy, then optional timer seconds.
 * These are adjusted by the player's bonuses and story choices and written as an AutoType message,
 * and a third value also sets the timer.
 */
using UnityEngine;
using TextFiles;
using CoreValues;
using System.Linq;
using System.Collections.Generic;

public class TreatmentRoomTargetTextDisplay : MonoBehaviour
{

    public TextAsset objectives;
    public TextAsset specialObjectives;
    PlayerStats playerstats;
    public Timer timer;
    private List<string> OBJECTIVESBYLEVEL = new List<string>();
    private List<int> currentObjectives = new List<int>();

    void Awake()
    {
        // The objectives are loaded in Awake, so they are ready before Start parses them.
        OBJECTIVESBYLEVEL = TextManager.ExtractTextFromFile(objectives);
        
    }

    // Use this for initialization
    void Start()
    {
        
        playerstats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        GetComponent<AutoType>().message = string.Empty;

        // setCurrentObjectives clears the bonus objectives, so they are read before it runs.
        int patientsToAdd = playerstats.patientsToAdd;
        int newAccuracy = playerstats.newAccuracy;
        currentObjectives = FormatCurrentLevelObjectivesList();

        // For the line "10,80" with patientsToAdd 2, the target becomes 12 patients.
        currentObjectives[0] += patientsToAdd;

        if (currentObjectives.Count > 1)
        {
            // A nonzero newAccuracy wins outright. Otherwise a story side forces 100 or 0, and
            // failing that the modifier is added, so 80 with -5 becomes 75.
            if (newAccuracy != 0)
            {
                currentObjectives[1] = newAccuracy;
            }
            else
            {
                if (ValueManager.GET_LEVELSWITHACCURACYAT100.Contains(playerstats.level) && (playerstats.sideWithHacker || playerstats.sideWithKing))
                {
                    currentObjectives[1] = 100;
                }
                else if (ValueManager.GET_LEVELSWITHACCURACYAT0.Contains(playerstats.level) && playerstats.sideWithTeo)
                {
                    currentObjectives[1] = 0;
                }
                else
                {
                    currentObjectives[1] += playerstats.accuracyModifier;
                }
            }
        }

        if (currentObjectives.Count == 1)
        {
            GetComponent<AutoType>().message = "day target:" + "\n" + "patients to see: " + currentObjectives[0];
        }
        else
        {
            GetComponent<AutoType>().message = "day target:" + "\n" + "patients to see: " + currentObjectives[0] + "\n" + "required accuracy: " + currentObjectives[1] + "%";

            if (currentObjectives.Count == 3)
            {
                timer.setTimer(currentObjectives[2]);
            }
        }
        
    }

    /// <summary>
    /// Parses the comma-separated line at the player's level into the currentObjectives field,
    /// clearing it first. Empty pieces are skipped, and a non-numeric piece makes int.Parse throw.
    /// </summary>
    private List<int> FormatCurrentLevelObjectivesList()
    {
        int level = playerstats.level;
        string current = OBJECTIVESBYLEVEL[level];

        currentObjectives.Clear();

        char c = ',';

        string[] split = current.Split(new char[] { c });
        split = split.Where(x => !string.IsNullOrEmpty(x)).ToArray();

        for (int i = 0; i < split.Length; i++)
        {
            currentObjectives.Add(int.Parse(split[i]));
        }

         playerstats.setCurrentObjectives(currentObjectives);

         return currentObjectives;

    }
}
