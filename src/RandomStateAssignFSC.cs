using UnityEngine;
using System.Collections.Generic;

/**Gives each scanning square one of the states 1 or 2, drawn at random from a shuffled set of three */
public class RandomStateAssignFSC : MonoBehaviour {
	private int numberToReturn;
	public FalseColourImageScanning[] FSCsquares;
	private List<int> states = new List<int> ();

	public void Start () {
		// The int overload excludes the upper bound, so pick is 1 or 2. Each of the two state sets
		// is equally likely.
		int pick = Random.Range (1, 3);
		if (pick == 1) {
			states.Add (1);
			states.Add (1);
			states.Add (2);
		} else {
			states.Add (1);
			states.Add (2);
			states.Add (2);
		}
		AssignNumbersToFSCSquares ();
	}

	private void AssignNumbersToFSCSquares () {
		foreach (FalseColourImageScanning square in FSCsquares) {
			// Draws without replacement, so at most three squares can be served. A fourth would
			// index an empty list.
			int state = states[Random.Range (0, states.Count)];
			square.randomNumberForHIVTreatment = state;
			// Remove takes out only the first matching value, so a duplicate state stays
			// available.
			states.Remove (state);
		}
	}
}
