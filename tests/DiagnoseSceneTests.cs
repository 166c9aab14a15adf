/*
 * Opens the diagnosis guide scene at chosen levels, clicks its buttons and checks which entries
 * are open, locked or marked, which points and colours the guide graph shows, and which texts and
 * objects appear. The cancer entries replace the graph with a false-colour grid example, and the
 * back button leads to the mail scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using V = CoreValues.ValueManager;

namespace Tests
{
    public class DiagnoseSceneTests : GameTest
    {
        [Fact]
        public void TheLevelsEntriesOpenAtItsTopicWithTheGraph()
        {
            // At level 5, entry 3 is osteoporosis and carries the only alert shown, while entry 4
            // is still locked.
            StartAt("DiagnoseScene", 5);
            Assert.Equal("osteoporosis", TextOf("disease 3"));
            Assert.Equal("Locked", TextOf("disease 4"));
            Assert.True(GameObject.Find("disease 3 alert"));
            Assert.False(GameObject.Find("disease 2 alert"));

            WMG_Series points = Find<WMG_Series>("guide points");
            Assert.Equal(V.Get_diagGuideOsteoPoints, points.pointValues);
            Assert.Equal(V.Get_osteoPointsColor, points.shownPointColor);
            Assert.Equal(Color.yellow, Find<UnityEngine.UI.Text>("treatment button").color);
            Assert.StartsWith("Scan the bones", TextOf("disease text"));
            Assert.Contains("The osteoporosis graph", TextOf("disease text"));
            // After two clicks and four seconds the example series holds 10 points.
            Run("click graph example", "click graph example", "wait 4");
            Assert.Equal(10, Find<WMG_Series>("example points").pointValues.Count);
            Run("click background button");
            Assert.StartsWith("Osteoporosis thins", TextOf("disease text"));
            Run("click diagnosis button");
            Run("click disease 2");
            // The same series object now holds the diabetes points, so switching entries reuses
            // the guide graph.
            Assert.Equal(V.Get_diagGuideDiabetesPoints, points.pointValues);
            Assert.StartsWith("Scan the patient: a raised middle peak", TextOf("disease text"));
        }

        [Fact]
        public void HelpHasTheLargeTextBoxTheChatTableAndNoGraph()
        {
            StartAt("DiagnoseScene", 1);
            // Entry 0, the help, has a chat button where other entries have a treatment button,
            // and it shows no guide graph.
            Run("click disease 0");
            Assert.Equal("Patient Chat", TextOf("treatment button"));
            Assert.False(GameObject.Find("guide graph"));
            Run("click treatment button");
            Assert.True(GameObject.Find("chat table"));
            Run("click disease 1");
            Assert.False(GameObject.Find("chat table"));
            // At level 1 entry 1's treatment is locked, its label says so and the button is
            // disabled.
            Assert.Equal("Locked", TextOf("treatment lock text"));
            Assert.False(Find<UnityEngine.UI.Button>("treatment button").enabled);
        }

        [Fact]
        public void TheCancerEntryPlaysTheFalseColourExample()
        {
            StartAt("DiagnoseScene", 21);
            Run("click disease 4", "wait 3");
            Assert.False(GameObject.Find("guide graph"));
            FalseColourImageScanning grid = Find<FalseColourImageScanning>("example grid 1");
            // Squares are matched by material reference against the grid's white and yellow
            // materials; by entry 6 no square is white any more and some are yellow.
            Assert.Contains(grid.GetComponent<FalseColourImageGenerator>().allSquares, s => s.GetComponent<MeshRenderer>().material == grid.white);
            Run("click disease 6", "wait 3");
            Assert.DoesNotContain(grid.GetComponent<FalseColourImageGenerator>().allSquares, s => s.GetComponent<MeshRenderer>().material == grid.white);
            Assert.Contains(grid.GetComponent<FalseColourImageGenerator>().allSquares, s => s.GetComponent<MeshRenderer>().material == grid.yellow);
            Run("click back button");
            Assert.Equal("MailScene", Application.loadedLevelName);
        }
    }
}
