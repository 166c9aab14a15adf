// Builder for the inbox's 3D-text view ("Email alt"), where Level Select leads.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the inbox's 3D-text view. The warning box is made with emailScreen true, so it
        /// gets the short delayAfter and can be removed with a click.
        /// </summary>
        private static void EmailAltScene()
        {
            GameObject camera = MainCamera();
            AudioController(false);
            WarningBox warningBox = WarningBox(camera, true);

            GameObject previewObject = Make("Email Preview");
            PreviewEmail preview = previewObject.AddComponent<PreviewEmail>();
            // Every preview field is a TextMesh object that wraps at 60 characters through
            // InsertLineBreak. The exception is consoleFrom, which uses TypedText so it types
            // itself out.
            preview.body = Mesh("email body", 60);
            preview.from = Mesh("email from", 60);
            preview.greeting = Mesh("email greeting", 60);
            preview.signOff = Mesh("email sign-off", 60);
            preview.priorityMessage = Mesh("priority message", 60);
            preview.errorMessage = Mesh("email error", 60);
            preview.emailFrom = Mesh("from line", 60);
            preview.emailTo = Mesh("to line", 60);
            preview.consoleFrom = TypedText("connected to", 60);
            preview.profilePic = Make("profile picture").AddComponent<SpriteRenderer>();
            // There are nine placeholder profile pictures, at indices 0 to 8.
            preview.profilePics = Enumerable.Range(0, 9).Select(i => Placeholder<Sprite>("profile picture " + i)).ToArray();

            // The slot assigner shares the preview's object.
            AssignEmailsToSlots slots = previewObject.AddComponent<AssignEmailsToSlots>();
            slots.saving = Mesh("saving", 60).GetComponent<TextMesh>();
            // Every box is given this same list object, so once the loop ends each box's
            // emailPreviews holds all eight from and subject meshes, not just its own.
            List<TextMesh> previews = new List<TextMesh>();
            GameObject[] boxes = new GameObject[4];
            // The four boxes stack down the left side at x = -3, with y = 3 - i (3, 2, 1 and 0).
            // Each box is scaled 4 by 0.8.
            for (int i = 0; i < 4; i++)
            {
                GameObject box = Make("email " + (i + 1));
                box.AddComponent<AudioSource>();
                box.AddComponent<MeshFilter>();
                box.AddComponent<MeshRenderer>();
                box.transform.localScale = new Vector3(4, 0.8f, 1);
                box.transform.position = new Vector3(-3, 3 - i, 0);
                ShowEmailOnscreen show = box.AddComponent<ShowEmailOnscreen>();
                show.emailPreview = previewObject;
                show.from = Mesh("email " + (i + 1) + " from", 40, box);
                show.subject = Mesh("email " + (i + 1) + " subject", 40, box);
                previews.Add(show.from.GetComponent<TextMesh>());
                previews.Add(show.subject.GetComponent<TextMesh>());
                show.emailPreviews = previews;
                box.AddComponent<DestroyVectorLine>();
                VectrosityTests line = box.AddComponent<VectrosityTests>();
                line.name = "email " + (i + 1) + " outline";
                line.speed = 200f;
                box.AddComponent<ReActivateVectorLines>();
                // Only the subject mesh is resized. It uses size 40 or 30 depending on a cutoff of
                // 20.
                DecreaseFontSize font = box.AddComponent<DecreaseFontSize>();
                font.cutoff = 20;
                font.largeSize = 40;
                font.smallSize = 30;
                font.textMeshObjects = new List<TextMesh> { show.subject.GetComponent<TextMesh>() };
                boxes[i] = box;
            }
            // Boxes fill the slots in order: email1 is the top box at y = 3.
            slots.email1 = boxes[0];
            slots.email2 = boxes[1];
            slots.email3 = boxes[2];
            slots.email4 = boxes[3];
            // The next and back meshes wrap at 10 characters.
            slots.next = Mesh("next", 10);
            slots.next.GetComponent<TextMesh>().text = "next";
            slots.next.AddComponent<AudioSource>();
            slots.next.AddComponent<NextPageEmails>();
            // The next label flashes between white and green with a 0.5 s delay.
            ColourLerp flash = slots.next.AddComponent<ColourLerp>();
            flash.from = Color.white;
            flash.to = Color.green;
            flash.delay = 0.5f;
            flash.nextBox = true;
            slots.back = Mesh("back", 10);
            slots.back.GetComponent<TextMesh>().text = "back";
            slots.back.AddComponent<AudioSource>();
            slots.back.AddComponent<PrevPageEmails>();
            Mesh("page", 10).AddComponent<PageDisplay>();

            GameObject input = Make("player input");
            input.AddComponent<TextMesh>();
            // inEmail is set here, whereas the intro's input sets intro instead.
            input.AddComponent<AllowPlayerInput>().inEmail = true;
            EmailConsole console = input.AddComponent<EmailConsole>();
            // The console shows its errors in the preview's own error mesh.
            console.errorMessageDisplay = preview.errorMessage;
            console.previewEmail = previewObject;
            console.warningBox = warningBox;
            console.errorDelay = 2f;

            // Both navigation objects carry an AudioSource next to their scene-change component.
            // Only the treatment room link gets a loading screen.
            GameObject room = Make("treatment room");
            room.AddComponent<AudioSource>();
            room.AddComponent<GoToTreatmentRoom>().loadingScreen = LoadingScreen();
            GameObject guide = Make("diagnosis guide");
            guide.AddComponent<AudioSource>();
            guide.AddComponent<GoToDiagnosisGuide>();
        }

        /// <summary>WarningBox on the camera, with its box (text) and line, both hidden.</summary>
        private static WarningBox WarningBox(GameObject camera, bool emailScreen)
        {
            // The component lives on the camera, and an AudioSource is added to the camera for its
            // sound.
            WarningBox box = camera.AddComponent<WarningBox>();
            box.emailScreen = emailScreen;
            box.delayBefore = 3.5f;
            box.delayAfter = emailScreen ? 0.5f : 5f; // the room's box shows, is read, then hides
            camera.AddComponent<AudioSource>();
            box.sound = Clip("warning");
            box.warning = Mesh("warning", 40);
            box.warning.transform.position = new Vector3(3, 1, 0);
            box.warning.AddComponent<MeshFilter>();
            box.warning.AddComponent<DestroyVectorLine>();
            box.warning.AddComponent<ReActivateVectorLines>();
            box.warningBoxText = box.warning.AddComponent<WarningBoxText>();
            box.warningBoxText.emailScreen = emailScreen;
            // Only the inbox's box can be dismissed by a click. The treatment room's box relies on
            // delayAfter instead.
            if (emailScreen) box.warning.AddComponent<ClickToRemoveEmailWarningBox>();
            // The warning starts hidden.
            box.warning.SetActive(false);
            box.warningLine = Make("warning line");
            box.warningLine.transform.position = new Vector3(3, -2, 0);
            box.warningLine.AddComponent<MeshFilter>();
            box.warningLine.AddComponent<DestroyVectorLine>();
            box.warningLine.AddComponent<ReActivateVectorLines>();
            // The pulse sits on the warning and targets the line, while the line's DrawLine
            // targets the warning, so each component points at the other object. Both use speed
            // 300.
            PulseLine pulse = box.warning.AddComponent<PulseLine>();
            pulse.target = box.warningLine;
            pulse.speed = 300f;
            pulse.name = "warning pulse";
            DrawLine draw = box.warningLine.AddComponent<DrawLine>();
            draw.target = box.warning;
            draw.speed = 300f;
            draw.name = "warning line";
            return box;
        }

        /// <summary>A TextMesh with InsertLineBreak, for text set by the scripts.</summary>
        private static GameObject Mesh(string name, int lineLength, GameObject parent = null)
        {
            // lineLength becomes InsertLineBreak's cutOff, which is where the TextMesh text wraps.
            GameObject g = Make(name, parent);
            g.AddComponent<TextMesh>();
            g.AddComponent<MeshRenderer>();
            g.AddComponent<InsertLineBreak>().cutOff = lineLength;
            return g;
        }
    }
}
