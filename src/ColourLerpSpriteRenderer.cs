/*
 * Alternates this object's SpriteRenderer colour between "to" and "from", switching about once per
 * frame because the wait is zero seconds. Start begins the cycle when newDiagGuide is set.
 */
using UnityEngine;
using System.Collections;

public class ColourLerpSpriteRenderer : MonoBehaviour 
{
	public Color from;
	public Color to;
	
	public float delay;
	
	private SpriteRenderer renderer;
	
	public bool changeColour;
	
	public bool newDiagGuide;
	
	void Start()
	{
		if(newDiagGuide)
		{
			StartLerp();
		}
	}
	
	public void StartLerp()
	{
		renderer = GetComponentInChildren<SpriteRenderer>();
		
		ChangeColourTo(to);
	}
	
	void Update()
	{
		if(changeColour)
		{
			StartCoroutine(DelayBetweenColourSwitch());
			changeColour = false;
		}
	}
	
	void ChangeColourTo(Color newColour)
	{
		GetComponent<SpriteRenderer>().color = newColour;
		changeColour = true;
	}
	
	IEnumerator DelayBetweenColourSwitch()
	{
		yield return new WaitForSeconds(0);
		// If the colour has been set elsewhere to neither value, no switch happens and the chain
		// ends.
		if(GetComponent<SpriteRenderer>().color == to)
		{
			ChangeColourTo(from);
		}
		else if(GetComponent<SpriteRenderer>().color == from)
		{
			ChangeColourTo(to);
		}
	}
}
