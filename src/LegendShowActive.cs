/*
 * Swaps between two groups of scene objects, the graph set and the scan tutorial set.
 */
using UnityEngine;

public class LegendShowActive : MonoBehaviour {

	public GameObject[] graphSet;
	public GameObject[] scanTutorialSet;

	//this script has basic functionality for showing and hiding game components.

	public void ShowActive(int i)
	{
		// A value of 1 shows the tutorial set and hides the graphs, 2 does the reverse, and any
		// other value changes nothing.
		if (i == 1)
		{
			foreach (GameObject graphGO in graphSet)
			{
				graphGO.SetActive(false);
			}
			
			foreach (GameObject scanTutorialGO in scanTutorialSet)
			{
				scanTutorialGO.SetActive(true);
			}
		}
		
		else if (i == 2)
		{
			foreach (GameObject graphGO in graphSet)
			{
				graphGO.SetActive(true);
			}
			
			foreach (GameObject scanTutorialGO in scanTutorialSet)
			{
				scanTutorialGO.SetActive(false);
			}
		}
	}
}
