/*
 * Shows which endings are unlocked. SetUnlockScreenDisplay locks every image and button, then
 * unlocks each listed index, pairing images and buttons by array position.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EndingMenuController : MonoBehaviour
{
    /// <summary>
    /// Entry i here and in endingButtons both belong to ending i. Each image needs a child Text
    /// that serves as its locked overlay.
    /// </summary>
    public Image[] endingImages;

    public Button[] endingButtons;

    public void SetUnlockScreenDisplay(List<int> endingsUnlocked)
    {
        // Locking first means an ending missing from the list stays locked even if an earlier call
        // unlocked it.
        LockAll();
        // An out-of-range index throws IndexOutOfRangeException, and a duplicate index just
        // reapplies the same unlock.
        foreach (int index in endingsUnlocked)
        {
            UnlockImageAndButton(index);
        }
    }


    public void LockAll()
    {
        foreach (Image image in endingImages)
        {
            image.color = Color.black;
            image.GetComponentInChildren<Text>().enabled = true;
        }

        foreach (Button button in endingButtons)
        {
            button.GetComponentInChildren<Text>().text = "Locked";
            button.interactable = false;
        }
    }

    private void UnlockImageAndButton(int index)
    {
        endingImages[index].color = Color.white;
        endingImages[index].GetComponentInChildren<Text>().enabled = false;
        endingButtons[index].interactable = true;

        // Index 0 and any index above 3 keep this default title.
        string title = "fired ending";

        if (index == 1)
        {
            title = "Rachel ending";
        }
        else if (index == 2)
        {
            title = "King ending";
        }
        else if (index == 3)
        {
            title = "Teo ending";
        }

        endingButtons[index].GetComponentInChildren<Text>().text = title;
    }

    private void ActivateTeoImage()
    {
        UnlockImageAndButton(3);
    }

    private void ActivateHackerImage()
    {
        UnlockImageAndButton(1);
    }

    private void ActivateKingImage()
    {
        UnlockImageAndButton(2);
    }

    private void ActivateFiredEnding()
    {
        UnlockImageAndButton(0);
    }
}
