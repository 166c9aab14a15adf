// Builder for the diagnosis guide ("DiagnoseScene"): the list of diseases, the three sections,
// the graph with the guide's points, the false-colour examples and the chat table. The treatment
// room builds the same guide under its DiagGuide object.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using V = CoreValues.ValueManager;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Sets up the standalone guide scene: the camera, the audio controller (called with true
        /// here), the playlist and a back button wired to GoToEmails. It then builds the guide with
        /// a null parent, so the guide's objects get no DiagGuide parent.
        /// </summary>
        private static void DiagnoseScene()
        {
            MainCamera();
            AudioController(true);
            Playlist();
            Make("back button").AddComponent<GoToEmails>();
            DiagnosisGuide(null);
        }

        /// <summary>The guide itself, under parent (none in DiagnoseScene, DiagGuide in the room).</summary>
        private static void DiagnosisGuide(GameObject parent)
        {
            // The 200 passed to Mesh becomes the InsertLineBreak cutOff, so the cost key wraps at
            // a much longer line than the 60-character meshes in the inbox scenes.
            Mesh("cost key", 200, parent).AddComponent<DiseaseCostKey>();
            GameObject flash = Make("guide heading", parent);
            UIText(flash).text = "Diagnosis Guide";
            flash.AddComponent<Animator>();
            flash.AddComponent<NewDiagTextFlash>();

            GameObject controllerObject = Make("Disease Controller", parent);
            // The controller and the info component share one object, so either can be reached
            // from the other with GetComponent.
            NewDiseaseController controller = controllerObject.AddComponent<NewDiseaseController>();
            NewShowDiseaseInfo info = controllerObject.AddComponent<NewShowDiseaseInfo>();

            // the disease list: seven entries, the first the help entry
            List<GameObject> entries = Enumerable.Range(0, 7).Select(i => GuideButton("disease " + i, parent)).ToList();
            // Each of the seven entries is wired the same way, apart from its animation. Entry i
            // gets a lock icon child and a NewShowDiseaseOnScreen whose diseaseIndex is i, so the
            // list order fixes which disease each button shows.
            for (int i = 0; i < entries.Count; i++)
            {
                GameObject entry = entries[i];
                // The Where drops the entry itself, so each highlight's otherButtons holds the
                // remaining six entries, which it can clear when this one is selected.
                entry.GetComponent<NewHighlightDiagButton>().otherButtons = entries.Where(e => e != entry).ToArray();
                GameObject lockIcon = Make(entry.name + " lock", entry);
                entry.AddComponent<NewShowHideLockButton>().lockButton = lockIcon;
                // Index 0 is the help entry, so it gets ActivateAnim. Entries 1 to 6 get
                // NewReceiveAlertAnimOption instead.
                if (i == 0) entry.AddComponent<ActivateAnim>();
                else entry.AddComponent<NewReceiveAlertAnimOption>();
                NewShowDiseaseOnScreen show = entry.AddComponent<NewShowDiseaseOnScreen>();
                show.diseaseIndex = i;
                show.diseases = controller;
                // Listeners run in the order they are added, so the disease is shown before the
                // button's highlight changes.
                entry.GetComponent<Button>().onClick.AddListener(show.OnClick);
                entry.GetComponent<Button>().onClick.AddListener(entry.GetComponent<NewHighlightDiagButton>().OnClick);
            }
            // The relabelling waits until after the loop. GetComponentInChildren finds the Text
            // that GuideButton put on the entry itself, since none of the entry's children carry a
            // Text.
            entries[0].GetComponentInChildren<Text>().text = "Help";
            controller.displayObjects = entries;

            // the three sections
            GameObject textObject = Make("disease text", parent);
            // The text object carries both the RectTransform that info positions and the Text that
            // every section's capture writes into.
            info.diseaseText = textObject.AddComponent<RectTransform>();
            Text diseaseText = UIText(textObject);
            Animator diagram = Make("diagram", parent).AddComponent<Animator>();
            // The three arrays run in parallel by section index: 0 is background, 1 is diagnosis
            // and 2 is treatment. For example, i = 1 gives "diagnosis button", the help label
            // "Console" and the label "Diagnosis".
            string[] sections = { "background", "diagnosis", "treatment" };
            string[] helpLabels = { "How to play", "Console", "Patient Chat" };
            string[] labels = { "Background", "Diagnosis", "Treatment" };
            List<GameObject> sectionButtons = new List<GameObject>();
            NewCaptureDiseaseText[] captures = new NewCaptureDiseaseText[3];
            // Each section button gets its own capture component, but all three share the one
            // display Text, the diagram Animator and info.
            for (int i = 0; i < 3; i++)
            {
                GameObject button = GuideButton(sections[i] + " button", parent);
                button.AddComponent<NewInsertNewLine>();
                NewCaptureDiseaseText capture = button.AddComponent<NewCaptureDiseaseText>();
                capture.displayText = diseaseText;
                capture.diseaseDiagram = diagram;
                capture.buttonText = button.GetComponentInChildren<Text>();
                capture.consoleHelpLabel = helpLabels[i];
                capture.diseaseLabel = labels[i];
                capture.index = i;
                capture.showDiseaseInfo = info;
                // The lock is two levels deep: the lock text child carries NewShowHideLockButton,
                // and that component's lockButton is a further child of the lock text.
                GameObject sectionLock = Make(sections[i] + " lock text", button);
                UIText(sectionLock);
                capture.lockButton = sectionLock.AddComponent<NewShowHideLockButton>();
                capture.lockButton.lockButton = Make(sections[i] + " lock", sectionLock);
                // As with the disease entries, the section text is shown before the highlight
                // handler runs.
                button.GetComponent<Button>().onClick.AddListener(capture.ShowDiseaseInfo);
                button.GetComponent<Button>().onClick.AddListener(button.GetComponent<NewHighlightDiagButton>().OnClick);
                captures[i] = capture;
                sectionButtons.Add(button);
            }
            // This runs as a second pass because otherButtons needs all three buttons to exist,
            // which is not yet true inside the first loop. Each button ends up with the other two.
            foreach (GameObject button in sectionButtons)
            {
                button.GetComponent<NewHighlightDiagButton>().otherButtons = sectionButtons.Where(b => b != button).ToArray();
            }
            controller.buttons = sectionButtons;
            // These assignments depend on the order of captures, which follows sections: index 0
            // is background, 1 is diagnosis and 2 is treatment.
            info.background = captures[0];
            info.diagnosis = captures[1];
            info.treatment = captures[2];
            // These set the text box geometry for the two states: a small box at y = -100 with
            // height 300, and a large box at y = 0 with height 600.
            info.smallTextBoxPosY = -100f;
            info.smallTextBoxHeight = 300f;
            info.largeTextBoxPosY = 0f;
            info.largeTextBoxHeight = 600f;

            // graph, false-colour examples, chat table, annotations and pictures
            info.graph = Make("guide graph", parent);
            // The guide's own points series is a child of the graph, so hiding the graph hides the
            // series too.
            info.graphPoints = Make("guide points", info.graph).AddComponent<WMG_Series>();
            GameObject examplePoints = Make("example points", info.graph);
            examplePoints.AddComponent<WMG_Series>();
            DiagGuideExamplePoints example = examplePoints.AddComponent<DiagGuideExamplePoints>();
            // The example series animates two five-point sets. It waits 0.2 s between points and
            // 0.5 s between the sets.
            example.scanExample = true;
            example.delayBetweenPoints = 0.2f;
            example.delayBetweenSets = 0.5f;
            // Set1 is items 0 to 4 of the osteo point list, and Set2 is items 15 to 19. If the
            // list has fewer items, Take simply returns fewer points.
            example.Set1 = V.Get_diagGuideOsteoPoints.Take(5).ToList();
            example.Set2 = V.Get_diagGuideOsteoPoints.Skip(15).Take(5).ToList();
            // Clicking the graph example object replays the example animation through Animate.
            Make("graph example", info.graph).AddComponent<Button>().onClick.AddListener(example.Animate);
            GameObject scanner = Make("example scanner", info.graph);
            DiagGuideScannerMovement moves = scanner.AddComponent<DiagGuideScannerMovement>();
            // The scanner moves between x = -1 and x = 1 at speed 2, with a 0.5 s delay.
            moves.scanGuideMovement = new[] { new Vector3(-1, 0, 0), new Vector3(1, 0, 0) };
            moves.speed = 2f;
            moves.delaySecs = 0.5f;
            moves.startScanGuideMove = true;
            // The graph and its children start inactive.
            info.graph.SetActive(false);
            info.fSC = Make("guide false colour", parent);
            RandomStateAssignFSC states = info.fSC.AddComponent<RandomStateAssignFSC>();
            // Two grids are built, named "example grid 1" and "example grid 2" (from i + 1). Both
            // share the same RandomStateAssignFSC.
            FalseColourImageScanning[] grids = Enumerable.Range(0, 2).Select(i => ExampleGrid("example grid " + (i + 1), info.fSC, states)).ToArray();
            states.FSCsquares = grids;
            // Both example arrays use the same grid order as FSCsquares. GetComponent finds the
            // components that ExampleGrid added to each grid.
            info.FSCExamples = grids.Select(g => g.GetComponent<FSCdiagGuideExample>()).ToArray();
            info.FSCHIVExamples = grids.Select(g => g.GetComponent<FSCDiagGuideExHIV>()).ToArray();
            info.fSC.SetActive(false);
            info.patientChatTable = Mesh("chat table", 60, parent);
            // The "@" marks separate the four rows of the table, and Replace turns each one into a
            // newline, giving four lines of role lists.
            info.patientChatTable.GetComponent<TextMesh>().text = "inquire: journalist, detective, auditor@listen: counsellor, musician, priest@explain: teacher, engineer, lawyer@empathise: nurse, carer, social worker".Replace("@", "\n");
            info.patientChatTable.SetActive(false);
            info.osteoAnnotations = new[] { Make("osteo annotation", parent) };
            info.diabetesAnnotations = new[] { Make("diabetes annotation", parent) };
            info.breastAnnotations = new[] { Make("breast annotation", parent) };
            info.GUCancerAnnotations = new[] { Make("cancer annotation", parent) };
            info.HIVAnnotations = new[] { Make("hiv annotation", parent) };
            // For one topic, this returns three placeholder controllers in section order. For
            // example, "help" gives "help background", "help diagnosis" and "help treatment".
            RuntimeAnimatorController[] Diagrams(string name)
            {
                return sections.Select(s => Placeholder<RuntimeAnimatorController>(name + " " + s)).ToArray();
            }
            info.GeneralHelpDiagrams = Diagrams("help");
            info.LifestyleAdviceDiagrams = Diagrams("lifestyle advice");
            info.DiabetesAdviceDiagrams = Diagrams("diabetes");
            info.OsteoAdviceDiagrams = Diagrams("osteoporosis");
            info.GuCancersAdviceDiagrams = Diagrams("cancers");
            info.BreastAdviceDiagrams = Diagrams("breast cancer");
            info.HIVAdviceDiagrams = Diagrams("hiv");
        }

        /// <summary>A guide button: Text, Image, Button, the highlight and its alert flash.</summary>
        private static GameObject GuideButton(string name, GameObject parent)
        {
            // The Text, Image, Button, AudioSource and Animator all sit on the button object
            // itself. This is what lets DiagnosisGuide call GetComponent<Button> and
            // GetComponent<NewHighlightDiagButton> on it.
            GameObject button = Make(name, parent);
            UIText(button);
            button.AddComponent<Image>();
            button.AddComponent<Button>();
            button.AddComponent<AudioSource>();
            button.AddComponent<Animator>();
            NewHighlightDiagButton highlight = button.AddComponent<NewHighlightDiagButton>();
            // The selected and unselected sprites are blank placeholders, told apart only by their
            // names.
            highlight.selectedImage = Placeholder<Sprite>("selected button");
            highlight.buttonImage = Placeholder<Sprite>("button");
            NewControlAlertFlash alert = button.AddComponent<NewControlAlertFlash>();
            // Each button gets two children for the alert flash, named after the button with "
            // alert" and " new" added.
            alert.image = Make(name + " alert", button);
            alert.button = Make(name + " new", button);
            return button;
        }

        /// <summary>A guide example grid with its cancer and HIV examples.</summary>
        private static FalseColourImageScanning ExampleGrid(string name, GameObject parent, RandomStateAssignFSC states)
        {
            // After Grid builds the scanning grid, both example components are added to the same
            // object, so the guide can fetch them from the returned grid.
            FalseColourImageScanning scanning = Grid(name, parent, states);
            scanning.gameObject.AddComponent<FSCdiagGuideExample>();
            scanning.gameObject.AddComponent<FSCDiagGuideExHIV>();
            return scanning;
        }
    }
}
