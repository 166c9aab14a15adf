/*
 * After StartLerp records the current material, this swaps between that material and toColour
 * every delay seconds, each switch scheduling the next, until stop is set. The switch that sees
 * stop then restores the recorded material.
 */
using UnityEngine;
using System.Collections;

public class ColourLerpMaterial : MonoBehaviour {

	public Material startColour;
	
	public Material toColour;
	
	public float delay;
	
	public bool stop;
	
	public void StartLerp()
	{
		startColour = GetComponent<MeshRenderer>().material;
		
		StartCoroutine(Delay());
	}
	
	void Update()
	{
		
	}
	
	IEnumerator Delay()
	{
		yield return new WaitForSeconds(delay);
		if(GetComponent<MeshRenderer>().material == startColour)
		{
			GetComponent<MeshRenderer>().material = toColour;
		}
		else if(GetComponent<MeshRenderer>().material != startColour)
		{
			GetComponent<MeshRenderer>().material = startColour;
		}
			
		if(!stop)
		{
			StartCoroutine(Delay());
		}
		else
		{
			ResetMaterial();
		}
	}
	
	public void ResetMaterial()
	{
		GetComponent<MeshRenderer>().material = startColour;
	}
}
