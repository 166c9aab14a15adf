// Builders for the intro and the inbox ("MailScene").
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the intro. The BlackScreen's IntroSceneText is given the music object and four
        /// delays (1, 5, 3 and 3 s), and the typed texts and player input are built beside it.
        /// </summary>
        private static void IntroScene()
        {
            MainCamera();
            GameObject music = Make("Start Music");
            // The music object is tagged "audio", the same tag the inbox's music uses.
            music.tag = "audio";
            music.AddComponent<AudioSource>().clip = Clip("intro music");
            music.AddComponent<StartMusic>();

            GameObject black = Make("BlackScreen");
            IntroSceneText intro = black.AddComponent<IntroSceneText>();
            intro.prefab = PlayerStatsPrefab;
            intro.startMusic = music;
            intro.delay = 1f;
            intro.delay2 = 5f;
            intro.delay3 = 3f;
            intro.delay4 = 3f;
            // The three opening texts fade over 2.93 s. The security question and the error text
            // get no fade.
            TypedText("welcome text", 50).AddComponent<TextFadeOut>().fadeTime = 2.93f;
            TypedText("SORS", 50).AddComponent<TextFadeOut>().fadeTime = 2.93f;
            TypedText("SORS tag", 50).AddComponent<TextFadeOut>().fadeTime = 2.93f;
            TypedText("security question", 50);
            TypedText("error", 50);
            GameObject input = Make("player input");
            input.AddComponent<TextMesh>();
            // This input is flagged intro rather than inEmail.
            input.AddComponent<AllowPlayerInput>().intro = true;
            Make("intro backdrop").AddComponent<moveCamera>();
        }

        /// <summary>A TextMesh that types its message (TreatmentRoomText, AutoType, InsertLineBreak).</summary>
        private static GameObject TypedText(string name, int lineLength, GameObject parent = null)
        {
            // This builds the same kind of object as Mesh, plus TreatmentRoomText and an AutoType
            // with letterPause 0.
            GameObject g = Make(name, parent);
            g.AddComponent<TextMesh>();
            g.AddComponent<MeshRenderer>();
            g.AddComponent<TreatmentRoomText>();
            g.AddComponent<AutoType>().letterPause = 0f;
            g.AddComponent<InsertLineBreak>().cutOff = lineLength;
            return g;
        }

        /// <summary>
        /// Builds the UI inbox with five email boxes, next and back paging, the console with its
        /// send button, and links to the guide and the treatment room.
        /// </summary>
        private static void MailScene()
        {
            MainCamera();
            AudioController(true);
            Playlist();
            GameObject music = Make("music");
            music.tag = "audio";
            music.AddComponent<AudioSource>();
            // The music object carries DontDestroyOnLoad.
            music.AddComponent<DontDestroyOnLoad>();

            GameObject preview = Make("Email Preview");
            NewEmailPreview emailPreview = preview.AddComponent<NewEmailPreview>();
            preview.AddComponent<NewInsertNewLine>();
            // All preview Texts are children of the preview object.
            emailPreview.body = UIText("email body", preview);
            emailPreview.priorityMessage = UIText("priority message", preview);
            emailPreview.emailFrom = UIText("email address", preview);
            emailPreview.consoleFrom = UIText("sender", preview);
            emailPreview.errorMessage = UIText("email error", preview);
            emailPreview.profilePic = Make("profile picture", preview).AddComponent<Image>();
            emailPreview.profilePics = Enumerable.Range(0, 9).Select(i => Placeholder<Sprite>("profile picture " + i)).ToArray();

            GameObject manager = Make("Email Manager");
            NewAssignEmailsToSlots slots = manager.AddComponent<NewAssignEmailsToSlots>();
            slots.saving = UIText("saving", manager);
            slots.currentPageNumber = UIText("current page", manager);
            slots.totalPageNumber = UIText("total pages", manager);
            // As in the 3D view, every box gets this same list object, so once the loop ends each
            // box's emailBlocks holds all ten from and subject Texts.
            List<Text> blocks = new List<Text>();
            slots.emailBoxes = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                GameObject box = Make("email " + (i + 1));
                box.AddComponent<AudioSource>();
                NewShowEmailsOnScreen show = box.AddComponent<NewShowEmailsOnScreen>();
                show.emailPreview = emailPreview;
                show.from = UIText("email " + (i + 1) + " from", box);
                show.subject = UIText("email " + (i + 1) + " subject", box);
                // Each box's sender button swaps between the priority and normal placeholder
                // sprites. priorityImage is a separate child object.
                GameObject sender = Make("email " + (i + 1) + " sender button", box);
                sender.AddComponent<Image>();
                show.displayButtons = sender.AddComponent<DisplaySenderButton>();
                show.displayButtons.priority = Placeholder<Sprite>("priority sender");
                show.displayButtons.normal = Placeholder<Sprite>("normal sender");
                show.displayButtons.priorityImage = Make("email " + (i + 1) + " priority", box);
                // The "new" child carries NewEmailAnimControl, which the box's click listener is
                // later pointed at.
                GameObject animated = Make("email " + (i + 1) + " new", box);
                animated.AddComponent<Image>();
                animated.AddComponent<Animator>();
                animated.AddComponent<NewEmailAnimControl>();
                blocks.Add(show.from);
                blocks.Add(show.subject);
                show.emailBlocks = blocks;
                slots.emailBoxes[i] = box;
            }

            GameObject next = Make("next");
            UIText(next).text = "next";
            NewColourLerp nextFlash = next.AddComponent<NewColourLerp>();
            nextFlash.from = Color.white;
            nextFlash.to = Color.green;
            nextFlash.delay = 0.5f;
            nextFlash.nextBox = true;
            // The component is added before the listener that reads it with GetComponent, so the
            // listener finds it.
            next.AddComponent<NewNextEmailPage>().assignEmails = slots;
            next.AddComponent<Button>().onClick.AddListener(next.GetComponent<NewNextEmailPage>().OnClick);
            GameObject back = Make("back");
            UIText(back).text = "back";
            back.AddComponent<NewPrevEmailPage>().assignEmails = slots;
            back.AddComponent<Button>().onClick.AddListener(back.GetComponent<NewPrevEmailPage>().OnClick);
            slots.next = next;
            slots.back = back;
            slots.nextArrow = Make("next arrow");
            slots.backArrow = Make("back arrow");
            // This is a second pass after all five boxes exist. GetComponentInChildren finds the
            // NewEmailAnimControl on the box's "new" child, because the box itself has none.
            foreach (GameObject box in slots.emailBoxes)
            {
                Button click = box.AddComponent<Button>();
                click.onClick.AddListener(box.GetComponentInChildren<NewEmailAnimControl>().OnClick);
            }

            GameObject input = Make("player input");
            UIText(input);
            input.AddComponent<AudioSource>();
            input.AddComponent<NewAllowPlayerInput>().inEmail = true;
            NewEmailConsole console = input.AddComponent<NewEmailConsole>();
            console.previewEmail = emailPreview;
            // The console's error and chat Texts are children of the input object.
            console.errorMessageDisplay = UIText("console error", input);
            console.chatArea = UIText("console", input);
            console.errorDelay = 2f;
            GameObject send = Make("send");
            // The send button forwards to the same NewAllowPlayerInput that the console's object
            // carries.
            send.AddComponent<NewSendButton>().playerInput = input.GetComponent<NewAllowPlayerInput>();
            send.AddComponent<Button>().onClick.AddListener(send.GetComponent<NewSendButton>().OnClick);

            GameObject guide = Make("diagnosis guide");
            guide.AddComponent<AudioSource>();
            guide.AddComponent<NewGoToDiagGuide>();
            GameObject room = Make("treatment room");
            room.AddComponent<AudioSource>();
            // Each call to LoadingScreen builds a fresh overlay and canvas.
            room.AddComponent<NewGoToTreatmentRoom>().loadingScreen = LoadingScreen();
        }

        /// <summary>The loading screen shown on the way to the treatment room, with a tip.</summary>
        private static LoadingScreen LoadingScreen()
        {
            // The overlay holds its own NewShowDiseaseInfo on a child. This is separate from the
            // guide scene's info.
            GameObject overlay = Make("guide overlay");
            Make("guide overlay info", overlay).AddComponent<NewShowDiseaseInfo>();
            GameObject loading = Make("Loading Screen");
            LoadingScreen screen = loading.AddComponent<LoadingScreen>();
            screen.diagnosisGuide = overlay;
            screen.loadingTextAsset = TextFile("loading tips");
            screen.loadDelay = 2f;
            screen.canvas = Make("loading canvas", loading);
            UIText("loading tip", screen.canvas);
            // The tip canvas starts hidden. The loading delay is 2 s.
            screen.canvas.SetActive(false);
            return screen;
        }

        /// <summary>The scene's music: Master Audio's PlaylistController and the project's PlayListController.</summary>
        private static void Playlist()
        {
            // Both playlist components share one object with a single AudioSource.
            GameObject playlist = Make("PlaylistController");
            playlist.AddComponent<AudioSource>();
            playlist.AddComponent<PlaylistController>();
            playlist.AddComponent<PlayListController>();
        }

        private static Text UIText(string name, GameObject parent)
        {
            return UIText(Make(name, parent));
        }

        private static Text UIText(GameObject g)
        {
            // The Text is added to the object itself, not to a child.
            return g.AddComponent<Text>();
        }

        /// <summary>Missing art: a blank object of the asset's type, named for what it stands for.</summary>
        private static T Placeholder<T>(string name) where T : UnityEngine.Object, new()
        {
            // The new() constraint allows direct construction. The asset is blank apart from its
            // name.
            return new T { name = name };
        }

        private static AudioClip Clip(string name)
        {
            return Placeholder<AudioClip>(name);
        }
    }
}
