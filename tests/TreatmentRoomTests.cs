/*
 * Checks patient generation by level, the bed sound, the day target and the timer. Each test
 * starts from FirstPatient, so the first patient is already in the bed. Patients(level) sets the
 * level and makes forty patients with CreateNewPatient, copying each condition list, so the
 * asserts test which conditions a level can and must produce.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using V = CoreValues.ValueManager;

namespace Tests
{
    public class TreatmentRoomTests : GameTest
    {
        [Fact]
        public void EachLevelMakesItsKindOfPatient()
        {
            PlayerStats stats = FirstPatient(0);
            // The level 0 patient has no conditions, and the patient target is two.
            Assert.Empty(Current.GetPatientConditions());
            Assert.Equal(2, stats.currentObjectives[0]);

            List<List<string>> Patients(int level)
            {
                stats.level = level;
                return Enumerable.Range(0, 40).Select(i => { Current.CreateNewPatient(); return Current.GetPatientConditions().ToList(); }).ToList();
            }
            // Level 1 patients have nothing beyond lifestyle advice. At level 4 diabetes and
            // insulin injection always come together and osteoporosis never appears. Level 5 adds
            // osteoporosis but no follow-up scan, which first appears by level 7.
            Assert.All(Patients(1), c => Assert.Subset(new HashSet<string> { V.GET_LIFESTYLE_ADVICE }, c.ToHashSet()));
            List<List<string>> level4 = Patients(4);
            Assert.All(level4, c => Assert.Equal(c.Contains(V.GET_DIABETES), c.Contains(V.GET_NEEDS_INSULIN_INJECTION)));
            Assert.DoesNotContain(level4, c => c.Contains(V.GET_OSTEOPOROSIS));
            List<List<string>> level5 = Patients(5);
            Assert.Contains(level5, c => c.Contains(V.GET_OSTEOPOROSIS));
            Assert.DoesNotContain(level5, c => c.Contains(V.GET_FOLLOW_UP_SCAN));
            Assert.Contains(Patients(7), c => c.Contains(V.GET_FOLLOW_UP_SCAN));
            stats.level = 10;
            for (int i = 0; i < 20; i++)
            {
                Current.CreateNewPatient();
                // At level 10 the patient's osteo flag must match its condition list.
                Assert.Equal(Current.GetPatientConditions().Contains(V.GET_OSTEOPOROSIS), Current.currentPatient.osteo);
            }
        }

        [Fact]
        public void AMovingBedPlaysOneLoopSound()
        {
            FirstPatient(0);
            BedMovement bed = Find<BedMovement>("bed");
            // A named clip is set so the played list can be matched, and one discharge moves the
            // bed and must play the loop exactly once.
            bed.bedLoop = new AudioClip { name = "bed loop" };
            Run("type discharge");
            Assert.Single(bed.GetComponent<AudioSource>().played, "bed loop");
        }

        [Fact]
        public void TheTargetTakesThePlayersModifiersAndStartsTheTimer()
        {
            // Level 6 with two extra patients and a -10 accuracy modifier gives 5 patients and
            // 50%, so the base target is 3 patients and 60%.
            FirstPatient(6, s => { s.patientsToAdd = 2; s.accuracyModifier = -10; });
            Assert.Equal("day target:\npatients to see: 5\nrequired accuracy: 50%", TextOf("target text"));
            Assert.StartsWith("4:5", TextOf("timer"));

            // With the king's side chosen, level 22 requires 100% accuracy.
            Stats.sideWithKing = true;
            Stats.level = 22;
            Host.Load("treatmentRoomNew");
            Run("wait 4");
            Assert.EndsWith("required accuracy: 100%", TextOf("target text"));
        }

        [Fact]
        public void TheTimerEndsTheDayAndAnExtraTimeWordAddsAMinute()
        {
            // The one-use word is added before the room loads. Typing it adds a minute, and a
            // second use is rejected because the word has been used up.
            PlayerStats stats = FirstPatient(3, s => s.oneUseCheatWords.Add("time42"));
            Timer timer = Find<Timer>("timer");
            int minutes = timer.minutes;
            Run("type time42");
            Assert.Equal(minutes + 1, timer.minutes);
            Run("type time42");
            Assert.Equal(minutes + 1, timer.minutes);
            Assert.Equal("Invalid Command!", TextOf("console error"));

            // Setting the timer to half a second lets it run out within the wait, so the day fails
            // in red and the level stays at 3.
            timer.minutes = 0;
            timer.seconds = 0.5f;
            Run("wait 4");
            Assert.Equal("Status: Fail", TextOf("summary status"));
            Assert.Equal(Color.red, Find<TextMesh>("summary status").color);
            Assert.Equal(3, stats.level);
        }
    }
}
