/*
 * Plays the intro from the menu's New Game button by typing a name and then a save-or-leave
 * answer. It checks the error text and the name and choice stored in Player Stats.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class IntroTests : GameTest
    {
        private void LogIn(string name)
        {
            Host.Start();
            Run("button New Game", "wait 3", "type " + name, "wait 5");
        }

        [Fact]
        public void AWrongAnswerShowsTheErrorAndLeaveIsRecorded()
        {
            LogIn("Ann");
            Run("type maybe", "wait 3");
            Assert.Equal("Input should be 'save' or 'leave' only", TextOf("error"));
            Run("type leave", "wait 2");
            Assert.Equal("Ann", Stats.playerName);
            Assert.False(Stats.initialChoiceWasSave);
        }

        [Fact]
        public void SaveLogsInAndOpensTheInboxWithTheName()
        {
            LogIn("Bob");
            // The long wait lets the intro load the inbox, whose email body greets the typed name.
            Run("type save", "wait 20");
            Assert.True(Stats.initialChoiceWasSave);
            Assert.Equal("MailScene", Application.loadedLevelName);
            Assert.StartsWith("Dear Bob", TextOf("email body"));
        }
    }
}
