/*
 * Builds the console pages for the player's level at Start. Every assigned text asset is read into
 * a per-level list of lines, and the list at the player's level is chosen. Each of its lines is
 * split on commas into one page of options. Only then is the player-input component told to build
 * its command lists, so that call relies on the pages already existing.
 */
using UnityEngine;
using TextFiles;
using System.Collections.Generic;
using System.Linq;

public class CreateConsolePages : MonoBehaviour
{
    public GameObject playerInput;
    public List<TextAsset> ConsolePagesByLevelAssets = new List<TextAsset>();

    public List<List<string>> consolePages = new List<List<string>>();
    public List<List<string>> CONSOLEPAGESBYLEVEL = new List<List<string>>();
    int level;

    // Use this for initialization
    void Start()
    {
        level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;

        for (int i = 0; i < ConsolePagesByLevelAssets.Count; i++)
            CONSOLEPAGESBYLEVEL.Add(TextManager.ExtractTextFromFile(ConsolePagesByLevelAssets[i]));

        List<string> consolePagesByLevel = CONSOLEPAGESBYLEVEL[level];
        for (int i = 0; i < consolePagesByLevel.Count; i++)
        {
            consolePages.Add(CreateConsolePage(consolePagesByLevel[i]));
        }
        playerInput.GetComponent<GetPlayerInputRegex>().CreateCommandLists();
    }
    List<string> CreateConsolePage(string s)
    {
        List<string> returnPage = new List<string>();

        char c = ',';

        string[] split = s.Split(new char[] { c });
        split = split.Where(x => !string.IsNullOrEmpty(x)).ToArray();

        for (int i = 0; i < split.Length; i++)
        {
            // One-character pieces are dropped as well as empty ones; "a,bc," gives just ["bc"].
            if (split[i].Length > 1)
                returnPage.Add(split[i]);
        }
        return returnPage;
    }
}
