/*
 * Hides every diagram in instructionDiagrams so that only the next chosen one is shown.
 */
using UnityEngine;

public class DiagGuideInstructionDiagramManager : MonoBehaviour {

	public GameObject[] instructionDiagrams;
	
	public void HideAllDiagrams()
	{
		foreach (GameObject obj in instructionDiagrams) 
		{
			obj.SetActive (false);
		}
	}
}
