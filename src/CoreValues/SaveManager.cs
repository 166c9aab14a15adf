using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CoreValues
{
    /// <summary>
    /// Saved games are JSON files under Application.persistentDataPath, one per player name, holding
    /// the progress a PlayerStats carries. Unlocked endings are kept apart, so a new game keeps them.
    /// </summary>
    public static class SaveManager
    {
        const string saveExtension = ".sors";
        const string unlocksFile = "unlocked endings.json";

        // The PlayerStats fields a save holds: name, level, choices, stats, upgrades, inbox, cheat
        // words and the level whose mail was last added.
        static readonly string[] savedFields = {
            "playerName", "level", "initialChoiceWasSave", "sideWithHacker", "sideWithKing", "sideWithTeo",
            "totalPatientsSeen", "totalCorrectDiagnoses", "totalAccuracy", "bedMovementSpeed", "scannerSpeed",
            "scannerNoise", "scanRate",
            "activeEmails", "answeredEmailBodies", "choiceEmailsToAdd", "failedPatients",
            "specialObjectivesCounter", "specialObjectivesLevelChosen", "oneUseCheatWords", "unlockedCheatWords",
            "patientsToAdd", "newAccuracy", "accuracyModifier", "previousLevel" };

        /// <summary>
        /// The saved games' names, the most recent first.
        /// </summary>
        public static string[] GetSavedGames()
        {
            return new DirectoryInfo(Application.persistentDataPath).GetFiles("*" + saveExtension)
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .Select(f => Path.GetFileNameWithoutExtension(f.Name)).ToArray();
        }

        /// <summary>
        /// Saves under the player's name, or into the saved game named.
        /// </summary>
        public static void SaveGame(PlayerStats stats, string savedGame = null)
        {
            JObject save = new JObject();
            foreach (string field in savedFields)
            {
                save[field] = JToken.FromObject(Field(field).GetValue(stats) ?? string.Empty);
            }
            string name = savedGame ?? (string.IsNullOrEmpty(stats.playerName) ? "player" : stats.playerName);
            File.WriteAllText(SavePath(name), save.ToString());
        }

        /// <summary>
        /// Restores the most recent save, or the one named, and opens the inbox.
        /// </summary>
        public static void LoadGame(PlayerStats stats, string savedGame = null)
        {
            string[] saves = GetSavedGames();
            if (saves.Length == 0)
            {
                return;
            }
            JObject save = JObject.Parse(File.ReadAllText(SavePath(savedGame ?? saves[0])));
            foreach (string field in savedFields)
            {
                FieldInfo info = Field(field);
                if (save[field] != null)
                {
                    info.SetValue(stats, save[field].ToObject(info.FieldType));
                }
            }
            stats.levelSelect = false;
            stats.endOfDayReset();
            Time.timeScale = 1;
            ValueManager.MenuOpen = false;
            Application.LoadLevel("MailScene");
        }

        /// <summary>
        /// Sets the side flags, and firedEndingUnlocked, from the endings saved as unlocked.
        /// </summary>
        public static void LoadGameUnlocks(PlayerStats stats)
        {
            List<string> unlocked = ReadUnlocks();
            stats.sideWithTeo = unlocked.Contains(ValueManager.GET_TEO);
            stats.sideWithKing = unlocked.Contains(ValueManager.GET_KING);
            stats.sideWithHacker = unlocked.Contains(ValueManager.GET_HACKER);
            stats.firedEndingUnlocked = unlocked.Contains(firedEnding);
        }

        public static void SaveUnlockedEndings(string ending)
        {
            List<string> unlocked = ReadUnlocks();
            if (!unlocked.Contains(ending))
            {
                unlocked.Add(ending);
            }
            File.WriteAllText(Path.Combine(Application.persistentDataPath, unlocksFile), JsonConvert.SerializeObject(unlocked));
        }

        const string firedEnding = "fired";

        static List<string> ReadUnlocks()
        {
            string path = Path.Combine(Application.persistentDataPath, unlocksFile);
            return File.Exists(path) ? JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(path)) : new List<string>();
        }

        static string SavePath(string name)
        {
            return Path.Combine(Application.persistentDataPath, name + saveExtension);
        }

        static FieldInfo Field(string name)
        {
            return typeof(PlayerStats).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }
}
