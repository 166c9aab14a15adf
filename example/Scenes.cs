// The host's scene builders: each creates the objects that the scripts of one scene find by name
// or whose fields must hold something, wires them as the scene would, and leaves decoration out.
// Missing art is a blank placeholder object.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The "Player Stats" prefab: outside the scene, copied by Instantiate.</summary>
        public static GameObject PlayerStatsPrefab { get; private set; }
        /// <summary>
        /// Register stores this flag, and MainMenuScene reads it whenever the menu scene is built
        /// later.
        /// </summary>
        private static bool devMenu;

        /// <summary>
        /// Register has to run before any scene is built. It stores the dev flag, builds the Player
        /// Stats prefab once, and clears the cached square so that the next Square call builds a
        /// new one. Two scene names share TreatmentRoomScene.
        /// </summary>
        public static void Register(bool dev, int demoLevel)
        {
            devMenu = dev;
            PlayerStatsPrefab = BuildPlayerStatsPrefab(demoLevel);
            squarePrefab = null;
            Engine.RegisterScene("Main Menu", MainMenuScene);
            Engine.RegisterScene("intro", IntroScene);
            Engine.RegisterScene("MailScene", MailScene);
            Engine.RegisterScene("Email alt", EmailAltScene);
            Engine.RegisterScene("treatmentRoomNew", TreatmentRoomScene);
            Engine.RegisterScene("treatmentRoomNew copy", TreatmentRoomScene);
            Engine.RegisterScene("ending", EndingScene);
            Engine.RegisterScene("DiagnoseScene", DiagnoseScene);
            Engine.RegisterScene("Diagnosis Guide", InstructionGuideScene);
            Engine.RegisterScene("DemoEnd", DemoEndScene);
        }

        /// <summary>
        /// The finally block clears Engine.BuildingPrefab even when an AddComponent throws, so
        /// later objects are not built as prefab parts.
        /// </summary>
        private static GameObject BuildPlayerStatsPrefab(int demoLevel)
        {
            Engine.BuildingPrefab = true;
            try
            {
                GameObject stats = new GameObject("Player Stats");
                // The demo ends at demoLevel; the full game (-1) has no demo end.
                stats.AddComponent<PlayerStats>().endDemoLevel = demoLevel;
                // These are the same three special console assets that the treatment room gives
                // DisplayConsolePages.
                stats.AddComponent<TextController>().specialConsolePages = new List<TextAsset> {
                    TextFile("special console 7"), TextFile("special console 13"), TextFile("special console 19") };
                stats.AddComponent<UserInput>();
                // The pause, options and save menus are added disabled.
                stats.AddComponent<PauseMenu>().enabled = false;
                stats.AddComponent<OptionsMenu>().enabled = false;
                stats.AddComponent<SaveMenu>().enabled = false;
                return stats;
            }
            finally
            {
                Engine.BuildingPrefab = false;
            }
        }

        /// <summary>The kept "Player Stats", or a new one from the prefab.</summary>
        private static void EnsurePlayerStats()
        {
            // Find returns null when no object has that name, and Unity's implicit bool treats
            // that as false. The copy is renamed so that this same check finds it in the next
            // scene's builder, and no second copy is made.
            if (!GameObject.Find("Player Stats"))
            {
                UnityEngine.Object.Instantiate(PlayerStatsPrefab).name = "Player Stats";
            }
        }

        private static void MainMenuScene()
        {
            EnsurePlayerStats();
            GameObject camera = MainCamera();
            MainMenu menu = camera.AddComponent<MainMenu>();
            menu.prefab = PlayerStatsPrefab;
            // In dev mode the menu gets build set to false and four buttons, among them Level
            // Select and Endings. Otherwise MainMenu keeps its own defaults.
            if (devMenu)
            {
                menu.build = false;
                menu.buttons = new[] { "Load Game", "Level Select", "Endings", "Quit" };
            }
            GameObject canvas = Make("Endings Canvas");
            EndingMenuController endings = canvas.AddComponent<EndingMenuController>();
            endings.endingImages = new Image[5];
            endings.endingButtons = new Button[5];
            // Five ending slots, each made of an image with "Locked" text and a button with a
            // title.
            for (int i = 0; i < 5; i++)
            {
                // slot is a new copy on each pass. Capturing i would give every listener the
                // loop's final value of 5.
                int slot = i;
                endings.endingImages[i] = Make("ending image " + i, canvas).AddComponent<Image>();
                Make("ending image " + i + " text", endings.endingImages[i].gameObject).AddComponent<Text>().text = "Locked";
                endings.endingButtons[i] = Make("ending " + i, canvas).AddComponent<Button>();
                Make("ending " + i + " title", endings.endingButtons[i].gameObject).AddComponent<Text>();
                endings.endingButtons[i].onClick.AddListener(() => menu.LoadEnding(slot));
            }
            // The canvas starts inactive and is handed to the menu.
            canvas.SetActive(false);
            menu.canvas = canvas;
            menu.endMenuCont = endings;
            AudioController(false);
        }

        // ---- helpers shared by the builders ----

        public static TextAsset TextFile(string name)
        {
            // For example, "objectives" is read from "TextFiles/objectives.txt".
            return TextAsset.FromFile("TextFiles/" + name + ".txt");
        }

        private static GameObject Make(string name, GameObject parent = null)
        {
            GameObject g = new GameObject(name);
            // A null parent gives a root object. A parent is attached with worldPositionStays
            // false, so the child keeps its local transform.
            if (parent) g.transform.SetParent(parent.transform, false);
            return g;
        }

        private static GameObject MainCamera()
        {
            GameObject camera = Make("Main Camera");
            // The MainCamera tag is what Unity's Camera.main looks up.
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            return camera;
        }

        /// <summary>"Audio Controller" with its effects source and Master Audio.</summary>
        private static AudioController AudioController(bool withPlaylist)
        {
            GameObject audio = Make("Audio Controller");
            AudioController controller = audio.AddComponent<AudioController>();
            // The only audio source is the controller's own. lookForPlayListController follows the
            // argument: the treatment room passes true, and the menu and guide pass false.
            controller.audioSources = new[] { audio.AddComponent<AudioSource>() };
            controller.startingVolume = 1f;
            controller.masterAudio = audio.AddComponent<MasterAudio>();
            controller.lookForPlayListController = withPlaylist;
            return controller;
        }
    }
}
