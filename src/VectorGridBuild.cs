/*
 * Collapses the grid to one cell on Awake; startGrid then grows it one column per delay,
 * rebuilding it and playing the sound each step, and once the width is reached adds rows the same
 * way.
 */
using UnityEngine;
using System.Collections;

/**Used to build the background grid*/
public class VectorGridBuild : MonoBehaviour {
	private VectorGrid vectorGrid;
	private bool swith;
	public AudioClip sound;
	public int gridHeight = 38;
	public int gridWidth = 55;
	public float delay = 0.5f;

	void Awake () {
		vectorGrid = GetComponent <VectorGrid> ();
		vectorGrid.m_GridHeight = 1;
		vectorGrid.m_GridWidth = 1;
	}

	public void startGrid(){
		StartCoroutine (buildGridWidth ());
	}
	
	void Update () {
	}

	IEnumerator buildGridWidth(){
		// With the defaults that is 54 width steps (27 s) then 37 height steps (18.5 s).
		while (vectorGrid.m_GridWidth < gridWidth) {
			vectorGrid.m_GridWidth++;
			vectorGrid.InitGrid ();
			if(sound){
				audio.PlayOneShot(sound); //plays the 'ping' sound
			}
			yield return new WaitForSeconds(delay); //waits
		}
		StartCoroutine (buildGridHeight ());
	}

	IEnumerator buildGridHeight(){
		while (vectorGrid.m_GridHeight < gridHeight) {
			vectorGrid.m_GridHeight++;
			vectorGrid.InitGrid ();
			if(sound){
				audio.PlayOneShot(sound);
			}
			yield return new WaitForSeconds(delay);
		}
	}
}
