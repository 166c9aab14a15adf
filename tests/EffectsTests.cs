/*
 * Runs each scene at a given level under a fixed script of input for a minute and requires that
 * the host records no exception. A second test follows a drawn line growing toward its target
 * point and checks the final scale of the patient panel.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EffectsTests : GameTest
    {
        [Theory]
        [InlineData("Main Menu", 0)]
        [InlineData("intro", 0)]
        [InlineData("MailScene", 0)]
        [InlineData("Email alt", 0)]
        [InlineData("DiagnoseScene", 21)]
        [InlineData("Diagnosis Guide", 2)]
        [InlineData("treatmentRoomNew", 21)]
        [InlineData("ending", 25)]
        [InlineData("DemoEnd", 3)]
        public void EverySceneRunsAMinuteWithoutAnException(string scene, int level)
        {
            StartAt(scene, level);
            // The same keys, mouse press and clicks go to every scene, including ones that lack
            // those targets.
            Run("wait 2", "press Return", "mouse 205 538 down", "click graph example", "click instruction 1", "wait 60");
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void ALineGrowsToItsTargetAndAPanelScalesUpToItsEnd()
        {
            StartAt("Email alt", 0);
            Vector2[] line = Find<DrawLine>("warning line").myLine.points2;
            Vector3 end = Camera.main.WorldToScreenPoint(new Vector3(3, 0.5f, 0));
            // Casting to int truncates, so a gap under one pixel reads as 0: the line's end starts
            // more than a pixel from the target and is within one after two seconds.
            Assert.NotEqual(0, (int)Vector2.Distance(line[1], end));
            Run("wait 2");
            Assert.Equal(0, (int)Vector2.Distance(line[1], end));

            FirstPatient(0);
            // The patient panel ends at local scale (4, 3, 1).
            Assert.Equal(new Vector3(4, 3, 1), GameObject.Find("patient panel").transform.localScale);
        }
    }
}
