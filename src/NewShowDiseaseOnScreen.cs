using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewShowDiseaseOnScreen".
/// 
/// Class activates a custom function in "DiseaseController" passing the 
/// disease index to display the correct text boxes.
/// </summary>
public class NewShowDiseaseOnScreen : MonoBehaviour {
	public int diseaseIndex;
	public NewDiseaseController diseases;
	
	public void OnClick () {
		
		// Passes this button's fixed disease index; indices beyond the loaded list do nothing.
		diseases.PassToShowDiseaseInfo (diseaseIndex);
	}

}
