/*
 * Shows the volume options menu that PauseMenu enables on the same object. Start reads the saved
 * FX and music volumes from PlayerPrefs and falls back to the audio controller's starting volume.
 * The two volume buttons toggle sliders, which OnGUI inserts between the buttons; dragging a
 * slider only changes the two public fields. Escape or Back writes both values to PlayerPrefs,
 * applies them through the AudioController, re-enables PauseMenu and disables this component. It
 * also collapses both sliders, so the next visit starts with plain buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class OptionsMenu : Menu 
{
    private bool showFXSlider; // boolean to show the volume slider or not
    private bool showMusicSlider;
    private AudioController audioController;
    private List<int> sliders = new List<int>();
    public float hSliderValueFX = 0f; // real sound fx volume setting 
    public float hSliderValueMusic = 0f; // real music setting volume
    /// <summary>
    /// PlayerPrefs keys shared by Start when reading and ReturnToPauseMenu when writing; renaming
    /// one loses the stored value.
    /// </summary>
    private string fxKey = "fxVolume";
    private string musicKey = "musicVolume";

    protected override void Start()
    {
        base.Start();
        // Sets the shared MenuOpen flag while this menu is up.
        CoreValues.ValueManager.MenuOpen = true;
        // Needs an object named Audio Controller; it supplies the fallback volume and later
        // receives the chosen values.
        audioController = GameObject.Find("Audio Controller").GetComponent<AudioController>();
        // Stored values win over the controller's starting volume, so a saved 0 stays 0 and does
        // not fall back.
        hSliderValueFX = UnityEngine.PlayerPrefs.HasKey(fxKey) ? UnityEngine.PlayerPrefs.GetFloat(fxKey) : audioController.startingVolume;
        hSliderValueMusic = UnityEngine.PlayerPrefs.HasKey(musicKey) ? UnityEngine.PlayerPrefs.GetFloat(musicKey) : audioController.startingVolume;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ReturnToPauseMenu();
        }
    }

    protected override void OnGUI()
    {
        //  Show volume bars if FX or music button pressed, otherwise show
        //  the standard menu

        if (showFXSlider && showMusicSlider)
        {
            // The arguments are the button indices a slider follows: (0, 1) puts the FX slider
            // after button 0 and the music slider after button 1. 200 matches none of the three
            // indices, so that slider is left out.
            DrawMenuWithSliders(0, 1);
        }
        else if (showFXSlider)
        {
            DrawMenuWithSliders(0, 200);
        }
        else if (showMusicSlider)
        {
            DrawMenuWithSliders(200, 1);
        }
        else
        {
            DrawMenu();
        }
    }

    protected override void SetButtons()
    {
        buttons = new[] {
                "Sound FX Volume",
                "Music Volume",
                "Back",
            };
    }

    protected override void HandleButton(string text)
    {
        switch (text)
        {
            case "Sound FX Volume":
                ShowFXSlider();
                break;
            case "Music Volume":
                ShowMusicSlider();
                break;
            case "Back":
                ReturnToPauseMenu();
                break;
            default:
                break;
        }

    }

    private void ReturnToPauseMenu()
    {
        // Both values are saved each time the menu closes, whether by Escape or Back.
        UnityEngine.PlayerPrefs.SetFloat(fxKey, hSliderValueFX);
        UnityEngine.PlayerPrefs.SetFloat(musicKey, hSliderValueMusic);
        GetComponent<PauseMenu>().enabled = true;
        // Sliders are collapsed so the menu opens with plain buttons next time.
        showFXSlider = false;
        showMusicSlider = false;
        // This is where the slider values reach the audio controller.
        setVolumes();
        enabled = false;
    }

    private void ShowFXSlider()
    {
        // Each press flips the flag, so a second press hides the slider.
        if (showFXSlider)
        {
            showFXSlider = false;
        }
        else
        {
            showFXSlider = true;
        }
    }

    private void ShowMusicSlider()
    {
        if (showMusicSlider)
        {
            showMusicSlider = false;
        }
        else
        {
            showMusicSlider = true;
        }
    }

    private void setVolumes()
    {
        audioController.setVolumes(hSliderValueFX, hSliderValueMusic);
    }

    protected virtual void DrawMenuWithSliders(int fxSliderButton, int musicSliderButton)
    {
        GUI.skin = mySkin;

        // Two extra button heights make room for both sliders, because each inserted slider pushes
        // the following buttons down by one ButtonHeight.
        float h = GetMenuHeight() + (CoreValues.ValueManager.ButtonHeight * 2);

        float x = Screen.width / 2 - CoreValues.ValueManager.MenuWidth / 2;
        float y = Screen.height / 2 - h / 2;

        GUI.BeginGroup(new Rect(x, y, CoreValues.ValueManager.MenuWidth, h));
        GUI.Box(new Rect(0, 0, CoreValues.ValueManager.MenuWidth, h), string.Empty);

        GUI.DrawTexture(new Rect(CoreValues.ValueManager.Padding, CoreValues.ValueManager.Padding, CoreValues.ValueManager.HeaderWidth, CoreValues.ValueManager.HeaderHeight), header);
        float renderX = CoreValues.ValueManager.Padding;
        float renderY = header ? header.height : 0;
        GUI.Label(new Rect(renderX, renderY, CoreValues.ValueManager.MenuWidth - (2 * CoreValues.ValueManager.Padding), CoreValues.ValueManager.TextHeight), string.Empty);

        if (buttons != null)
        {
            renderX += (CoreValues.ValueManager.MenuWidth / 2) - (CoreValues.ValueManager.ButtonWidth / 2);
            renderY = CoreValues.ValueManager.HeaderHeight + CoreValues.ValueManager.ButtonHeight;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (i > 0)
                {
                    renderY += CoreValues.ValueManager.ButtonHeight + CoreValues.ValueManager.Padding;
                }

                // i - 1 compares with the previous button, so the slider for button k is drawn in
                // the slot before button k + 1; equal arguments stack both sliders there.
                if (i - 1 == fxSliderButton && i - 1 == musicSliderButton)
                {
                    // Create a horizontal slider so user can adjust volume
                    hSliderValueFX = GUI.HorizontalSlider (new Rect (renderX, renderY + (CoreValues.ValueManager.ButtonHeight / 4), 
                        CoreValues.ValueManager.ButtonWidth, 40), hSliderValueFX, 0.0f, 1.0f);
                    // The 0 to 1 slider value is truncated to a whole percent, so 0.756 becomes
                    // 75%.
                    var fxVol = (int)(hSliderValueFX * 100);
                    var fxVolText = fxVol.ToString() + "%";
                    GUI.Label (new Rect (renderX + (CoreValues.ValueManager.ButtonWidth + 30), renderY 
                        + (CoreValues.ValueManager.ButtonHeight / 4) - 20, 60, 40), fxVolText);
                    // Moves the next button down so it does not overlap the slider.
                    renderY += CoreValues.ValueManager.ButtonHeight;

                    // Create a horizontal slider so user can adjust music volume
                    hSliderValueMusic = GUI.HorizontalSlider (new Rect (renderX, renderY + (CoreValues.ValueManager.ButtonHeight / 4), 
                        CoreValues.ValueManager.ButtonWidth, 40), hSliderValueMusic, 0.0f, 1.0f);
                    var musicVol = (int)(hSliderValueMusic * 100);
                    var musicVolText = musicVol.ToString () + "%";
                    GUI.Label (new Rect (renderX + (CoreValues.ValueManager.ButtonWidth + 30), renderY 
                        + (CoreValues.ValueManager.ButtonHeight / 4) - 20, 60, 40), musicVolText);
                    renderY += CoreValues.ValueManager.ButtonHeight;
                }
                else if (i - 1 == fxSliderButton)
                {
                    // Create a horizontal slider so user can adjust volume
                    hSliderValueFX = GUI.HorizontalSlider (new Rect (renderX, renderY + (CoreValues.ValueManager.ButtonHeight / 4), 
                        CoreValues.ValueManager.ButtonWidth, 40), hSliderValueFX, 0.0f, 1.0f);
                    var fxVol = (int)(hSliderValueFX * 100);
                    var fxVolText = fxVol.ToString() + "%";
                    GUI.Label (new Rect (renderX + (CoreValues.ValueManager.ButtonWidth + 30), renderY 
                        + (CoreValues.ValueManager.ButtonHeight / 4) - 20, 60, 40), fxVolText);
                    renderY += CoreValues.ValueManager.ButtonHeight;
                }
                else if (i - 1 == musicSliderButton)
                {
                    // Create a horizontal slider so user can adjust music volume
                    hSliderValueMusic = GUI.HorizontalSlider (new Rect (renderX, renderY + (CoreValues.ValueManager.ButtonHeight / 4), 
                        CoreValues.ValueManager.ButtonWidth, 40), hSliderValueMusic, 0.0f, 1.0f);
                    var musicVol = (int)(hSliderValueMusic * 100);
                    var musicVolText = musicVol.ToString () + "%";
                    GUI.Label (new Rect (renderX + (CoreValues.ValueManager.ButtonWidth + 30), renderY 
                        + (CoreValues.ValueManager.ButtonHeight / 4) - 20, 60, 40), musicVolText);
                    renderY += CoreValues.ValueManager.ButtonHeight;
                }

                // Print the text of the button in each slot of buttons[]
                if (GUI.Button(new Rect(renderX, renderY, CoreValues.ValueManager.ButtonWidth, CoreValues.ValueManager.ButtonHeight), buttons[i]))
                {
                    // A click is handled in the middle of the draw, so toggling a slider shows
                    // from the next OnGUI pass.
                    HandleButton(buttons[i]);
                }
            }
        }
        GUI.EndGroup();
    }
}
