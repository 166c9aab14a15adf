/*
 * Sets every listed TextMesh to smallSize once a string longer than cutoff passes through
 * DecreaseFont, and keeps them small for later short strings. The string itself is returned
 * unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class DecreaseFontSize : MonoBehaviour
{
	public int cutoff;
	public int largeSize;
	public int smallSize;
	
	private bool reduceText;
	
	private AssignEmailsToSlots assignEmailsToSlots;
	
	public List<TextMesh> textMeshObjects = new List<TextMesh>();
	
	void Start()
	{
		reduceText = false;
	}
	
	void Update()
	{
	
	}
	
	public string DecreaseFont(string s)
	{
		if(s.Length > cutoff)
		{
			foreach(TextMesh textMesh in textMeshObjects)
			{
				textMesh.fontSize = smallSize;
			}
		
			reduceText = true;
		}
		else if(!reduceText)
		{
			foreach(TextMesh textMesh in textMeshObjects)
			{
				textMesh.fontSize = largeSize;
			}
		}
		
		return s;
	}
}
