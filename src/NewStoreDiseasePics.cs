using UnityEngine;

/// <summary>
/// Class name "NewStoreDiseasePics"
/// 
/// Class stores all disease diagrams and passes relevant bits of
/// diagram info on buttons presses.
/// </summary>
public class NewStoreDiseasePics : MonoBehaviour {
	public RuntimeAnimatorController backgroundPics;
	public RuntimeAnimatorController diagnosisPics;
	public RuntimeAnimatorController treatmentPics;
}
