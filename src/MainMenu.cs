/*
 * Runs the title-screen menu, drawn with Unity's immediate-mode GUI. SetButtons picks the button
 * list from whether saved games exist, and OnGUI draws that list every frame and routes clicks
 * through HandleButton. One ConfirmDialog serves two prompts, the new-game overwrite warning and
 * the level-number entry, and loadLevelSelect chooses which one OnGUI runs. The endings view swaps
 * the buttons for a lone Back, shows a canvas and hands unlocked-ending indices to an
 * EndingMenuController; Back restores the saved list. Level select and LoadEnding both work on the
 * object named Player Stats before loading a scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MainMenu : Menu  
{
    private int levelSelectLevelNo;
    /// <summary>
    /// Set by the Level Select button; it switches OnGUI from the new-game confirmation to the
    /// level-number prompt.
    /// </summary>
    private bool loadLevelSelect = false;
    /// <summary>
    /// Instantiated by StartLevelSelect as the fresh Player Stats object.
    /// </summary>
    public GameObject prefab;
    /// <summary>
    /// Shown when the endings view opens and hidden again by Back.
    /// </summary>
    public GameObject canvas;
    public EndingMenuController endMenuCont; 
    //When true, the player is on the ending screen
    private bool endingScreen = false;
    /// <summary>
    /// When false and saved games exist, SetButtons leaves buttons unchanged.
    /// </summary>
    public bool build = true;
    // The buttons the menu had before the ending screen, given back by Back.
    private string[] menuButtons;

    /// <summary>
    /// Shared by both prompts; its state decides what OnGUI draws and acts on each frame.
    /// </summary>
    private ConfirmDialog confirmDialog = new ConfirmDialog();


    /// <summary>
    /// With no saves the list is New Game and Quit; with saves, Resume is added in front, and
    /// NewGame later reads this through the list length.
    /// </summary>
    protected override void SetButtons()
    {
        string[] savedGames = CoreValues.SaveManager.GetSavedGames();
        if (savedGames.Length == 0)
        {
            buttons = new[] {
                "New Game",
                "Quit" };
        }
        else if (build)
        {
            buttons = new[] {
                "Resume",
                "New Game",
                "Quit" };
        }
    }

    private void SetEndingScreenButtons()
    {
        // Keeps the current list so RemoveLoadingScreen can put it back when Back is pressed.
        menuButtons = buttons;
        buttons = new[] {
                "Back" };
    }

    protected override void HandleButton(string text)
    {
        // Dispatches on the visible button label, so a case fires only when its exact text is in
        // buttons.
        switch (text)
        {
            case "New Game":
                NewGame();
                break;
            case "Resume":
                LoadGame();
                break;
            case "Load Game":
                LoadGamePlaytesting();
                break;
            case "Level Select":
                LoadLevelSelect();
                break;
            case "Endings":
                LoadEndingScreen();
                break;
            case "Quit":
                ExitGame();
                break;
            case "Back":
                RemoveLoadingScreen();
                break;
            default:
                break;
        }
    }

    private void NewGame()
    {
        // With the three-entry list set when saves exist, Length is 3 and the overwrite warning
        // opens first; the two-entry list starts a game at once.
        if (buttons.Length > 2)
        {
            confirmDialog.StartConfirmation();
        }
        else
        {
            StartNewGame();
        }
    }

    private void LoadGame()
    {
        // Needs a Player Stats object in the scene; its PlayerStats component is what the save
        // manager fills.
        GameObject playerStats = GameObject.Find("Player Stats");
        PlayerStats stats = playerStats.GetComponent<PlayerStats>();
        CoreValues.SaveManager.LoadGame(stats);
    }

    private void LoadGamePlaytesting()
    {
        // Disabling this component stops its OnGUI, so the SaveMenu is the only menu drawn; if no
        // SaveMenu is found, nothing replaces it.
        enabled = false;

        //Activate load menu
        string menuType = "load";
        SaveMenu loadMenu = GameObject.Find("Player Stats").GetComponent<SaveMenu>();
        if (loadMenu)
        {
            loadMenu.enabled = true;
            loadMenu.Activate(menuType);
        }
    }

    private void StartNewGame()
    {
        // Clears the menu flag and resets the time scale, which is global and persists across
        // scene loads.
        CoreValues.ValueManager.MenuOpen = false;
        Application.LoadLevel("intro");
        Time.timeScale = 1;
    }

    protected override void OnGUI()
    {
        // Only the prompt matching loadLevelSelect runs; the menu is still drawn below in either
        // case.
        if (!loadLevelSelect)
        {
            if (confirmDialog.IsConfirming())
            {
                string confirmationText = "Starting a new game will delete your current game. Continue?";
                confirmDialog.Show(confirmationText, mySkin);
            }
            if (confirmDialog.MadeChoice())
            {
                if (confirmDialog.ClickedYes())
                {
                    StartNewGame();
                    confirmDialog.EndConfirmation();
                }
            }
            else if (confirmDialog.ClickedNo())
            {
                confirmDialog.EndConfirmation();
            }
        }

        if (loadLevelSelect)
        {
            if (confirmDialog.IsConfirming())
            {
                string confirmationText = "Enter level number (0 - 23)";
                confirmDialog.ShowLevelSelect(confirmationText, mySkin);
            }
            if (confirmDialog.MadeChoice())
            {
                if (confirmDialog.ClickedYes())
                {
                    // Accepts 0 to 23 inclusive, so 24 or -1 starts nothing, but the dialog still
                    // closes on the next line.
                    if (confirmDialog.GetLevelChosen() < 24 && confirmDialog.GetLevelChosen() >= 0)
                    {
                        StartLevelSelect(confirmDialog.GetLevelChosen());
                    }
                    confirmDialog.EndConfirmation();
                }
            }
            else if (confirmDialog.ClickedNo())
            {
                confirmDialog.EndConfirmation();
            }
        }

        // The endings view draws the same buttons in a taller box shifted slightly left.
        if (!endingScreen)
        {
            DrawMenu();
        }
        else
        {
            DrawMenuOnLoadingScreen();
        }
    }

    private void LoadLevelSelect()
    {
        // Setting the flag before starting confirmation makes the next OnGUI show the level prompt
        // rather than the overwrite warning.
        loadLevelSelect = true;
	    confirmDialog.StartConfirmation();
    }

    private void StartLevelSelect(int level)
    {
        GameObject playerStats = GameObject.Find("Player Stats");
        // DestroyImmediate removes the old object before the clone is made, so the renamed clone
        // is the only Player Stats that GameObject.Find can return.
        DestroyImmediate(playerStats);
        playerStats = Instantiate(prefab) as GameObject;
        // Instantiate names clones with a (Clone) suffix; renaming keeps later lookups by name
        // working.
        playerStats.name = "Player Stats";
        playerStats.GetComponent<PlayerStats>().level = level;
        playerStats.GetComponent<PlayerStats>().levelSelect = true;
        Application.LoadLevel("Email alt");
    }

    private void LoadEndingScreen()
    {
        PlayerStats playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        endingScreen = true;
        // The side flags are cleared and reloaded from the saved unlocks, then turned into indices
        // for the ending controller.
        List<int> buttonsToLockorEnable = LockOrEnableEndingButtons(RetrieveEndingSavedData(playerStats));
        canvas.SetActive(true);
        SetEndingScreenButtons();
        endMenuCont.SetUnlockScreenDisplay(buttonsToLockorEnable);
    }

    private PlayerStats RetrieveEndingSavedData(PlayerStats playerStats)
    {   
        if (playerStats)
        {
            // Clearing the three side flags first means only what LoadGameUnlocks sets stays true,
            // not choices from a game in progress.
            playerStats.sideWithTeo = false;
            playerStats.sideWithKing = false;
            playerStats.sideWithHacker = false;
            CoreValues.SaveManager.LoadGameUnlocks(playerStats);
        }

        return playerStats;
    }
    private List<int> LockOrEnableEndingButtons(PlayerStats playerStats)
    {
        // Indices are added in check order, so Teo and the fired ending unlocked give [3, 0];
        // nothing unlocked gives an empty list.
        List<int> results = new List<int>();

        if (playerStats.sideWithTeo)
        {
            results.Add(3);
        }
        if (playerStats.sideWithKing)
        {
            results.Add(4);
        }
        if (playerStats.sideWithHacker)
        {
            results.Add(1);
        }
        if (playerStats.firedEndingUnlocked)
        {
            results.Add(0);
        }
        return results;
    }

    /// <summary>
    /// Hides the ending canvas, gives back the menu's buttons and rebuilds them from the saved games.
    /// </summary>
    private void RemoveLoadingScreen()
    {
        endingScreen = false;
        canvas.SetActive(false);
        // When build is false and saves exist, SetButtons leaves this restored list in place.
        buttons = menuButtons;
        SetButtons();
    }

    void DrawMenuOnLoadingScreen()
    {
        GUI.skin = mySkin;

        // Extra height on top of the normal menu height, with x moved 10 left of centre.
        float h = GetMenuHeight() + 110f;

        float x = Screen.width / 2 - CoreValues.ValueManager.MenuWidth / 2 - 10f;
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
            // Buttons start one button height below the header and step by ButtonHeight plus
            // Padding; with header 100, button 40 and padding 10 they land at y 140, 190 and 240.
            renderY = CoreValues.ValueManager.HeaderHeight + CoreValues.ValueManager.ButtonHeight;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (i > 0)
                {
                    renderY += CoreValues.ValueManager.ButtonHeight + CoreValues.ValueManager.Padding;
                }

                if (GUI.Button(new Rect(renderX, renderY, CoreValues.ValueManager.ButtonWidth, CoreValues.ValueManager.ButtonHeight), buttons[i]))
                {
                    HandleButton(buttons[i]);
                }
            }
        }
        GUI.EndGroup();
    }
    /// <summary>
    /// Clears all three side flags, then sets one from index: 1 sets Hacker, 2 King and 3 Teo; any
    /// other value, such as 0, loads the ending with none set.
    /// </summary>
    public void LoadEnding(int index)
    {
        PlayerStats playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        playerStats.sideWithTeo = false;
        playerStats.sideWithKing = false;
        playerStats.sideWithHacker = false;
        if(index == 1)
        {
            playerStats.sideWithHacker = true;
        }
        else if(index == 2)
        {
            playerStats.sideWithKing = true;
        }
        else if(index ==3)
        {
            playerStats.sideWithTeo = true;
        }
        Application.LoadLevel("ending");
    }
}
