using Xunit;

namespace Tests
{
    public class MainMenuTests : GameTest
    {
        [Fact]
        public void WithNoSaveTheMenuOffersNewGameAndQuit()
        {
            Host.Start();
            Assert.Equal(new[] { "New Game", "Quit" }, Buttons);
            Run("button Quit");
            Assert.True(Host.Quit);
        }
    }
}
