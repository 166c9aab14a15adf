using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewCaptureDiseaseText"
/// 
/// Class stores all relevant information required to display
/// the correct disease info on screen when a button is pressed.
/// This includes, the disease info, the text for the button, 
/// and the diagram to be displayed.
/// 
/// </summary>
public class NewCaptureDiseaseText : MonoBehaviour {

	string diseaseInfo;
	RuntimeAnimatorController diseasePic;

	public Text displayText;
	public Animator diseaseDiagram;
	public Text buttonText;

	public string consoleHelpLabel;
	public string diseaseLabel;
	public int index;

	public NewShowHideLockButton lockButton;
	public NewShowDiseaseInfo showDiseaseInfo;

	bool doNotShowNewAlert;
	int level;
	int currentDiseaseNumber;

	/// <summary>
	/// Sets the level number.
	/// </summary>
	void Awake () {
		level = GameObject.Find ("Player Stats").GetComponent<PlayerStats> ().level;
	}
	
	/// <summary>
	/// Called from "NewShowDiseaseInfo" stores the disease info for later use.
	/// </summary>
	/// <param name="s">The disease text.</param>
	/// <param name="pic">The diagram animator controller.</param>
	/// <param name="index">The disease index.</param>
	public void SetDiseaseInfo (string s, RuntimeAnimatorController pic, int index) {
		currentDiseaseNumber = index;
		diseaseInfo = s;
		diseasePic = pic;
		// Once deActivateAlert has run, later calls no longer re-check for a new-item flash, so a
		// dismissed alert stays off for this object's lifetime.
		if (!doNotShowNewAlert) {
			CheckIfNewItem ();
		}
	}

	/// <summary>
	/// Called by button press, calls function inside this class to ensure correct
	/// text box layout and display, even after update.
	/// </summary>
	public void ShowDiseaseInfo () {
		
		// The text is passed through NewInsertNewLine on every show, so it must sit on the same
		// object; the chat table is only toggled when the button shows its help label.
		displayText.text = gameObject.GetComponent<NewInsertNewLine> ().InsertNewLine(diseaseInfo);
		diseaseDiagram.runtimeAnimatorController = diseasePic;
		// Only the help label "Patient Chat" opens the chat table; any other help label closes it
		// and restores the large text box.
		if (buttonText.text == consoleHelpLabel && consoleHelpLabel == "Patient Chat") {
			showDiseaseInfo.setChatTableActive ();
		} else if(buttonText.text == consoleHelpLabel && consoleHelpLabel != "Patient Chat"){
			showDiseaseInfo.RemoveChatTable();
		}
	}

	public void ChangeButtonTextForHelp () {
		buttonText.text = consoleHelpLabel;
	}

	public void ChangeButtonTextForDisease () {
		buttonText.text = diseaseLabel;
	}

	public void ActivateAlert () {
		gameObject.GetComponent<NewControlAlertFlash> ().ActivateAlerts ();
	}

	/// <summary>
	/// Permanent dismissal: also sets the flag that stops SetDiseaseInfo from re-flashing.
	/// </summary>
	public void deActivateAlert () {
		gameObject.GetComponent<NewControlAlertFlash> ().StopAlerts ();
		doNotShowNewAlert = true;
	}

	/// <summary>
	/// Clears the flash without setting the flag, so the next SetDiseaseInfo can flash it again.
	/// </summary>
	public void deActivateAlertTemp () {
		gameObject.GetComponent<NewControlAlertFlash> ().StopAlerts ();
	}

	/// <summary>
	/// Each flash entry is matched as x = level, y = disease index and z = this button's index; the
	/// alert is cleared first so only a match turns it back on.
	/// </summary>
	public void CheckIfNewItem () {
		deActivateAlertTemp ();
		for (int i = 0; i < CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes.Length; i++) {
			if (CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes [i].x == level) {
					if (CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes[i].y == currentDiseaseNumber) {
						if (CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes[i].z == index) {
							ActivateAlert ();
						}
					}
			}
		}
	}

	public void Lock () {
		lockButton.ShowButton ();
	}
	
	public void Unlock () {
		lockButton.HideLockButton ();
	}


}
