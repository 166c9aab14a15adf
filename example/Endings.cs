// Builders for the ending, and for the demo's end.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the ending screen. The ending text is a UI Text scrolled by EndingText at speed
        /// 25 up to position 500, and the controller is handed that Text and that scroll component.
        /// </summary>
        private static void EndingScene()
        {
            MainCamera();
            GameObject text = Make("ending text");
            text.AddComponent<RectTransform>();
            Text endingText = text.AddComponent<Text>();
            EndingText scroll = text.AddComponent<EndingText>();
            scroll.speed = 25f;
            scroll.endPos = 500f;
            text.AddComponent<Animator>();
            text.AddComponent<Animation>();
            text.AddComponent<NewEndingTextScroll>();

            GameObject ending = Make("Ending");
            ending.AddComponent<SpriteRenderer>();
            ending.AddComponent<Animator>();
            ending.AddComponent<Animation>();
            NewEndingController controller = ending.AddComponent<NewEndingController>();
            // The picture order must match the index fields below: fired is 0, hacker is 1, Teo is
            // 2 and King is 3. Reordering the array means updating those indices too.
            controller.endingPics = new[] { Placeholder<Sprite>("fired ending"), Placeholder<Sprite>("hacker ending"), Placeholder<Sprite>("Teo ending"), Placeholder<Sprite>("King ending") };
            controller.endingText = TextFile("endings");
            controller.firedEndingIndex = 0;
            controller.rachelEndingIndex = 1;
            controller.teoEndingIndex = 2;
            controller.kingEndingIndex = 3;
            // There is a 1 s delay before the text and 3 s before the blackout.
            controller.textDelay = 1f;
            controller.blackOutDelay = 3f;
            controller.endingTextUI = endingText;
            controller.endingTextMovement = scroll;
        }

        private static void DemoEndScene()
        {
            MainCamera();
            GameObject end = Make("DemoEnd");
            end.AddComponent<TextMesh>();
            // A letterPause of 0 makes the demo-end message type out with no delay between
            // letters.
            end.AddComponent<AutoType>().letterPause = 0f;
            end.AddComponent<DemoEnd>();
        }
    }
}
