// Builder for the treatment room ("treatmentRoomNew", and "treatmentRoomNew copy", the same room).
// The scan boxes sit over the patient on the bed; in screen pixels (1024x768, the camera's
// orthographic size 5): osteo 205,538; glucose 320,538; breast 435,538; tumour scans
// 205,653, 320,653 and 435,653. The scanner parks at 474,499.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the whole room and cross-wires the day, the patient, the console, the scanners
        /// and the summary. The order matters in three places: the input comes before the pages,
        /// Scanners comes before anything that reads Laser, and Effects comes after the record and
        /// the patient looks exist.
        /// </summary>
        private static void TreatmentRoomScene()
        {
            GameObject camera = MainCamera();
            // This size sets the pixel mapping in the header. Half the view is 5 units over 384
            // pixels, so 1 unit is 76.8 px from a camera at the origin, with 512 and 384 at the
            // centre.
            camera.GetComponent<Camera>().orthographicSize = 5f;
            WarningBox warningBox = WarningBox(camera, false);
            GameObject diagCamera = Make("Diag Camera");
            diagCamera.AddComponent<Camera>();
            // The diagnosis camera starts inactive and is handed to the guide button together with
            // the main camera.
            diagCamera.SetActive(false);
            Make("VectorCam").AddComponent<Camera>();
            AudioController(true);
            Playlist();

            GameObject day = Make("Day Controller");
            DayController dayController = day.AddComponent<DayController>();
            Timer timer = Mesh("timer", 10).AddComponent<Timer>();
            timer.dayController = dayController;
            // The timer's holder gets isTimer, and the graph, record and chat holders each get
            // their own flag. Each holder is a separate object that points at its target.
            Hide(timer.gameObject, h => h.isTimer = true);

            // the day's target, typed first; its typing opens the console
            GameObject target = TypedText("target text", 40);
            TreatmentRoomTargetTextDisplay targetDisplay = target.AddComponent<TreatmentRoomTargetTextDisplay>();
            targetDisplay.objectives = TextFile("objectives");
            targetDisplay.specialObjectives = TextFile("special objectives");
            targetDisplay.timer = timer;
            GameObject begin = TypedText("Begin text", 40);
            begin.GetComponent<AutoType>().message = "Press Return to call the first patient";
            begin.AddComponent<TreatmentRoomIntro>();

            // the graph and the false-colour grids
            GameObject graph = Make("Graph");
            GameObject scatter = Make("ScatterPlot", graph);
            scatter.AddComponent<WMG_Axis_Graph>();
            WMG_Series bones = Make("bone and breast points", scatter).AddComponent<WMG_Series>();
            WMG_Series glucose = Make("glucose points", scatter).AddComponent<WMG_Series>();
            dayController.graph = graph;
            Hide(graph, h => h.isGraph = true);
            GameObject seen = Make("graph notes");
            ViewGraphBeforeProceeding notes = seen.AddComponent<ViewGraphBeforeProceeding>();
            notes.textObjects = new[] { Mesh("view the graph", 40, seen), Mesh("proceed", 40, seen) };
            notes.textObjects[0].GetComponent<TextMesh>().text = "Scan the patient and read the graph";
            notes.textObjects[1].GetComponent<TextMesh>().text = "Diagnose at the console";

            GameObject patientObject = Make("CurrentPatient");
            CurrentPatient current = patientObject.AddComponent<CurrentPatient>();
            // The patient holds both series, and graphPoints holds the bone and breast series,
            // which the osteo and breast scans also share.
            current.graphSeries = new[] { bones, glucose };
            current.graphPoints = bones;
            warningBox.warningBoxText.currentPatient = current;

            GameObject bed = Make("bed");
            // Starting the bed at x -11 puts it beyond the 4:3 view's half-width of 5 × 1024/768 ≈
            // 6.67 units, so it is out of sight.
            bed.transform.position = new Vector3(-11f, 0, 0);
            bed.AddComponent<AudioSource>();
            BedMovement bedMovement = bed.AddComponent<BedMovement>();
            bedMovement.dayController = dayController;
            bedMovement.currentPatient = current;
            bedMovement.bedEnd = Clip("bed stop");
            GameObject panel = Make("patient panel");
            ScaleObjectUP scale = panel.AddComponent<ScaleObjectUP>();
            scale.endValue = new Vector3(4, 3, 1);
            scale.speed = 4f;
            bedMovement.scale = scale;
            current.bed = bed;
            // The bed's one listed child, patientLev0, is the only entry in
            // bedChildrenDontDestroy.
            current.bedChildrenDontDestroy = new List<Transform> { Make("patientLev0", bed).transform };
            // Each sex has one appearance. Effects casts the male one to GameObject for
            // DestroyChildrenOnClick, so that entry has to stay a GameObject.
            current.differentPatientsMale = new UnityEngine.Object[] { PatientAppearance("male patient") };
            current.differentPatientsFemale = new UnityEngine.Object[] { PatientAppearance("female patient") };

            // the patient's record
            GameObject history = Make("PatientHistory");
            PatientHistoryController record = history.AddComponent<PatientHistoryController>();
            // Line breaks are inserted with a cutOff of 30.
            history.AddComponent<InsertLineBreak>().cutOff = 30;
            GameObject recordPanel = Make("patient record", history);
            string[] labels = { "name label", "age label", "observations label", "sex label", "occupation label" };
            // The five labels keep this order. Effects uses the first as the alignment anchor and
            // lines up the other four after it.
            record.patientHistoryObjects = labels.Select(l => TypedText(l, 30, recordPanel)).ToList();
            record.patientName = TypedText("patient name", 30, recordPanel);
            record.patientAge = TypedText("patient age", 30, recordPanel);
            record.patientObservations = TypedText("patient observations", 30, recordPanel);
            record.patientGender = TypedText("patient sex", 30, recordPanel);
            record.patientHistory = TypedText("patient occupation", 30, recordPanel);
            record.adviceNeededText = TextFile("advice needed");
            record.noAdviceNeededText = TextFile("no advice needed");
            record.malePatientNamesText = TextFile("male names");
            record.femalePatientNamesText = TextFile("female names");
            record.patientJobsText = TextFile("jobs");
            // Only the record panel is hidden by level. The PatientHistory object that holds the
            // controller stays active.
            Hide(recordPanel, h => h.isPatientHistory = true);
            current.patientHistoryController = record;

            // patient chat
            GameObject chat = Make("chat");
            chat.AddComponent<Animator>();
            ChatPanelControl chatPanel = chat.AddComponent<ChatPanelControl>();
            GameObject chatButton = Make("chat button");
            // The chat button toggles the panel through OpenAndShutChat and plays the "chat" clip
            // on click.
            chatButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(chatPanel.OpenAndShutChat);
            chatButton.AddComponent<AudioSource>();
            chatButton.AddComponent<PlayAudioOnClick>().sound = Clip("chat");
            GameObject phrase = TypedText("patient phrase", 40, chat);
            GameObject chatName = TypedText("Patient", 40, chat);
            chatName.AddComponent<AudioSource>();
            PatientChatManager chatManager = chatName.AddComponent<PatientChatManager>();
            chatManager.patientPhrase = phrase.GetComponent<TextMesh>();
            chatManager.greetingsText = TextFile("chat greetings");
            chatManager.goodbyesText = TextFile("chat goodbyes");
            chatManager.phrasesText = TextFile("chat phrases");
            chatManager.phrasesTypeText = TextFile("chat phrase types");
            chatManager.phrasesRightWrongText = TextFile("chat right wrong win");
            chatManager.prisonerPhrases = TextFile("prisoner phrases");
            chatManager.prisonerPhrasesType = TextFile("prisoner phrase types");
            // The chat waits 1 at first and leaves a 0.2 gap between texts. It waits between 4 and
            // 8 between phrases and 2 before a reset, and picks phrase colours from white, red or
            // green.
            chatManager.initialDelay = 1f;
            chatManager.textGap = 0.2f;
            chatManager.minDelay = 4f;
            chatManager.maxDelay = 8f;
            chatManager.delayBeforeReset = 2f;
            chatManager.colorOptions = new[] { Color.white, Color.red, Color.green };
            chatManager.currentPatient = current;
            Hide(chat, h => h.isPatientChat = true);
            current.patientChatManager = chatManager;

            // the console: the input first, so its Start runs before the pages are made
            GameObject input = Make("player input");
            input.AddComponent<TextMesh>();
            input.AddComponent<AudioSource>();
            AllowPlayerInput allow = input.AddComponent<AllowPlayerInput>();
            allow.inTreatmentRoom = true;
            allow.textInput = target;
            GetPlayerInputRegex regex = input.AddComponent<GetPlayerInputRegex>();
            // Any of these five commands is available at any time, alongside the options on the
            // pages.
            regex.genericCommands = new List<string> { "discharge", "next", "back", "remove", "stop chat" };
            regex.bedMovement = bedMovement;
            regex.patientChat = chatManager;
            regex.currentPatient = current;
            regex.patientChatAutotype = phrase.GetComponent<AutoType>();
            regex.timer = timer;
            regex.success = Clip("success");
            current.playerInput = regex;
            GameObject bounds = Make("Consolebounds");
            CreateConsolePages pages = bounds.AddComponent<CreateConsolePages>();
            pages.playerInput = input;
            // Twenty-five page assets, "console pages 0" to "console pages 24", form the list in
            // level order.
            pages.ConsolePagesByLevelAssets = Enumerable.Range(0, 25).Select(i => TextFile("console pages " + i)).ToList();
            DisplayConsolePages display = bounds.AddComponent<DisplayConsolePages>();
            // There are ten option text slots. Every page's options have to fit in these ten
            // objects.
            display.consoleObjects = Enumerable.Range(0, 10).Select(i => Mesh("console option " + i, 40, bounds)).ToList();
            display.errorMessage = Mesh("console error", 40);
            display.specialConsoleTexts = new List<TextAsset> { TextFile("special console 7"), TextFile("special console 13"), TextFile("special console 19") };
            display.treatementRoomText = TypedText("console intro", 40).GetComponent<TreatmentRoomText>();
            display.treatementRoomText.message = "Scan the patient, then select their conditions and treatments";
            display.playerInput = regex;
            display.autoTypeConsoleCommands = Mesh("console commands", 80);
            // Error messages are removed after 2, and the display waits 1 before it starts.
            display.timeTilErrorMessageRemoved = 2;
            display.delay = 1f;
            bedMovement.treatmentRoomText = display;

            // Scanners sets the static Laser. The guide button and Effects both read it
            // afterwards, so moving this call later would hand them null on the first build, or
            // the laser from a previously built room.
            Scanners(current, bedMovement, bones, glucose);

            // the end of the day
            GameObject summary = Make("summary");
            SummaryTextAlternative summaryText = summary.AddComponent<SummaryTextAlternative>();
            summaryText.accuracy = TypedText("summary accuracy", 40, summary);
            summaryText.patientsSeen = TypedText("summary patients", 40, summary);
            summaryText.status = TypedText("summary status", 40, summary);
            summaryText.status.AddComponent<AudioSource>();
            SummaryWinLoseSound sound = summaryText.status.AddComponent<SummaryWinLoseSound>();
            sound.pass = Clip("pass");
            sound.fail = Clip("fail");
            GameObject leave = TypedText("summary leave", 40, summary);
            leave.GetComponent<AutoType>().message = "Press Space to continue";
            summaryText.leaveText = leave.GetComponent<AutoType>();
            // These four objects are passed as scaleOnSummary when the summary shows.
            summaryText.scaleOnSummary = new[] { panel, graph, recordPanel, chat };
            EnableObjectsTimeLoop summaryLoop = summary.AddComponent<EnableObjectsTimeLoop>();
            summaryLoop.delay = 0.5f;
            // The four summary lines go in this order, 0.5 apart, and each is tagged "summary".
            summaryLoop.gameObjects = new List<GameObject> { summaryText.accuracy, summaryText.patientsSeen, summaryText.status, leave };
            foreach (GameObject line in summaryLoop.gameObjects) line.tag = "summary";
            // The summary starts inactive, and the day controller holds it.
            summary.SetActive(false);
            dayController.summary = summary;

            // the guide over the room, hidden until the guide button opens it
            GameObject overlay = Make("guide over the room");
            // The guide is built into the overlay before the overlay is deactivated, and it stays
            // hidden until the guide button's component acts on it.
            DiagnosisGuide(overlay);
            overlay.SetActive(false);
            GameObject guideButton = Make("guide button");
            NewShowDiagGuideInTreatmentRoom guide = guideButton.AddComponent<NewShowDiagGuideInTreatmentRoom>();
            guide.DiagGuide = overlay;
            guide.chat = chat;
            guide.laserMovement = Laser;
            guide.diagCamera = diagCamera.GetComponent<Camera>();
            guide.mainCamera = camera.GetComponent<Camera>();

            // Effects reads the record's label list, the male patient look and Laser's parent, so
            // it has to come after all three are built.
            Effects(camera, begin, guideButton, bed, current, record, bounds, panel);

            GameObject start = Make("Day start");
            EnableObjectsTimeLoop startLoop = start.AddComponent<EnableObjectsTimeLoop>();
            startLoop.delay = 0.5f;
            // The target and the begin text are the two objects in the day-start list, with a
            // delay of 0.5.
            startLoop.gameObjects = new List<GameObject> { target, begin };
        }

        /// <summary>
        /// Shared between Scanners, which sets it, and the guide button and Effects, which read it.
        /// Because it is static, a later room build replaces it.
        /// </summary>
        private static LaserMovement Laser;

        /// <summary>What animates the room: the scanner's frame, rings and glass, the floor, the labels.</summary>
        private static void Effects(GameObject camera, GameObject begin, GameObject guideButton, GameObject bed, CurrentPatient current, PatientHistoryController record, GameObject console, GameObject panel)
        {
            camera.AddComponent<FixedCameraAspectRatio>();
            LerpAlpha blink = begin.AddComponent<LerpAlpha>();
            blink.loop = true;
            blink.speed = 1f;
            guideButton.AddComponent<TextMesh>().text = "Guide";
            ChangeTextColourBriefly guideFlash = guideButton.AddComponent<ChangeTextColourBriefly>();
            guideFlash.from = Color.white;
            guideFlash.to = Color.yellow;
            guideFlash.delay = 0.5f;
            // The cast relies on differentPatientsMale[0] being the GameObject from
            // PatientAppearance.
            bed.AddComponent<DestroyChildrenOnClick>().prefab = (GameObject)current.differentPatientsMale[0];
            AlignTextBoxesDynamic align = record.gameObject.AddComponent<AlignTextBoxesDynamic>();
            align.anchor = record.patientHistoryObjects[0];
            // The anchor is "name label", and the remaining four labels follow in order with
            // padding 0.1.
            align.itemsToChangeInOrder = record.patientHistoryObjects.Skip(1).ToArray();
            align.padding = 0.1f;
            console.AddComponent<Bring3DTextToFront>();
            ChangeSizeBasedOnScreenAspect aspect = panel.AddComponent<ChangeSizeBasedOnScreenAspect>();
            // The patient panel is checked against an aspect of 1.6. For comparison, the header's
            // 1024x768 screen has an aspect of 1.33.
            aspect.aspectCheck = 1.6f;
            GameObject floor = Make("floor");
            floor.AddComponent<MeshRenderer>();
            floor.AddComponent<TextureScroll>().scrollSpeed = 0.1f;
            floor.AddComponent<UnityToolbag.SortingLayerExposed>();
            GameObject controls = Mesh("controls help", 40);
            controls.GetComponent<TextMesh>().text = "Click the patient to scan; Space shows this again";
            // The controls help text is created visible, and OffMenu holds it as its UI.
            Make("controls").AddComponent<OffMenu>().UI = controls;

            // Laser's parent is the "roboGui" object made in Scanners, so the frame, grid, glass,
            // ring and dial are added as children of the scanner.
            GameObject roboGui = Laser.transform.parent.gameObject;
            GameObject frame = Make("scanner frame", roboGui);
            frame.AddComponent<MeshRenderer>();
            frame.AddComponent<roboGui>();
            frame.AddComponent<RoboGUIShake>().speed = 1f;
            GameObject gridLines = Make("scanner grid", roboGui);
            gridLines.AddComponent<MeshRenderer>();
            gridLines.AddComponent<grid>();
            GameObject glass = Make("scanner glass", roboGui);
            glass.AddComponent<MeshRenderer>();
            glass.AddComponent<transparency>();
            GameObject ring = Make("scanner ring", roboGui);
            ring.AddComponent<Rotation_forward>();
            Make("scanner dial", roboGui).AddComponent<Rotation_up>();
            // The pulse is parented to the ring, so it is a grandchild of roboGui, unlike the
            // other parts.
            Make("scanner pulse", ring).AddComponent<pulse_rotation>();
        }

        /// <summary>The scanner (roboGui) and the scan boxes over the patient, shown by level.</summary>
        private static void Scanners(CurrentPatient current, BedMovement bed, WMG_Series bones, WMG_Series glucose)
        {
            GameObject roboGui = Make("roboGui");
            GameObject laserObject = Make("Laser", roboGui);
            // The laser is shrunk to 0.2 in x and y, and it carries a non-trigger BoxCollider2D.
            laserObject.transform.localScale = new Vector3(0.2f, 0.2f, 1);
            Laser = laserObject.AddComponent<LaserMovement>();
            Laser.aim = Make("aim", laserObject);
            laserObject.AddComponent<BoxCollider2D>().isTrigger = false;
            GameObject colour = Make("scanner colour", roboGui);
            colour.AddComponent<MeshRenderer>();
            MaterialColourLerp scannerColour = colour.AddComponent<MaterialColourLerp>();
            // One colour lerp is shared: the laser and every scan box below receive this same
            // scannerColour.
            Laser.lerpColour = scannerColour;

            // Collects every DiseaseScan that Scan creates, so that each one can be linked to the
            // others at the end.
            List<DiseaseScan> scans = new List<DiseaseScan>();
            // A local generic helper. The DiseaseScan constraint lets it set the shared fields
            // once for each scan type. Each box gets its own collider, audio source and 0.8 scale,
            // plus the good and bad scan clips.
            T Scan<T>(string name, GameObject parent, float x, float y) where T : DiseaseScan
            {
                GameObject box = Make(name, parent);
                // This sets the world position whatever the parent is. Osteo at (-4,2) lands at
                // 512 − 4×76.8 ≈ 205 px from the left and 384 + 2×76.8 ≈ 538 px from the bottom,
                // matching the header.
                box.transform.position = new Vector3(x, y, 0);
                box.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                box.AddComponent<BoxCollider2D>();
                box.AddComponent<AudioSource>();
                T scan = box.AddComponent<T>();
                scan.laserMovement = Laser;
                scan.aim = Laser.aim;
                scan.bedMovement = bed;
                scan.currentPatient = current;
                scan.goodScan = Clip("good scan");
                scan.badScan = Clip("bad scan");
                scans.Add(scan);
                return scan;
            }
            GameObject osteo = Make("osteo scanner", roboGui);
            // Osteo and breast both plot to the bone and breast series, and glucose plots to its
            // own. Only the glucose scan is also stored on the patient.
            OsteoScans osteoScan = Scan<OsteoScans>("osteo scan", osteo, -4f, 2f);
            osteoScan.graphPointSet = bones;
            osteoScan.scannerColour = scannerColour;
            GameObject breast = Make("breast scanner", roboGui);
            BreastScans breastScan = Scan<BreastScans>("breast scan", breast, -1f, 2f);
            breastScan.graphPointSet = bones;
            breastScan.scannerColour = scannerColour;
            GameObject glucoseScanner = Make("glucose scanner", roboGui);
            GlucoseScans glucoseScan = Scan<GlucoseScans>("glucose scan", glucoseScanner, -2.5f, 2f);
            glucoseScan.graphPointSet = glucose;
            glucoseScan.scannerColour = scannerColour;
            current.glucoseScan = glucoseScan;

            GameObject fsc = Make("FSC", roboGui);
            RandomStateAssignFSC states = fsc.AddComponent<RandomStateAssignFSC>();
            GUCancerManager cancers = fsc.AddComponent<GUCancerManager>();
            RandomFSCOrder order = fsc.AddComponent<RandomFSCOrder>();
            // There are three grids and three tumour scans. The tumour scan's index and
            // colourScanner pair it with grid i.
            FalseColourImageScanning[] grids = new FalseColourImageScanning[3];
            cancers.tumourScans = new TumourScans[3];
            for (int i = 0; i < 3; i++)
            {
                grids[i] = Grid("FSC grid " + (i + 1), fsc, states);
                // Grids sit at x -4, -1.3 and 1.4 along y -3. Tumour boxes sit at x -4, -2.5 and
                // -1 along y 3.5, which is 205, 320 and 435 px from the left.
                grids[i].transform.position = new Vector3(-4f + 2.7f * i, -3f, 0);
                grids[i].currentPatient = current;
                grids[i].allowSquareMovement = true;
                TumourScans tumour = Scan<TumourScans>("tumour scan " + (i + 1), fsc, -4f + 1.5f * i, 3.5f);
                tumour.colourScanner = grids[i];
                tumour.randomFSCOrder = order;
                tumour.index = i;
                tumour.scannerColour = scannerColour;
                cancers.tumourScans[i] = tumour;
            }
            // The same grids array is shared by the states, the pre-shuffle order and the patient.
            // The post-shuffle array starts as three empty slots.
            states.FSCsquares = grids;
            order.falseColoursBeforeShuffle = grids;
            order.falseColourAfterShuffle = new FalseColourImageScanning[3];
            current.FSCsquares = grids;
            current.guCancerManager = cancers;
            // Six scans are made (osteo, breast, glucose and three tumour), so each one gets the
            // other five as its diseaseTriggers.
            foreach (DiseaseScan scan in scans) scan.diseaseTriggers = scans.Where(s => s != scan).ToArray();

            // All four scanner groups start inactive. The tumour boxes are children of FSC, so
            // they are hidden with it.
            HideScanTilLevel hide = roboGui.AddComponent<HideScanTilLevel>();
            hide.scannerObjects = new[] { osteo, breast, fsc, glucoseScanner };
            foreach (GameObject scanner in hide.scannerObjects) scanner.SetActive(false);
        }

        /// <summary>A false-colour grid: five rows of eight squares, built a row at a time.</summary>
        private static FalseColourImageScanning Grid(string name, GameObject parent, RandomStateAssignFSC states)
        {
            // Eight squares of 0.3 make a row 2.4 units wide, within the 2.7 spacing between
            // grids. Five rows give 40 squares per grid.
            GameObject grid = Make(name, parent);
            FalseColourImageGenerator generator = grid.AddComponent<FalseColourImageGenerator>();
            generator.prefab = Square();
            generator.squaresPerRow = 8;
            generator.numberOfRows = 5;
            generator.squareWidthAndHeight = 0.3f;
            generator.columnDelay = 0.05f;
            // Squares are coloured from four materials. The scanning component has separate white
            // and yellow materials, with 4 squares of each.
            generator.cubeColours = new[] { Placeholder<Material>("blue"), Placeholder<Material>("green"), Placeholder<Material>("red"), Placeholder<Material>("purple") };
            FalseColourImageScanning scanning = grid.AddComponent<FalseColourImageScanning>();
            scanning.white = Placeholder<Material>("white");
            scanning.yellow = Placeholder<Material>("yellow");
            scanning.totalWhiteSquares = 4;
            scanning.totalYellowSquares = 4;
            scanning.randomState = states;
            // The same RandomStateAssignFSC fills both the randomState and random fields.
            scanning.random = states;
            return scanning;
        }

        /// <summary>
        /// Cached across calls and cleared by Register.
        /// </summary>
        private static GameObject squarePrefab;

        private static GameObject Square()
        {
            // Built only on the first call, then shared by the generators of all three grids.
            if (squarePrefab == null)
            {
                Engine.BuildingPrefab = true;
                squarePrefab = new GameObject("square");
                squarePrefab.AddComponent<MeshRenderer>();
                Engine.BuildingPrefab = false;
            }
            return squarePrefab;
        }

        /// <summary>A patient's look on the bed: a blank placeholder that moves now and then.</summary>
        private static GameObject PatientAppearance(string name)
        {
            // Unlike Square, this builds a new look on every call, with Engine.BuildingPrefab set
            // around it. The look is given a delay of 3 and durations between 0.5 and 1.5.
            Engine.BuildingPrefab = true;
            GameObject look = new GameObject(name);
            look.AddComponent<Animator>();
            RandomisePatientAnimations moves = look.AddComponent<RandomisePatientAnimations>();
            moves.delay = 3f;
            moves.durationMin = 0.5f;
            moves.durationMax = 1.5f;
            Engine.BuildingPrefab = false;
            return look;
        }

        /// <summary>HideUntilCertainLevel on a holder object, showing the target from its level.</summary>
        private static void Hide(GameObject target, System.Action<HideUntilCertainLevel> level)
        {
            // The holder is named after its target, for example "Graph by level". The callback
            // sets that holder's flag, and the target itself is left untouched here.
            HideUntilCertainLevel hide = Make(target.name + " by level").AddComponent<HideUntilCertainLevel>();
            hide.target = target;
            level(hide);
        }
    }
}
