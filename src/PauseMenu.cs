/*
 * Runs the pause menu on the player's object: it marks the menu open and closes on Escape or
 * Resume. It hands off to OptionsMenu, or to SaveMenu in save or load mode, by disabling itself
 * and enabling the other component on the same object. Resume and Exit Game both reset the global
 * time scale and re-enable UserInput.
 */
using UnityEngine;

public class PauseMenu : Menu 
{
    private PlayerStats playerStats;

    protected override void Start()
    {
        base.Start();
        playerStats = transform.root.GetComponent<PlayerStats>();
        CoreValues.ValueManager.MenuOpen = true;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Resume();
        }
    }

    protected override void SetButtons()
    {
        buttons = new[] {
                "Resume",
                "Options",
                "Exit Game",
            };
    }

    protected override void HandleButton(string text)
    {
        switch (text)
        {
            case "Resume":
                Resume();
                break;
            case "Save Game":
                SaveGame();
                break;
            case "Load Game":
                LoadGame();
                break;
            case "Options":
                GameOptions();
                break;
            case "Exit Game":
                ReturnToMainMenu();
                break;
            default:
                break;
        }

    }

    public void Resume()
    {
        Time.timeScale = 1;
        enabled = false;
        GetComponent<UserInput>().enabled = true;

        // Only this scene hides the cursor on resume; elsewhere the cursor is left as it is.
        if (Application.loadedLevelName == "treatmentRoomNew")
        {
            Screen.showCursor = false;
        }

        CoreValues.ValueManager.MenuOpen = false;
    }

    private void ReturnToMainMenu()
    {
        Time.timeScale = 1;
        enabled = false;
        GetComponent<UserInput>().enabled = true;
        CoreValues.ValueManager.MenuOpen = false;
        // Shows the cursor, which Resume may have hidden, before the main menu loads.
        Screen.showCursor = true;
        Application.LoadLevel("Main Menu");
    }

    private void SaveGame()
    {
        enabled = false;
        // The mode string tells SaveMenu.Activate which role to take; the same component serves
        // LoadGame with "load".
        string menuType = "save";
        SaveMenu saveMenu = GetComponent<SaveMenu>();
        if (saveMenu)
        {
            saveMenu.enabled = true;
            saveMenu.Activate(menuType);
        }
    }

    private void LoadGame()
    {
        enabled = false;
        string menuType = "load";
        SaveMenu loadMenu = GetComponent<SaveMenu>();
        if (loadMenu)
        {
            loadMenu.enabled = true;
            loadMenu.Activate(menuType);
        }
    }

    private void GameOptions()
    {
        enabled = false;
        OptionsMenu options = GetComponent<OptionsMenu>();
        if (options)
        {
            options.enabled = true;
        }
    }
}
