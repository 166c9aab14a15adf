using UnityEngine;

/// <summary>
/// Base of the IMGUI menus (MainMenu, PauseMenu, OptionsMenu, SaveMenu). Subclasses set the button
/// labels and handle a click by label; the standard layout draws the header, then one button per
/// label.
/// </summary>
public abstract class Menu : MonoBehaviour
{
    public string[] buttons;
    public GUISkin mySkin;
    public Texture2D header;

    protected virtual void Start()
    {
        SetButtons();
    }

    protected abstract void SetButtons();

    protected abstract void HandleButton(string text);

    protected virtual void OnGUI()
    {
        DrawMenu();
    }

    /// <summary>
    /// Centred box of the menu's height; buttons start one padding below the header.
    /// </summary>
    protected void DrawMenu()
    {
        GUI.skin = mySkin;

        float h = GetMenuHeight();

        float x = Screen.width / 2 - CoreValues.ValueManager.MenuWidth / 2;
        float y = Screen.height / 2 - h / 2;

        GUI.BeginGroup(new Rect(x, y, CoreValues.ValueManager.MenuWidth, h));
        GUI.Box(new Rect(0, 0, CoreValues.ValueManager.MenuWidth, h), string.Empty);

        GUI.DrawTexture(new Rect(CoreValues.ValueManager.Padding, CoreValues.ValueManager.Padding, CoreValues.ValueManager.HeaderWidth, CoreValues.ValueManager.HeaderHeight), header);
        float renderX = CoreValues.ValueManager.Padding + (CoreValues.ValueManager.MenuWidth / 2) - (CoreValues.ValueManager.ButtonWidth / 2);
        float renderY = CoreValues.ValueManager.HeaderHeight + CoreValues.ValueManager.Padding;

        if (buttons != null)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                if (GUI.Button(new Rect(renderX, renderY, CoreValues.ValueManager.ButtonWidth, CoreValues.ValueManager.ButtonHeight), buttons[i]))
                {
                    HandleButton(buttons[i]);
                }
                renderY += CoreValues.ValueManager.ButtonHeight + CoreValues.ValueManager.Padding;
            }
        }
        GUI.EndGroup();
    }

    protected float GetMenuHeight()
    {
        return CoreValues.ValueManager.PauseMenuHeight;
    }

    protected void ExitGame()
    {
        Application.Quit();
    }
}
