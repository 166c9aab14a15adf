/*
 * Starts the attached Animator and plays its animation on Start to scroll the ending text.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewEndingTextScroll : MonoBehaviour {
	Text endingText;
	
	void Awake () {
		endingText = GetComponent<Text> ();
	}

	void Start () {
		ScrollText ();
	}

	void ScrollText () {
		GetComponent<Animator> ().enabled = true;
		GetComponent<Animator> ().animation.Play ();
	}
}
