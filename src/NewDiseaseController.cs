using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TextFiles;

/// <summary>
/// Class name "NewDiseaseController".
/// "Disease Controller" class reads the text
/// attached to each scenario "level" and passes the disease
/// information into a list. This info then gets parsed to display the
/// diseases names, in the top left corner of the diagnositc guide.
/// The class also highlighsts "NEW" notices to the user depending on
/// which disease level info they have just unlocked.
/// </summary>
public class NewDiseaseController : MonoBehaviour {
	public List<Disease> diseaseList = new List<Disease>();
	public List<GameObject> displayObjects = new List<GameObject>();

	public GameObject[] diseases;
	public List<GameObject> buttons;
	List<int> newItems = new List<int> ();

	int level;
	GameObject playerStats;
	public bool treatmentRoom;

	NewShowDiseaseInfo showDiseaseInfo;

	/// <summary>
	/// CheckIfNewItem must fill newItems before ShowDiseaseList reads it.
	/// </summary>
	void Start () {
		showDiseaseInfo = GetComponent<NewShowDiseaseInfo> ();
		playerStats = GameObject.Find ("Player Stats");
		
		level = playerStats.GetComponent<PlayerStats> ().level;
		// The level's text asset is looked up by level number under the Diseases resource folder.
		TextAsset diseaseTextFile = Resources.Load("Diseases/"+level.ToString()) as TextAsset;
		List<string> diseaseInfo = TextManager.ExtractTextFromFile(diseaseTextFile);
		CheckIfNewItem ();
		CreateDiseaseList (ref diseaseList, diseaseInfo);
		ShowDiseaseList ();
		Screen.showCursor = true;
		StartCoroutine (ShowInitialDisplay ());
	}
	
	void Update () {}

	/// <summary>
	/// Populates the list of diseases.
	/// </summary>
	/// <param name="list">List.</param>
	/// <param name="textArray">Text array.</param>
	void CreateDiseaseList(ref List<Disease> list, List<string> textArray)
	{	for (int i=0; i<textArray.Count; i++)
		{
			list.Add(new Disease(textArray[i]));
		}
	}

	/// <summary>
	/// Puts the disease names on screenm starting with the second disease.
	/// The first disease is the 'Health Tips'.
	/// </summary>
	void ShowDiseaseList()
	{
		for (int i=0; i<diseaseList.Count; i++) {
			if(i>0) {
				displayObjects[i].GetComponent<Text>().text = diseaseList[i].name;
			}
			for (int j=0;j<newItems.Count;j++){
				if(newItems[j]==i)
				{
					// Entry 0 uses a different alert component from the disease entries.
					if(i == 0){
						displayObjects[i].GetComponent<ActivateAnim>().PlayAnimation();
					} else {
						displayObjects[i].GetComponent<NewReceiveAlertAnimOption>().ActivateAlert();
					}
				}
			}
		}

		for (int i=diseaseList.Count;i<displayObjects.Count;i++){
			displayObjects[i].GetComponent<NewShowHideLockButton>().ShowButton();
		}
		
	}

	/// <summary>
	///Passes information to the 'showDiseaseInfo' class to populate text boxes.
	/// </summary>
	/// <param name="i">The index value.</param>
	public void PassToShowDiseaseInfo  (int i) {
		// Indices at or past the loaded disease count are ignored instead of throwing.
		if (diseaseList.Count > i)
			showDiseaseInfo.ShowDiseaseOnScreen (diseaseList [i], i);
	}

	/// <summary>
	/// Passes the initial disease info to the guide text boxes, depending on the level.
	/// </summary>
	/// <returns>The initial display.</returns>
	IEnumerator ShowInitialDisplay () {
		// The tiny wait defers the call by one frame, so other components' Start methods run
		// before the first disease is shown.
		yield return new WaitForSeconds (1e-19f);
		// Levels that introduce a topic open that disease with the matching section button; any
		// other level shows entry 0.
		if (level == CoreValues.ValueManager.GetLevelOsteoAppears) {
			PassToShowDiseaseInfo (3);
			buttons[2].GetComponent<NewHighlightDiagButton>().OnClick();
		} else if(level == CoreValues.ValueManager.GetLevelGlucoseAppears) {
			PassToShowDiseaseInfo (2);
			buttons[1].GetComponent<NewHighlightDiagButton>().OnClick();
		} else if(level == CoreValues.ValueManager.GetLevelPatientHistoryAvailable) {
			PassToShowDiseaseInfo(1);
			buttons[0].GetComponent<NewHighlightDiagButton>().OnClick();
		} else {
			PassToShowDiseaseInfo (0);
		}
	}
	
	/// <summary>
	/// Checks if new item, flashlight symbol next to diagnosis guide button,
	/// to notify user there is a new disease description.
	/// </summary>
	void CheckIfNewItem ()
	{
		newItems.Clear ();
		// Collects the y (disease index) of every flash entry for this level; duplicates may
		// appear and each triggers its alert.
		for (int i = 0; i < CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes.Length; i++) {
			if (CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes [i].x == level) {
				newItems.Add((int)CoreValues.ValueManager.NEWGetTutorialHighlighterFlashes[i].y);
			}
		}
		
	}
}
