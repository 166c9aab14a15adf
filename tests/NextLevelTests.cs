/*
 * Exercises PrepareEmailsForNextLevel, which compares the day's patients seen and accuracy with
 * currentObjectives, sets passedLevel, advances the level on a pass and refills activeEmails.
 * DayEnded sets up that state after Host.Start and empties the email and failed-patient lists, so
 * each assertion sees only the mail this step adds. The last two tests play whole days, one
 * through the host and one through Program.Main with a demo flag and a file of script lines.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class NextLevelTests : GameTest
    {
        /// <summary>
        /// objectives[0] is the patient target and an optional objectives[1] is the accuracy
        /// target, as the accuracy test uses them.
        /// </summary>
        private PlayerStats DayEnded(int level, int seen, params int[] objectives)
        {
            Host.Start();
            PlayerStats stats = Stats;
            stats.level = level;
            stats.currentObjectives = objectives.ToList();
            stats.dailyPatientsSeen = seen;
            stats.activeEmails.Clear();
            stats.failedPatients.Clear();
            return stats;
        }

        [Fact]
        public void MeetingThePatientTargetBringsTheNextLevelsMail()
        {
            // Two patients seen against a target of two passes, so the level moves from 0 to 1 and
            // the inbox holds level 1's mail, which is checked by position.
            PlayerStats stats = DayEnded(0, 2, 2);
            stats.AddChoiceEmails(0);
            stats.PrepareEmailsForNextLevel();
            Assert.True(stats.passedLevel);
            Assert.Equal(1, stats.level);
            Assert.Equal("Patient records", stats.activeEmails[0].subject);
            Assert.Equal("Teo's notes", stats.activeEmails[2].subject);
        }

        [Fact]
        public void MissingItRepeatsTheDayWithAFailEmail()
        {
            // The first call passes level 1 and moves to 2. With the mail cleared and one of two
            // patients seen, the second call fails, keeps level 2 and leaves a single fail email
            // with one of two subjects.
            PlayerStats stats = DayEnded(1, 2, 2);
            stats.PrepareEmailsForNextLevel();
            stats.activeEmails.Clear();
            stats.dailyPatientsSeen = 1;
            stats.PrepareEmailsForNextLevel();
            Assert.False(stats.passedLevel);
            Assert.Equal(2, stats.level);
            Assert.Contains(stats.activeEmails.Single().subject, new[] { "Targets missed", "Try again" });
        }

        [Fact]
        public void AResumedGameTakesAFailedDayForARepeat()
        {
            // Level 3 passes to 4 and is saved. A fresh host's Resume must restore level 4, and a
            // failed day after that still yields only the fail email.
            PlayerStats stats = DayEnded(3, 3, 3);
            stats.PrepareEmailsForNextLevel();
            CoreValues.SaveManager.SaveGame(stats);

            Example.Host next = new Example.Host(false, Output);
            next.Start();
            next.Run("button Resume");
            stats = Stats;
            Assert.Equal(4, stats.level);
            stats.currentObjectives = new List<int> { 3 };
            stats.dailyPatientsSeen = 1;
            stats.activeEmails.Clear();
            stats.PrepareEmailsForNextLevel();
            Assert.Contains(stats.activeEmails.Single().subject, new[] { "Targets missed", "Try again" });
        }

        [Fact]
        public void TheAccuracyObjectiveMustBeReachedOrExactlyMet()
        {
            // Accuracy is the second objective here: 59 against 60 fails and 75 passes.
            PlayerStats stats = DayEnded(2, 3, 3, 60);
            stats.dailyAccuracy = 59;
            stats.PrepareEmailsForNextLevel();
            Assert.False(stats.passedLevel);
            stats.dailyAccuracy = 75;
            stats.PrepareEmailsForNextLevel();
            Assert.True(stats.passedLevel);

            // At level 24, a target of 0 with an accuracy of 10 still fails.
            stats = DayEnded(24, 3, 3, 0);
            stats.dailyAccuracy = 10;
            stats.PrepareEmailsForNextLevel();
            Assert.False(stats.passedLevel);
        }

        [Fact]
        public void ASpecialObjectiveIsOfferedAndItsResultMailed()
        {
            // Passing level 5 offers the special objective. After AddPatientsToObjectives(1) and
            // another pass, the level is 7, the result mail comes first and one single-use cheat
            // word is granted.
            PlayerStats stats = DayEnded(5, 3, 3);
            stats.PrepareEmailsForNextLevel();
            Assert.Contains(stats.activeEmails, e => e.subject == "Special objective");
            stats.AddPatientsToObjectives(1);
            stats.currentObjectives = new List<int> { 3 };
            stats.PrepareEmailsForNextLevel();
            Assert.Equal(7, stats.level);
            Assert.Equal("Objective met", stats.activeEmails[0].subject);
            Assert.Single(stats.oneUseCheatWords);
        }

        [Fact]
        public void AFailedPatientMayComplainByName()
        {
            // A complaint depends on Random, so seeds are tried until one produces it, alternating
            // between levels 6 and 7. Each run checks that the failed patient is removed only when
            // a complaint was mailed, and that the complaint uses the stored name and pronoun.
            bool complained = false;
            for (int seed = 0; seed < 20 && !complained; seed++)
            {
                PlayerStats stats = DayEnded(6 + seed % 2, 3, 3);
                stats.failedPatients.Add(new List<string> { "Zed", "female" });
                Random.InitState(seed);
                stats.PrepareEmailsForNextLevel();
                complained = stats.activeEmails.Any(e => e.body.Contains("Zed has complained: she"));
                Assert.Equal(complained ? 0 : 1, stats.failedPatients.Count);
            }
            Assert.True(complained);
        }

        [Fact]
        public void ADayToTheTargetPassesAndSpaceOpensTheNextInbox()
        {
            // Two discharges at level 0 meet the target of two at full accuracy. The waits let
            // each bed cycle and the summary appear, and the level is already 1 before Space opens
            // the next inbox with the daily count reset.
            PlayerStats stats = FirstPatient(0);
            Run("type discharge", "wait 11", "type discharge", "wait 8");
            Assert.Equal("Accuracy: 100%", TextOf("summary accuracy"));
            Assert.Equal("Patients Seen: 2 (Target: 2)", TextOf("summary patients"));
            Assert.Equal("Status: Pass", TextOf("summary status"));
            Assert.Equal(Color.green, Find<TextMesh>("summary status").color);
            Assert.Equal(1, stats.level);
            Run("press Space");
            Assert.Equal("MailScene", Application.loadedLevelName);
            Assert.Equal(0, stats.dailyPatientsSeen);
        }

        [Fact]
        public void TheDemoFlagEndsTheDemoAtItsLevel()
        {
            // The script lines are written to the test's save folder and passed to Program.Main
            // with demo level 1. Console output is captured and restored in finally even if Main
            // throws.
            string lines = System.IO.Path.Combine(Application.persistentDataPath, "lines.txt");
            System.IO.File.WriteAllLines(lines, new[] { "button New Game", "wait 3", "type Ann", "wait 5", "type save", "wait 20",
                "click treatment room", "wait 5", "press Return", "wait 6", "type discharge", "wait 11", "type discharge", "wait 11" });
            System.IO.StringWriter shown = new System.IO.StringWriter();
            System.IO.TextWriter console = System.Console.Out;
            System.Console.SetOut(shown);
            try
            {
                Example.Program.Main(new[] { "--demo", "1", lines });
            }
            finally
            {
                System.Console.SetOut(console);
            }
            Assert.Contains("DemoEnd: Congratulations, you finished the demo.", shown.ToString());
            // Return after the demo ends goes back to the main menu.
            Run("press Return");
            Assert.Equal("Main Menu", Application.loadedLevelName);
        }
    }
}
