/*
 * Makes a TextMesh flash between two colours. ChangeColourTo sets the colour and raises
 * changeColourBack, Update turns that flag into one delayed switch, and the switch calls
 * ChangeColourTo again, so the chain runs until stop is set.
 */
using UnityEngine;
using System.Collections;
using CoreValues;

public class ColourLerp : MonoBehaviour
{
	public Color from;
	public Color to;
	
	public float delay;
	
	public bool changeColourBack;
	
	private string colourIsAt;
	
	public bool stop;
	
	public bool nextBox;
	
	public bool flash;
	
	// Use this for initialization
	void Start () 
	{
		int level = UnityEngine.GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;
		stop = false;
		changeColourBack = false;
		
		// The chain starts on level 0 (unless nextBox is set) or when flash is set. If both hold,
		// the second call only raises the same flag again, so just one chain runs.
		if(level == 0 && !nextBox)
		{
			ChangeColourTo(to, "to");
		}
		
		if(flash)
		{
			ChangeColourTo(to, "to");
		}
	}
	
	void Update()
	{
		if(changeColourBack && !stop)
		{
			StartCoroutine(DelayBetweenColourSwitch());
			changeColourBack = false;
		}
	}
	
	public void ChangeColourTo(Color newColour, string state)
	{
		GetComponent<TextMesh>().color = newColour;
		colourIsAt = state;
		changeColourBack = true;
	}
	
	IEnumerator DelayBetweenColourSwitch()
	{
		yield return new WaitForSeconds(delay);
		if(colourIsAt == "to")
		{
			ChangeColourTo(from, "from");
		}
		else if(colourIsAt == "from")
		{
			ChangeColourTo(to, "to");
		}
	}
	
	public void OnMouseExit()
	{
		GetComponent<TextMesh>().color = Color.white;
		// The waiting switch is dropped; calling Start() again clears stop, so one flashing chain
		// resumes once the pointer leaves.
		StopAllCoroutines();
		Start();
	}
	
	public void StopLerp()
	{
		stop = true;
		StopAllCoroutines();
		GetComponent<TextMesh>().color = Color.white;
	}
}
