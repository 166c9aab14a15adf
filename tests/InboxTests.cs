/*
 * Drives the mail scene through the shared host and reads its text objects after each scripted
 * step to check paging, blank slots and priority replies. Each test sets the level and active
 * emails first, through StartAt or Host.Start, and only then loads the inbox.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class InboxTests : GameTest
    {
        [Fact]
        public void FiveEmailsAPageWithNextAndBack()
        {
            StartAt("MailScene", 0);
            // Page two holds only one email, so its second slot already shows the blank
            // single-space text.
            Assert.Equal("02", TextOf("total pages"));
            Run("click next");
            Assert.Equal("02", TextOf("current page"));
            Assert.Equal("Newman, Dennis", TextOf("email 1 from"));
            Assert.Equal(" ", TextOf("email 2 from"));
            Run("click back");
            Assert.Equal("01", TextOf("current page"));
        }

        [Fact]
        public void AnEmptyInboxShowsBlankSlots()
        {
            Host.Start();
            Stats.activeEmails.Clear();
            Host.Load("MailScene");
            Assert.Equal(" ", TextOf("email 1 from"));
        }

        [Fact]
        public void APriorityReplyAppliesItsChoiceOnce()
        {
            PlayerStats stats = StartAt("MailScene", 0);
            // Email 2 takes a typed word as its reply. After the first choice adds a patient, a
            // second choice is refused and the bed speed stays at its base.
            Run("click email 2", "type patient");
            Assert.Equal(1, stats.patientsToAdd);
            Assert.Contains("One more patient added", TextOf("console"));
            Run("type bed");
            Assert.Equal("You've already replied to this!", TextOf("console error"));
            Assert.Equal(CoreValues.ValueManager.GetBedSpeed, stats.bedMovementSpeed);
        }

        [Fact]
        public void TheSecondWordAndAWrongWord()
        {
            PlayerStats stats = StartAt("MailScene", 0);
            // An unknown word shows an error that clears after two seconds, and the reply stays
            // open for a valid word, here raising the bed speed by one step.
            Run("click email 2", "type nonsense");
            Assert.Equal("Invalid Command!", TextOf("console error"));
            Run("wait 2");
            Assert.Equal(" ", TextOf("console error"));
            Run("type bed");
            Assert.Equal(CoreValues.ValueManager.GetBedSpeed + CoreValues.ValueManager.GetBedMovementChange, stats.bedMovementSpeed);
        }

        [Fact]
        public void TheKingAndTeoChoicesTakeTheirSides()
        {
            PlayerStats stats = StartAt("MailScene", 15);
            // The email list is rebuilt for level 16 before reloading because StartAt builds it
            // only once.
            Run("click email 2", "type stand");
            Assert.True(stats.sideWithKing);
            stats.level = 16;
            stats.activeEmails = stats.BuildInitialActiveEmailList();
            Host.Load("MailScene");
            Run("click email 2", "type help");
            Assert.True(stats.sideWithTeo);
        }
    }
}
