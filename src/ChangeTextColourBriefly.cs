/*
 * Switches a TextMesh to the "to" colour while the pointer is over it and back to "from" on exit.
 * A click shows "to" for delay seconds, then "from".
 */
using UnityEngine;
using System.Collections;

public class ChangeTextColourBriefly : MonoBehaviour 
{
	public Color from;
	public Color to;
	
	public float delay;
	
	public TextMesh text;
	
	void Start () 
	{
		if(!text)
		{
			text = GetComponent<TextMesh>();
		}
	}
	
	void OnMouseDown()
	{
		StartCoroutine(ChangeColourBriefly());
	}
	
	void OnMouseOver()
	{
		text.color = to;
	}
	
	void OnMouseExit()
	{
		text.color = from;
	}
	
	IEnumerator ChangeColourBriefly()
	{
		text.color = to;
		yield return new WaitForSeconds(delay);
		text.color = from;
	}
}
