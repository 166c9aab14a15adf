using UnityEngine;

// The UserInput script is attached to the Main Camera GameObject in each scene
// The UserInput script controls brings in the pause menu script when the user presses ESC.
public class UserInput : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape does nothing on the main menu and the splash screen.
		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName != "Main Menu" && Application.loadedLevelName != "Splash screen")
		{	
			OpenPauseMenu();
		}
	}
	
	// Opens the Pause menu by calling the PauseMenu script
	
	void OpenPauseMenu()
	{
		//does the actual pausing
		Time.timeScale = 0;
		
		//opens the pause menu
		this.GetComponentInChildren<PauseMenu>().enabled = true;
		
		// disables the userInput script
		enabled = false;
		
		// activates the cursor
		Screen.showCursor = true;
		
		//Important that Value Manager is told the Menu is open so that the code knows this on other scripts, like allow player input script
		CoreValues.ValueManager.MenuOpen = true;
	}
}
