/*
 * Plays a whole patient chat through typed console commands and timed waits. A wrong chat word
 * draws a correction line, and a word typed while a reply is still showing gives the "patient
 * still talking!" error. The patient's three words in order end the chat, and after a discharge
 * the next patient can be chatted to in the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using V = CoreValues.ValueManager;

namespace Tests
{
    public class ChatTests : GameTest
    {
        [Fact]
        public void RightWordsWinWrongOnesAreCorrectedAndTalkingBlocksForEachPatient()
        {
            FirstPatient(11);
            List<string> words = Current.currentPatient.patientChatWords.ToList();
            Run("wait 3", "type start chat");
            Assert.StartsWith("Patient Chat Commands:", TextOf("console commands"));

            // Any chat type other than the patient's first word is a wrong answer here.
            Run("type " + V.chatTypes.First(w => w != words[0]));
            Assert.Contains(TextOf("patient phrase"), new[] { "That is not what I meant.", "Hmm?" });
            // the patient's earlier line is typed again, and a word meanwhile waits
            Run("wait 2", "type " + words[0]);
            Assert.Equal("patient still talking!", TextOf("console error"));
            Run("wait 3", "type " + words[0]);
            Assert.Contains(TextOf("patient phrase"), new[] { "Yes, that helps.", "Good question." });
            Run("wait 7", "type " + words[1], "wait 7", "type " + words[2], "wait 2");
            Assert.Equal("Thank you doctor, I feel much better talking to you.", TextOf("patient phrase"));
            // A word typed straight after the closing line is refused too, so the talking block
            // holds after the chat is over.
            Run("type " + words[2]);
            Assert.Equal("patient still talking!", TextOf("console error"));

            Run("type stop chat");
            Assert.StartsWith("Basic Console Commands:", TextOf("console commands"));
            Run("type discharge", "wait 2");
            Assert.Contains(TextOf("patient phrase"), new[] { "Goodbye doctor.", "Thanks for your help.", "See you." });

            // the next patient can be chatted to as well
            Run("wait 10");
            // The words are read again because after the wait the current patient is a different
            // one.
            words = Current.currentPatient.patientChatWords.ToList();
            Run("type start chat", "wait 5", "type " + words[0], "wait 7", "type " + words[1], "wait 7", "type " + words[2], "wait 2");
            Assert.Equal("Thank you doctor, I feel much better talking to you.", TextOf("patient phrase"));
        }
    }
}
