/*
 * Opens the diagnosis guide at level 2, selects instructions, then checks the shown text, diagram,
 * highlight colour, the cycling console example, and the grid and graph settings.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class InstructionGuideTests : GameTest
    {
        [Fact]
        public void AnInstructionShowsItsDiagramTextAndCommandAndTheGraphGrows()
        {
            StartAt("Diagnosis Guide", 2);
            // Clicking instruction 2 and then 1 leaves only diagram 1 showing. The console example
            // gives its first command after one second and the next command one second later.
            Run("click instruction 2", "click instruction 1", "wait 1");
            Assert.Equal(">lifestyle advice", TextOf("console example"));
            Assert.StartsWith("Type an option's first five letters", TextOf("instruction text"));
            Assert.True(GameObject.Find("diagram 1"));
            Assert.False(GameObject.Find("diagram 2"));
            Assert.Equal(Color.yellow, Find<TextMesh>("instruction 1").color);
            Assert.Equal(new Vector3(6, 2, 1), GameObject.Find("text box").transform.localScale);

            Assert.Equal(Color.yellow, Find<TextMesh>("console example option").color);
            Run("wait 1");
            Assert.Equal(">remove", TextOf("console example"));

            Assert.Equal(12, Find<VectorGrid>("Vector Grid").m_GridWidth);
            Assert.Equal(8, Find<VectorGrid>("Vector Grid").m_GridHeight);
            Assert.False(Find<WMG_Axis_Graph>("ScatterPlot").hideXTicks);
        }
    }
}
