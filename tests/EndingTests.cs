/*
 * Sets the side the player took in PlayerStats and checks that the ending scene shows the matching
 * ending text and image and leaves no saved game. A second test checks that reaching an ending
 * unlocks its slot on the main menu's endings screen, and that clicking a slot opens the ending
 * only when it is unlocked.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EndingTests : GameTest
    {
        /// <summary>
        /// The side is set on Stats after the main menu loads and before the ending scene loads,
        /// and the text is read after two seconds of play.
        /// </summary>
        private string EndingFor(System.Action<PlayerStats> side)
        {
            Host.Load("Main Menu");
            side(Stats);
            Host.Load("ending");
            Run("wait 2");
            return TextOf("ending text");
        }

        [Fact]
        public void TheSideTakenChoosesTheEnding()
        {
            Run("wait 20");
            // With no side set, the ending is the one where the player is let go.
            Assert.StartsWith("You were let go.", EndingFor(s => { }));
            // the text scrolls from where it starts, however long the game has run
            Assert.InRange(Find<RectTransform>("ending text").anchoredPosition.y, 10f, 50f);
            Assert.StartsWith("The files went public.", EndingFor(s => s.sideWithHacker = true));
            Assert.StartsWith("The hospital stayed open.", EndingFor(s => { s.sideWithHacker = false; s.sideWithKing = true; }));
            Assert.Equal("King ending", Find<SpriteRenderer>("Ending").sprite.name);
            // No saved games remain after the endings.
            Assert.Empty(CoreValues.SaveManager.GetSavedGames());
        }

        [Fact]
        public void TeosEndingUnlocksItsSlotOnTheEndingsScreen()
        {
            // the playtesting menu, with a save, has the endings screen
            StartAt("MailScene", 20);
            new Example.Host(true, Output).Start();
            Run("button Endings");
            Assert.Equal("Locked", TextOf("ending 3 title"));
            Run("button Back");
            // The menu offers exactly these four buttons, in this order.
            Assert.Equal(new[] { "Load Game", "Level Select", "Endings", "Quit" }, Buttons);

            Assert.StartsWith("Teo's research", EndingFor(s => s.sideWithTeo = true));
            Host.Load("Main Menu");
            Host.Run("button Endings");
            Assert.Equal("Teo ending", TextOf("ending 3 title"));
            Assert.Equal("Locked", TextOf("ending 1 title"));
            // A locked slot leaves the main menu loaded, while the unlocked one opens the ending
            // with the Teo side set again.
            Run("click ending 1");
            Assert.Equal("Main Menu", Application.loadedLevelName);
            Run("click ending 3");
            Assert.Equal("ending", Application.loadedLevelName);
            Assert.True(Stats.sideWithTeo);
        }
    }
}
