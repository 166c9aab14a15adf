/*
 * Drives the console's commands at set levels and checks the screen texts, colours and PlayerStats
 * that follow. Option selection, removal, discharge scoring, warnings, screen paging and unlocked
 * cheat words each get a test. Each read of Conditions goes through
 * Current.GetPatientConditions(), so the tests set up a case by clearing that list or adding to it
 * before a discharge.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using V = CoreValues.ValueManager;

namespace Tests
{
    public class ConsoleTests : GameTest
    {
        private List<string> Conditions { get { return Current.GetPatientConditions(); } }

        [Fact]
        public void FiveLettersSelectAnOptionAndRemoveTakesItBack()
        {
            FirstPatient(1);
            // Four letters are refused and five select the option, so "lifes" picks lifestyle
            // advice.
            Run("type life");
            Assert.Equal("Invalid Command!", TextOf("console error"));
            Run("wait 3", "type lifes");
            Assert.Equal(new[] { V.GET_LIFESTYLE_ADVICE }, Find<GetPlayerInputRegex>("player input").thisPatientDiagnosis);
            // The selected option turns yellow and goes back to green once it is removed; a second
            // remove has nothing to take back.
            Assert.Equal(Color.yellow, Find<TextMesh>("console option 1").color);
            Run("wait 3", "type remove");
            Assert.Equal("Treatment removed", TextOf("console error"));
            Assert.Equal(Color.green, Find<TextMesh>("console option 1").color);
            Run("wait 3", "type remove");
            Assert.Equal("Nothing selected", TextOf("console error"));
        }

        [Fact]
        public void ARightDiagnosisScoresAndAMissedConditionComplainsInAWarningThatHides()
        {
            PlayerStats stats = FirstPatient(1, s => s.patientsToAdd = 1);
            // A patient with no conditions who is discharged with nothing selected counts as a
            // correct diagnosis.
            Conditions.Clear();
            Run("type discharge");
            Assert.Equal(1, stats.correctDiagnoses);

            Run("wait 10");
            Conditions.Clear();
            // Here the patient needs lifestyle advice and gets none, so the count stays at 1, the
            // warning names the missed treatment and the patient's first name is recorded as
            // failed.
            Conditions.Add(V.GET_LIFESTYLE_ADVICE);
            string name = Find<PatientHistoryController>("PatientHistory").firstName;
            Run("type discharge", "wait 2");
            Assert.Equal(1, stats.correctDiagnoses);
            Assert.StartsWith("Warning:Incorrect diagnosis.", TextOf("warning"));
            Assert.Contains("lifestyle advice", TextOf("warning"));
            Assert.Equal(name, stats.failedPatients.Single()[0]);
            Run("wait 4");
            // Find gives no object once the warning is hidden or gone, so the implicit bool is
            // false.
            Assert.False(GameObject.Find("warning"));

            // the total counts the days before today
            stats.endOfDayReset();
            Run("wait 4");
            Conditions.Clear();
            Run("type discharge", "wait 2");
            // Two right out of three patients over both days gives 2 / 3 × 100 ≈ 66.667, compared
            // to three decimals.
            Assert.Equal(200.0 / 3, stats.totalAccuracy, 3);
        }

        [Fact]
        public void TooManyConditionsIsOverdiagnosed()
        {
            PlayerStats stats = FirstPatient(3);
            Conditions.Clear();
            // Prescribing lifestyle advice to a patient with no conditions is not scored and
            // raises the overdiagnosis warning.
            Run("type lifes", "type prescribe", "wait 2");
            Assert.Equal(0, stats.correctDiagnoses);
            Assert.StartsWith("Warning:Patient overdiagnosed!", TextOf("warning"));
        }

        [Fact]
        public void NextAndBackStopAtTheEnds()
        {
            FirstPatient(4);
            // Each end of the screens answers with its own error; a single next reaches the screen
            // whose option 0 reads "treatments", and that screen is the last one.
            Run("type back");
            Assert.Equal("This is the first screen!", TextOf("console error"));
            Run("type next");
            Assert.Equal("treatments", TextOf("console option 0"));
            Run("wait 3", "type next");
            Assert.Equal("This is the last screen!", TextOf("console error"));
        }

        [Fact]
        public void AnUnlockedWordWorksEveryTime()
        {
            // Both cheat words are unlocked through the setup callback before the scene runs.
            PlayerStats stats = FirstPatient(5, s => { s.unlockedCheatWords.Add("clear7"); s.unlockedCheatWords.Add("noise7"); });
            WMG_Series points = Find<WMG_Series>("bone and breast points");
            points.pointValues.Add(new Vector2(970, 12));
            Run("type clear7");
            Assert.Empty(points.pointValues);
            points.pointValues.Add(new Vector2(970, 12));
            // Clearing works a second time, so an unlocked word is not used up.
            Run("type clear7");
            Assert.Empty(points.pointValues);
            Run("type noise7");
            Assert.Equal(0.22f, stats.scannerNoise, 3);
        }
    }
}
