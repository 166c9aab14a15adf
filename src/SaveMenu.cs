using UnityEngine;
using System.Linq;

/// <summary>
/// Lists the saved games as buttons on the "Player Stats" object. Activate("save") saves into the
/// one chosen, Activate("load") loads it; Back gives control back to the menu that opened it.
/// </summary>
public class SaveMenu : Menu
{
    private string menuType = "load";

    public void Activate(string type)
    {
        menuType = type;
        SetButtons();
    }

    protected override void SetButtons()
    {
        buttons = CoreValues.SaveManager.GetSavedGames().Concat(new[] { "Back" }).ToArray();
    }

    protected override void HandleButton(string text)
    {
        PlayerStats playerStats = GetComponent<PlayerStats>();
        if (text == "Back")
        {
            ReturnToMenu();
        }
        else if (menuType == "save")
        {
            CoreValues.SaveManager.SaveGame(playerStats, text);
            ReturnToMenu();
        }
        else
        {
            enabled = false;
            CoreValues.SaveManager.LoadGame(playerStats, text);
        }
    }

    private void ReturnToMenu()
    {
        enabled = false;
        MainMenu mainMenu = FindObjectOfType<MainMenu>();
        if (mainMenu)
        {
            mainMenu.enabled = true;
        }
        else
        {
            GetComponent<PauseMenu>().enabled = true;
        }
    }
}
