// Builder for the 3D instruction guide ("Diagnosis Guide") that the 3D inbox opens: the
// instructions with their diagrams and console example, the graph that builds itself, the
// legend and the user guide.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the guide scene in two passes: first one instruction per row of steps, then the
        /// links between them, because each instruction's links need every other instruction to
        /// exist. The instruction controllers share one text, one box, one console example and one
        /// highlighter.
        /// </summary>
        private static void InstructionGuideScene()
        {
            MainCamera();
            AudioController(false);
            Make("back").AddComponent<GoToEmails>();

            // The console example is a single AutoType shared by every instruction controller and
            // by the typed option under the first diagram. Its letterPause of 0 puts no pause
            // between typed letters.
            GameObject consoleExample = Mesh("console example", 40);
            consoleExample.AddComponent<AutoType>().letterPause = 0f;
            GameObject text = Mesh("instruction text", 40);
            // The instruction text is built at scale 1, and ScaleObjectUP is given an endValue of
            // (1,1,1) at speed 4. The text box is scaled toward (6,3,1) at speed 10.
            text.AddComponent<TextFadeOut>().fadeTime = 0.93f;
            ScaleObjectUP textScale = text.AddComponent<ScaleObjectUP>();
            textScale.endValue = new Vector3(1, 1, 1);
            textScale.speed = 4f;
            GameObject box = Make("text box");
            ScaleObjectUP boxScale = box.AddComponent<ScaleObjectUP>();
            boxScale.endValue = new Vector3(6, 3, 1);
            boxScale.speed = 10f;
            GameObject highlighter = Make("highlighter");
            highlighter.AddComponent<MeshRenderer>();
            highlighter.AddComponent<ColourLerpMaterial>();

            DiagGuideInstructionDiagramManager diagrams = Make("diagrams").AddComponent<DiagGuideInstructionDiagramManager>();
            // Each row pairs a command with its explanation. Column 0 is the instruction's visible
            // text and its controller's command, and column 1 becomes instructionText.
            // GetLength(0) is 3, so the loop builds three instructions.
            string[,] steps = {
                { "lifestyle advice", "Type an option's first five letters or more to select it. Remove takes it back." },
                { "next", "Next and back turn the console's pages: conditions first, then treatments." },
                { "prescribe", "Prescribe when the patient's conditions and treatments are selected; discharge a healthy patient." } };
            List<GameObject> instructions = new List<GameObject>();
            for (int i = 0; i < steps.GetLength(0); i++)
            {
                GameObject instruction = Mesh("instruction " + (i + 1), 40);
                instruction.GetComponent<TextMesh>().text = steps[i, 0];
                HighLightText highlight = instruction.AddComponent<HighLightText>();
                highlight.highlighter = highlighter;
                highlight.from = Color.white;
                highlight.to = Color.yellow;
                GameObject diagram = Make("diagram " + (i + 1));
                diagram.AddComponent<SpriteRenderer>();
                ColourLerpSpriteRenderer flash = diagram.AddComponent<ColourLerpSpriteRenderer>();
                flash.from = Color.white;
                flash.to = Color.green;
                // Only the first diagram gets the typed example option. It is parented to the
                // diagram, so it hides and shows with it, and it follows the shared console
                // AutoType, changing to yellow with delays of 1 and 2.
                if (i == 0)
                {
                    GameObject typed = Mesh("console example option", 40, diagram);
                    typed.GetComponent<TextMesh>().text = "lifestyle advice";
                    TurnConsoleTextYellow yellow = typed.AddComponent<TurnConsoleTextYellow>();
                    yellow.autoType = consoleExample.GetComponent<AutoType>();
                    yellow.turnTo = Color.yellow;
                    yellow.delay = 1f;
                    yellow.delay2 = 2f;
                }
                // Each diagram starts inactive, and only its controller's diagram field or the
                // diagram manager can reach it.
                diagram.SetActive(false);
                DiagGuideInstructionController controller = instruction.AddComponent<DiagGuideInstructionController>();
                controller.text = text;
                controller.command = steps[i, 0];
                controller.instructionText = steps[i, 1];
                controller.autoType = consoleExample.GetComponent<AutoType>();
                controller.toScale = new[] { box };
                controller.diagram = diagram;
                controller.delay = 0.5f;
                controller.allDiagrams = diagrams;
                // The box height grows with the row: rows 0, 1 and 2 get textBoxYScale 2, 3 and 4,
                // all at a y position of -1.
                controller.textBoxYScale = 2f + i;
                controller.textBoxYPos = -1f;
                instructions.Add(instruction);
            }
            // This second pass has to wait for the first loop to finish. HighLightText gets all
            // three text meshes, its own included. The controller gets only the other two
            // instructions, since Where drops the instruction itself.
            foreach (GameObject instruction in instructions)
            {
                instruction.GetComponent<HighLightText>().textToHighLight = instructions.Select(g => g.GetComponent<TextMesh>()).ToArray();
                instruction.GetComponent<DiagGuideInstructionController>().instructions = instructions.Where(g => g != instruction).ToArray();
            }
            // The diagrams array keeps the order of the instructions, so diagram k belongs to
            // instruction k+1.
            diagrams.instructionDiagrams = instructions.Select(g => g.GetComponent<DiagGuideInstructionController>().diagram).ToArray();

            // the graph: grid, axes, then ticks and labels
            GameObject scatter = Make("ScatterPlot");
            scatter.AddComponent<WMG_Axis_Graph>();
            // The grid is 12 wide and 8 high and is built with a 0.05 delay. InitiateGridBuild
            // below holds the scatter plot, this grid and both axis lines, and starts after a
            // delay of 1.
            GameObject grid = Make("Vector Grid");
            VectorGrid vectorGrid = grid.AddComponent<VectorGrid>();
            VectorGridBuild gridBuild = grid.AddComponent<VectorGridBuild>();
            gridBuild.gridWidth = 12;
            gridBuild.gridHeight = 8;
            gridBuild.delay = 0.05f;
            Make("RightArrow").AddComponent<UISprite>();
            Make("TopArrow").AddComponent<UISprite>();
            GameObject lineX = Make("LineX");
            lineX.AddComponent<UISprite>();
            // Both axis lines are given a speed of 200: the x line through GraphLineLerp and the y
            // line through YGraphLineLerp.
            lineX.AddComponent<GraphLineLerp>().speed = 200f;
            GameObject lineY = Make("LineY");
            lineY.AddComponent<UISprite>();
            lineY.AddComponent<YGraphLineLerp>().speed = 200f;
            InitiateGridBuild build = Make("graph builder").AddComponent<InitiateGridBuild>();
            build.scatterPlot = scatter;
            build.VectorGridMain = grid;
            build.xLine = lineX;
            build.yLine = lineY;
            build.delay = 1f;
            Mesh("graph reference", 40).AddComponent<GraphRefText>();
            Mesh("graph tutorial", 40).AddComponent<GraphTutorialText>();
            GameObject robo = Mesh("scanner tutorial", 40);
            robo.AddComponent<RoboGuiTutorialText>();
            Mesh("console tutorial", 40).AddComponent<ConsoleTutorialText>();
            // The scanner tutorial is deactivated after its component is added. Its only other
            // reference is the legend's scanTutorialSet.
            robo.SetActive(false);
            LegendShowActive legend = Make("legend").AddComponent<LegendShowActive>();
            legend.graphSet = new[] { scatter, grid };
            legend.scanTutorialSet = new[] { robo };
            // The lambdas capture the legend local. The scan button calls ShowActive(1) and the
            // graph button calls ShowActive(2).
            Make("legend scan").AddComponent<Button>().onClick.AddListener(() => legend.ShowActive(1));
            Make("legend graph").AddComponent<Button>().onClick.AddListener(() => legend.ShowActive(2));

            Make("pointer").AddComponent<roboGUI2Movement>();

            // the user guide
            Make("User Guide").AddComponent<UserReference>();
            Mesh("User Guide Display", 60).GetComponent<TextMesh>().text = "Scan, read the graph, then type the diagnosis into the console.";
            EnableReferenceDisplay reference = Make("reference").AddComponent<EnableReferenceDisplay>();
            // Enable is attached as a method group on the single reference object built just
            // above.
            Make("Enable").AddComponent<Button>().onClick.AddListener(reference.Enable);
        }
    }
}
