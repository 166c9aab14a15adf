/*
 * Checks the menu buttons, read from the last drawn IMGUI frame, in normal and dev hosts. It
 * covers the new-game confirmation, resuming from a save, level-select bounds, and the pause and
 * options panels. Saves go to the test's own folder, so a second host created in a test reads what
 * the first one wrote, and the volumes stored in PlayerPrefs carry over to a new host.
 */
using Example;
using UnityEngine;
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

        [Fact]
        public void NewGameOverASaveAsksFirstAndResumeRestoresIt()
        {
            // The inbox reports that it saved, and with a save present the menu puts Resume first.
            StartAt("MailScene", 4);
            Assert.Equal("game saved", TextOf("saving"));
            Host.Load("Main Menu");
            Assert.Equal(new[] { "Resume", "New Game", "Quit" }, Buttons);

            Run("button New Game");
            Assert.Contains("Yes", Buttons);
            Run("button No");
            Assert.DoesNotContain("Yes", Buttons);
            Assert.Equal("Main Menu", Application.loadedLevelName);

            // The level is zeroed so that Resume visibly brings back the saved 4 rather than
            // keeping the live value.
            Stats.level = 0;
            Run("button Resume");
            Assert.Equal("MailScene", Application.loadedLevelName);
            Assert.Equal(4, Stats.level);

            Host.Load("Main Menu");
            Run("button New Game", "button Yes");
            Assert.Equal("intro", Application.loadedLevelName);
        }

        [Fact]
        public void ALevelOutOfRangeOnlyClosesThePrompt()
        {
            StartAt("MailScene", 2);
            // A second host in dev mode shows the dev menu. Level 40 is rejected and only closes
            // the prompt, while level 5 loads its mail scene and sets levelSelect.
            Host dev = new Host(true, Output);
            dev.Start();
            Assert.Equal(new[] { "Load Game", "Level Select", "Endings", "Quit" }, Buttons);
            dev.Run("button Level Select");
            dev.Run("type 40");
            dev.Run("button OK");
            Assert.Equal("Main Menu", Application.loadedLevelName);
            Assert.DoesNotContain("OK", Buttons);

            dev.Run("button Level Select");
            dev.Run("type 5");
            dev.Run("button OK");
            Assert.Equal("Email alt", Application.loadedLevelName);
            Assert.Equal(5, Stats.level);
            Assert.True(Stats.levelSelect);
        }

        [Fact]
        public void PauseStopsTimeEachTimeAndOptionsSaveAndApplyTheVolumes()
        {
            // The music source starts muted. Escape sets the time scale to 0, each slider line
            // sets the slider at that index, Resume restores 1 and clears the buttons, and a
            // second Escape pauses again.
            StartAt("MailScene", 0);
            Assert.True(Find<AudioSource>("PlaylistController").mute);
            Run("press Escape");
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(new[] { "Resume", "Options", "Exit Game" }, Buttons);

            Run("button Options", "button Sound FX Volume", "slider 0 0.3", "button Music Volume", "slider 1 0.6", "button Back");
            Assert.Equal(0.3f, PlayerPrefs.GetFloat("fxVolume"));
            Assert.Equal(0.3f, Find<AudioSource>("Audio Controller").volume);
            Assert.Equal(0.6f, Find<AudioSource>("PlaylistController").volume);
            Assert.Equal(0.6f, Find<MasterAudio>("Audio Controller").masterAudioVolume);
            Run("button Resume");
            Assert.Equal(1, Time.timeScale);
            Assert.Empty(Buttons);
            Run("press Escape");
            Assert.Equal(new[] { "Resume", "Options", "Exit Game" }, Buttons);

            // the volumes outlive the program
            Host next = new Host(false, Output);
            // The new host applies the stored effects volume to the audio controller once the
            // inbox loads.
            next.Start();
            next.Load("MailScene");
            Assert.Equal(0.3f, Find<AudioSource>("Audio Controller").volume);
        }
    }
}
