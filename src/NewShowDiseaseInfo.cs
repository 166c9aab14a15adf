using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewShowDiseaseInfo"
/// 
/// Class gets diseases info from "DiseaseGuideController"
/// class and displays it in the diagnosis guide window on
/// button presses. Resets all relevant button statuses. 
/// Also handles alerts when new disease info available.
/// </summary>
public class NewShowDiseaseInfo : MonoBehaviour {
	public NewCaptureDiseaseText background;
	public NewCaptureDiseaseText diagnosis;
	public NewCaptureDiseaseText treatment;
	public GameObject[] diabetesAnnotations;
	public GameObject[] osteoAnnotations;
	public GameObject[] breastAnnotations;
	public GameObject[] GUCancerAnnotations;
	public GameObject[] HIVAnnotations;
	public WMG_Series graphPoints;
	public FSCdiagGuideExample[] FSCExamples;
	public FSCDiagGuideExHIV[] FSCHIVExamples;
	public GameObject graph;
	public GameObject fSC;
	public GameObject patientChatTable;
	public RectTransform diseaseText;
	public float smallTextBoxPosY;
	public float smallTextBoxHeight;
	float TEXTBOXPOSZ = 0f;
	float TEXTBOXPOSX = -10f;
	float TEXTBOXWIDTH = 716f;
	public float largeTextBoxPosY;
	public float largeTextBoxHeight;

	public RuntimeAnimatorController[] LifestyleAdviceDiagrams;
	public RuntimeAnimatorController[] OsteoAdviceDiagrams;
	public RuntimeAnimatorController[] BreastAdviceDiagrams;
	public RuntimeAnimatorController[] GuCancersAdviceDiagrams;
	public RuntimeAnimatorController[] HIVAdviceDiagrams;
	public RuntimeAnimatorController[] DiabetesAdviceDiagrams;
	public RuntimeAnimatorController[] GeneralHelpDiagrams;
	

	int level;

	/// <summary>
	/// Sets the current level number.
	/// </summary>
	void Start ()
	{
		level = GameObject.Find ("Player Stats").GetComponent<PlayerStats> ().level;
	}

	/// <summary>
	/// Function passes diagnosis guide information to the different
	/// relevant text boxes.
	/// </summary>
	/// <param name="disease">Disease.</param>
	/// <param name="index">Index.</param>
	public void ShowDiseaseOnScreen (Disease disease, int index)
	{
		// Names are compared in lower case, so the CoreValues name constants are expected to be
		// lower case.
		ShowCorrectDisplay(CheckTextBoxExtend(disease.name.ToLower()), CheckShowFSC(disease.name.ToLower()),disease.name.ToLower());
		DisplayCorrectButtonNames (disease.name.ToLower ());
		RuntimeAnimatorController[] animations = ChooseDiseasePictures (disease.name.ToLower());
		// Each diagram set is indexed as 0 intro, 1 diagnosis and 2 treatment, so each array needs
		// at least three entries.
		background.SetDiseaseInfo (disease.intro,animations[0],index);


		string treatmentAndCost = GetAndFormatTreatmentInfo (disease);
		
		// A graph text of two characters or fewer is treated as absent and replaced by a single
		// space.
		string graphText = disease.graphText.Length > 2 ? "\n\n" + disease.graphText : " ";
		// Fewer than five characters counts as no content, and that section is locked; an empty
		// treatment list gives an empty string.
		if (treatmentAndCost.Length < 5) {
			treatment.Lock();

		} else {
			treatment.Unlock();
			treatment.SetDiseaseInfo (treatmentAndCost,animations[2], index);
		}

		if (disease.treatmentInfo.Length < 5) {
			diagnosis.Lock();
		} else {
			diagnosis.Unlock();
			// The diagnosis section shows the diagnosis text, then any graph text, then the
			// treatments.
			diagnosis.SetDiseaseInfo (disease.treatmentInfo + graphText + "\n\n" + treatmentAndCost,animations[1],index);
		}
		
		// The currently highlighted section is kept when switching disease; with none highlighted,
		// level 0 opens the intro and later levels open the diagnosis.
		if (background.GetComponent<NewHighlightDiagButton>().IsHighlighted()) {
			background.ShowDiseaseInfo();

		} else if (diagnosis.GetComponent<NewHighlightDiagButton>().IsHighlighted()) {
			diagnosis.ShowDiseaseInfo();

		} else if (treatment.GetComponent<NewHighlightDiagButton>().IsHighlighted()) {
			treatment.ShowDiseaseInfo();

		} else if (level == 0) {
			background.ShowDiseaseInfo ();
			background.GetComponent<NewHighlightDiagButton>().OnClick();
		} else {
			diagnosis.ShowDiseaseInfo ();
			diagnosis.GetComponent<NewHighlightDiagButton>().OnClick();
		}
	}

	RuntimeAnimatorController[] ChooseDiseasePictures (string disease) {
		if (disease == CoreValues.ValueManager.GET_LIFESTYLE_ADVICE) {
			return LifestyleAdviceDiagrams;
		} else if (disease == CoreValues.ValueManager.GET_OSTEOPOROSIS) {
			return OsteoAdviceDiagrams;
		} else if (disease == CoreValues.ValueManager.GET_BREASTCANCER) {
			return BreastAdviceDiagrams;
		} else if (disease == CoreValues.ValueManager.GET_GU_CANCERS) {
			return GuCancersAdviceDiagrams;
		} else if (disease == CoreValues.ValueManager.GET_HIV) {
			return HIVAdviceDiagrams;
		} else if (disease == CoreValues.ValueManager.GET_DIABETES) {
			return DiabetesAdviceDiagrams;
		} else {
			return GeneralHelpDiagrams;
		}
	}

	/// <summary>
	/// Function displays the correct names on the diagnosis guide buttons.
	/// </summary>
	/// <param name="name">Name.</param>
	void DisplayCorrectButtonNames (string name) {
		if(name == CoreValues.ValueManager.GET_GENERAL_TIPS) {
			background.ChangeButtonTextForHelp();
			diagnosis.ChangeButtonTextForHelp();
			treatment.ChangeButtonTextForHelp();
		} else {
			background.ChangeButtonTextForDisease();
			diagnosis.ChangeButtonTextForDisease();
			treatment.ChangeButtonTextForDisease();
		}
	}

	/// <summary>
	/// Check if info bosy needs a long textbox.
	/// </summary>
	/// <returns><c>true</c>, if text box extend should be checked, <c>false</c> otherwise.</returns>
	/// <param name="name">Name.</param>
	bool CheckTextBoxExtend (string name) {
		if (name == CoreValues.ValueManager.GET_GENERAL_TIPS || name == CoreValues.ValueManager.GET_LIFESTYLE_ADVICE) {
			// General tips and lifestyle advice use the large text box and hide the graph.
			return true;
		}
		return false;
	}

	bool CheckShowFSC (string name) {
		if (name == CoreValues.ValueManager.GET_GU_CANCERS || name == CoreValues.ValueManager.GET_HIV) {
			return true;
		}
		return false;
	}

	void ShowCorrectDisplay (bool extendText, bool ShowFSC, string diseaseName) {
		// The chat table is always hidden first; only ShowDiseaseInfo on the "Patient Chat" help
		// button shows it again.
		patientChatTable.SetActive(false);
		// Method shows or hides the relevant info on the diagnosis guide.
		ExtendTextDisplay (extendText);
		deActivateAllGraphAnnotations ();
		ShowHideFSC (ShowFSC, diseaseName);
		// The graph is shown only for diseases that use neither the large text box nor the example
		// panel.
		if (!extendText && !ShowFSC) {
			ShowHideGraph(true, diseaseName);
		} else {
			ShowHideGraph (false," ");
		}
	}

	/// <summary>
	/// Funtion sets the text box to be extended or smaller, and correct position.
	/// </summary>
	/// <param name="shouldExtend">If set to <c>true</c> extend this text box.</param>
	void ExtendTextDisplay (bool shouldExtend) {
		if (shouldExtend) {
			diseaseText.localPosition = new Vector3(TEXTBOXPOSX,largeTextBoxPosY,TEXTBOXPOSZ);
			diseaseText.sizeDelta = new Vector2 (TEXTBOXWIDTH, largeTextBoxHeight);
		} else {
			diseaseText.localPosition = new Vector3(TEXTBOXPOSX,smallTextBoxPosY,TEXTBOXPOSZ);
			diseaseText.sizeDelta = new Vector2 (TEXTBOXWIDTH, smallTextBoxHeight);
		}
	}

	/// <summary>
	/// Opens or Closes the features for how to effectively discuss problems on the FSC.
	/// </summary>
	/// <param name="shouldShow">If set to <c>true</c> show feature.</param>
	/// <param name="diseaseName">Disease name.</param>
	void ShowHideFSC (bool shouldShow, string diseaseName) {
		if (shouldShow ) {
			if (diseaseName == CoreValues.ValueManager.GET_GU_CANCERS) {
				fSC.SetActive(true);
				for (int i = 0; i < FSCExamples.Length; i++) {
					FSCHIVExamples[i].Reset();
					FSCExamples [i].BeginExampleDelay ();
				}
				ActivateGUCancerAnnotations ();
			} else if (diseaseName == CoreValues.ValueManager.GET_HIV) {
				fSC.SetActive(true);
				for (int i = 0; i < FSCHIVExamples.Length; i++) {
					FSCExamples[i].Reset();
					FSCHIVExamples [i].BeginExampleDelay ();
				}
				ActivateHIVAnnotations ();
			}
		} else {
			fSC.SetActive(false);
		}
	}

	/// <summary>
	/// Turns on or off the disease graph.
	/// </summary>
	/// <param name="shouldShow">If set to <c>true</c> show.</param>
	/// <param name="diseaseName">Disease name.</param>
	void ShowHideGraph (bool shouldShow, string diseaseName) {
		if (shouldShow) {
			graph.SetActive (true);
			graphPoints.gameObject.SetActive (true);
			// Points are cleared before refilling, so a disease with no point set leaves an empty
			// graph.
			graphPoints.pointValues.Clear ();
			if (diseaseName == CoreValues.ValueManager.GET_OSTEOPOROSIS) {
				for (int i = 0; i < CoreValues.ValueManager.Get_diagGuideOsteoPoints.Length; i++) {
					graphPoints.pointValues.Add (CoreValues.ValueManager.Get_diagGuideOsteoPoints [i]);
				}
				graphPoints.pointColor = CoreValues.ValueManager.Get_osteoPointsColor;
				ActivateOsteoAnnotations ();

			} else if (diseaseName == CoreValues.ValueManager.GET_DIABETES) {
				for (int i = 0; i < CoreValues.ValueManager.Get_diagGuideDiabetesPoints.Length; i++) {
					graphPoints.pointValues.Add (CoreValues.ValueManager.Get_diagGuideDiabetesPoints [i]);
				}
				graphPoints.pointColor = CoreValues.ValueManager.Get_diabetesPointsColor;
				ActivateDiabetesAnnotations ();

			} else if (diseaseName == CoreValues.ValueManager.GET_BREASTCANCER) {
				for (int i = 0; i < CoreValues.ValueManager.Get_diagGuideBreastPoints.Length; i++) {
					graphPoints.pointValues.Add (CoreValues.ValueManager.Get_diagGuideBreastPoints [i]);
				}
				graphPoints.pointColor = CoreValues.ValueManager.Get_breastPointsColor;
				ActivateBreastCancerAnnotations ();

			}
			graphPoints.UpdatePointColor();
		} else {
			graph.SetActive(false);
		}
	}

	public void BackgroundButtonAlert () {
		background.ActivateAlert ();
	}

	public void TreatmentAlert () {
		treatment.ActivateAlert ();
	}

	public void DiagnosisAlert () {
		diagnosis.ActivateAlert ();
	}

	public void deActivateAllGraphAnnotations () {
		for (int i = 0; i < osteoAnnotations.Length; i++) {
			osteoAnnotations[i].SetActive(false);
		}
		for (int i = 0; i < diabetesAnnotations.Length; i++) {
			diabetesAnnotations[i].SetActive(false);
		}
		for (int i = 0; i < breastAnnotations.Length; i++) {
			breastAnnotations[i].SetActive(false);
		}
		for (int i = 0; i < GUCancerAnnotations.Length; i++) {
			GUCancerAnnotations[i].SetActive(false);
		}
		for (int i = 0; i < HIVAnnotations.Length; i++) {
			HIVAnnotations[i].SetActive(false);
		}
	}

	/// <summary>
	/// Activates graph elements for the diagnosis guide.
	/// </summary>
	void ActivateDiabetesAnnotations () {
		for (int i = 0; i < diabetesAnnotations.Length; i++) {
			diabetesAnnotations[i].SetActive(true);
		}
	}
	
	void ActivateOsteoAnnotations () {
		for (int i = 0; i < osteoAnnotations.Length; i++) {
			osteoAnnotations[i].SetActive(true);
		}
	}

	void ActivateBreastCancerAnnotations () {
		for (int i = 0; i < breastAnnotations.Length; i++) {
			breastAnnotations[i].SetActive(true);
		}
	}
	void ActivateGUCancerAnnotations () {
		for (int i = 0; i < GUCancerAnnotations.Length; i++) {
			GUCancerAnnotations[i].SetActive(true);
		}
	}
	void ActivateHIVAnnotations () {
		for (int i = 0; i < HIVAnnotations.Length; i++) {
			HIVAnnotations[i].SetActive(true);
		}
	}

	/// <summary>
	/// Gets the disease and formats treatment info and costs.
	/// </summary>
	/// <returns>The and format treatment info.</returns>
	/// <param name="disease">Disease.</param>
	public string GetAndFormatTreatmentInfo (Disease disease)
	{	
		// Each treatment is followed by two newlines, so the result ends with a blank line.
		string treatmentAndCost = string.Empty;
		
		for (int j=0; j<disease.treatments.Count; j++)
		{
			
			treatmentAndCost = treatmentAndCost + disease.treatments[j] + "\n\n";
		}
		
		return treatmentAndCost;
	}

	/// <summary>
	/// Implements the patient chat into the diagnosis guide.
	/// </summary>
	public void setChatTableActive () {
		// The chat table needs the small text box to fit beside it.
		ExtendTextDisplay (false);
		patientChatTable.SetActive (true);
	}

	public void RemoveChatTable () {
		ExtendTextDisplay (true);
		patientChatTable.SetActive (false);
	}

}
