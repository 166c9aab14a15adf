/*
 * Draws a centred IMGUI box with a message, two buttons and, for level select, a text field, and
 * latches each click into a flag that the owner reads in later OnGUI calls. The owner calls
 * StartConfirmation, then Show or ShowLevelSelect on every OnGUI pass while IsConfirming is true.
 * It polls MadeChoice, ClickedNo and GetLevelChosen, then calls EndConfirmation.
 */
using UnityEngine;

/// <summary>
/// MainMenu's IMGUI dialog: a Yes/No question, or a level-number field with OK/Cancel. The owner
/// polls it from OnGUI: MadeChoice and ClickedNo report the click until EndConfirmation.
/// </summary>
public class ConfirmDialog
{
    private bool confirming;
    private bool clickedYes;
    private bool clickedNo;
    /// <summary>
    /// GUI.TextField returns the edited string, so it has to be stored here to survive from one
    /// OnGUI call to the next.
    /// </summary>
    private string levelText = string.Empty;

    public void StartConfirmation()
    {
        confirming = true;
        clickedYes = false;
        clickedNo = false;
        levelText = string.Empty;
    }

    public bool IsConfirming()
    {
        return confirming;
    }

    public void Show(string text, GUISkin skin)
    {
        DrawDialog(text, skin, "Yes", "No", false);
    }

    public void ShowLevelSelect(string text, GUISkin skin)
    {
        DrawDialog(text, skin, "OK", "Cancel", true);
    }

    private void DrawDialog(string text, GUISkin skin, string yes, string no, bool numberField)
    {
        GUI.skin = skin;
        float w = CoreValues.ValueManager.MenuWidth;
        float h = CoreValues.ValueManager.HeaderHeight * 2;
        GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 2 - h / 2, w, h));
        GUI.Box(new Rect(0, 0, w, h), string.Empty);
        GUI.Label(new Rect(CoreValues.ValueManager.Padding, CoreValues.ValueManager.Padding, w, CoreValues.ValueManager.TextHeight), text);
        float buttonY = h - CoreValues.ValueManager.ButtonHeight - CoreValues.ValueManager.Padding;
        if (numberField)
        {
            // The field sits one button height above the buttons and is 100 wide.
            levelText = GUI.TextField(new Rect(CoreValues.ValueManager.Padding, buttonY - CoreValues.ValueManager.ButtonHeight, 100, CoreValues.ValueManager.TextHeight), levelText);
        }
        if (GUI.Button(new Rect(CoreValues.ValueManager.Padding, buttonY, CoreValues.ValueManager.ButtonWidth, CoreValues.ValueManager.ButtonHeight), yes))
        {
            // The flags latch: once set they stay true until StartConfirmation or EndConfirmation,
            // so a click made in one frame can be read in any later frame.
            clickedYes = true;
        }
        if (GUI.Button(new Rect(2 * CoreValues.ValueManager.Padding + CoreValues.ValueManager.ButtonWidth, buttonY, CoreValues.ValueManager.ButtonWidth, CoreValues.ValueManager.ButtonHeight), no))
        {
            clickedNo = true;
        }
        GUI.EndGroup();
    }

    public bool MadeChoice()
    {
        return confirming && clickedYes;
    }

    /// <summary>
    /// This is not gated by confirming, so a Yes clicked while Show is drawn outside a confirmation
    /// still reads true here but false from MadeChoice.
    /// </summary>
    public bool ClickedYes()
    {
        return clickedYes;
    }

    public bool ClickedNo()
    {
        return confirming && clickedNo;
    }

    /// <summary>
    /// The typed number, or -1 when the field does not hold a whole number.
    /// </summary>
    public int GetLevelChosen()
    {
        int level;
        // For example, " 12 " gives 12, while "" and "abc" give -1; "-3" parses and gives -3.
        return int.TryParse(levelText.Trim(), out level) ? level : -1;
    }

    public void EndConfirmation()
    {
        // levelText is kept here; only StartConfirmation empties it, so GetLevelChosen still works
        // after the dialog ends.
        confirming = false;
        clickedYes = false;
        clickedNo = false;
    }
}
