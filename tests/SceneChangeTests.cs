/*
 * Checks scene changes from the inbox. Leaving for the room drops priority mail and shows a
 * loading tip before the delayed load. The music object survives trips to the guide but not to the
 * room, and the guide opened over the room locks the laser and closes the chat.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SceneChangeTests : GameTest
    {
        [Fact]
        public void GoingToTheRoomDropsPriorityMailAndShowsATip()
        {
            PlayerStats stats = StartAt("MailScene", 0);
            Assert.Contains(stats.activeEmails, e => e.priority);
            Run("click treatment room");
            Assert.DoesNotContain(stats.activeEmails, e => e.priority);
            // The tip appears while the inbox is still loaded, and the room scene loads two
            // seconds later.
            Assert.StartsWith("Tip: ", TextOf("loading tip"));
            Assert.Equal("MailScene", Application.loadedLevelName);
            Run("wait 2");
            Assert.Equal("treatmentRoomNew copy", Application.loadedLevelName);
        }

        [Fact]
        public void TheMusicLivesBetweenTheInboxAndTheGuideOnly()
        {
            StartAt("MailScene", 0);
            GameObject music = GameObject.Find("music");
            Run("click diagnosis guide");
            Assert.Equal("DiagnoseScene", Application.loadedLevelName);
            // The same music object survives the trip to the guide and back. Only one audio-tagged
            // object exists on return, so no duplicate is made, and the object is destroyed after
            // going to the room.
            Assert.True(music);
            Run("click back button");
            Assert.Equal("MailScene", Application.loadedLevelName);
            Assert.Single(GameObject.FindGameObjectsWithTag("audio"));
            Assert.True(music);
            Run("click treatment room", "wait 3");
            Assert.False(music);
        }

        [Fact]
        public void TheGuideOverTheRoomShowsItsEntriesLocksTheScannerAndShutsTheChat()
        {
            FirstPatient(11);
            ChatPanelControl chat = Find<ChatPanelControl>("chat");
            LaserMovement laser = Find<LaserMovement>("Laser");
            Run("click chat button");
            // The chat is opened first so the assertion below can show that opening the guide
            // closes it.
            Assert.True(chat.openChat);
            Run("click guide button");
            Assert.True(GameObject.Find("guide over the room"));
            Assert.False(chat.openChat);
            Assert.True(laser.locked);
            // At level 11 the sixth disease entry is still locked, and clicking an unlocked entry
            // plots its preset points.
            Assert.Equal("Locked", TextOf("disease 6"));
            Run("click disease 2");
            Assert.Equal(CoreValues.ValueManager.Get_diagGuideDiabetesPoints, Find<WMG_Series>("guide points").pointValues);
            Run("click guide button");
            Assert.False(GameObject.Find("guide over the room"));
            Assert.False(laser.locked);
        }
    }
}
