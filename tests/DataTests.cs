/*
 * Checks the game's text resources by loading them as TextAssets and parsing them with the game's
 * own Email and Disease types. Every level from 0 to 24 must give a non-empty email list with no
 * blank text parts, and a disease list led by the general tips entry. The special choice emails
 * must leave no cheat-word code in their bodies, and the stats must hold each kind of cheat word.
 */
using System.Collections.Generic;
using System.Linq;
using TextFiles;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class DataTests : GameTest
    {
        private static List<string> Entries(string path)
        {
            TextAsset file = Resources.Load(path) as TextAsset;
            // The implicit bool of Object is false for a null asset, so a missing file fails with
            // its path in the message.
            Assert.True(file, path + " is missing");
            return TextManager.ExtractTextFromFile(file);
        }

        [Fact]
        public void EveryLevelsEmailsAndDiseasesAreFilled()
        {
            Host.Start();
            PlayerStats stats = Stats;
            for (int level = 0; level < 25; level++)
            {
                stats.level = level;
                List<Email> emails = stats.BuildInitialActiveEmailList();
                Assert.NotEmpty(emails);
                // The five text parts of each email must all hold more than whitespace.
                Assert.All(emails, e => Assert.DoesNotContain(new[] { e.subject, e.greeting, e.body, e.nameForRef, e.end }, string.IsNullOrWhiteSpace));

                List<Disease> diseases = Entries("Diseases/" + level).Select(e => new Disease(e)).ToList();
                Assert.Equal(CoreValues.ValueManager.GET_GENERAL_TIPS, diseases[0].name);
                Assert.All(diseases, d => Assert.False(string.IsNullOrWhiteSpace(d.intro) || string.IsNullOrWhiteSpace(d.treatmentInfo)));
            }
            // The last disease entry of level 21 is the HIV one.
            Assert.Equal(CoreValues.ValueManager.GET_HIV, new Disease(Entries("Diseases/21").Last()).name);
        }

        [Fact]
        public void SpecialEmailsRegisterACheatWordOfEachType()
        {
            Host.Start();
            List<Email> specials = Entries("Choice Emails/1").Select(e => new Email(e, 0)).ToList();
            Assert.DoesNotContain(specials, e => e.body.Contains(CoreValues.ValueManager.GET_EMAILCHEATWORDCODE));
            // Exactly one one-use word starts with the extra-time text; each of the four unlock
            // texts must begin at least one unlocked word.
            Assert.Single(Stats.oneUseCheatWords, w => w.StartsWith(CoreValues.ValueManager.Get_extraTimeString));
            string[] unlocks = { CoreValues.ValueManager.Get_clearGraphString, CoreValues.ValueManager.Get_removePointString,
                CoreValues.ValueManager.Get_reduceNoiseString, CoreValues.ValueManager.Get_removePatientString };
            Assert.All(unlocks, u => Assert.Contains(Stats.unlockedCheatWords, w => w.StartsWith(u)));
        }
    }
}
