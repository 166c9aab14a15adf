/*
 * At load, copies the entries of falseColoursBeforeShuffle into falseColourAfterShuffle in random
 * order by drawing indices 0, 1 and 2 without repeats.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RandomFSCOrder : MonoBehaviour 
{
	public FalseColourImageScanning[] falseColoursBeforeShuffle;
	public FalseColourImageScanning[] falseColourAfterShuffle;

	void Awake () 
	{
		List<int> remainingIndices = new List<int>();
		remainingIndices.Add(0);
		remainingIndices.Add(1);
		remainingIndices.Add(2);
		
		for(int i = 0; i < falseColoursBeforeShuffle.Length; i++)
		{
			int chosenIndex = remainingIndices[UnityEngine.Random.Range(0, remainingIndices.Count)];
			falseColourAfterShuffle[i] = falseColoursBeforeShuffle[chosenIndex];
			// Removing the drawn index stops it from repeating. For example, drawing 2, then 0,
			// then 1 gives before[2], before[0], before[1].
			remainingIndices.Remove(chosenIndex);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
