/*
 * Replies to an email in the alternate email scene and checks that the reward text stays until
 * Space is pressed, that the bed speed rises, and that a second reply to the same email is
 * refused.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EmailAltTests : GameTest
    {
        [Fact]
        public void AReplyShowsItsRewardInTheWarningBoxUntilSpace()
        {
            PlayerStats stats = StartAt("Email alt", 0);
            Assert.Equal("1/2", TextOf("page"));
            Run("click email 2", "type bed", "wait 2");
            Assert.Equal("Your bed now moves faster", TextOf("warning"));
            // The new speed is the base bed speed plus the bed movement change.
            Assert.Equal(CoreValues.ValueManager.GetBedSpeed + CoreValues.ValueManager.GetBedMovementChange, stats.bedMovementSpeed);
            Run("press Space");
            Assert.False(GameObject.Find("warning"));
            Run("type patient");
            Assert.Equal("You've already replied to this!", TextOf("email error"));
        }
    }
}
