/*
 * Picks one ending from the player's side flags and shows its picture at once, then after
 * textDelay shows and scrolls its text, and after a further blackOutDelay plays the fade. Text
 * lines come from a text asset with enclosing quotes stripped, and one index picks both the text
 * line and the sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TextFiles;

public class NewEndingController : MonoBehaviour {
	/// <summary>
	/// Indexed by the same ending index fields as the endings list, so both must stay aligned.
	/// </summary>
	public Sprite [] endingPics;

	public TextAsset endingText;
	public Text endingTextUI;
	public int teoEndingIndex;
	public int firedEndingIndex;
	public int rachelEndingIndex;
	public int kingEndingIndex;
	public float blackOutDelay;
	public float textDelay;
	public EndingText endingTextMovement;
	Animator animator;
	List<string> endings = new List<string>();
	PlayerStats playerStats;

	void Awake () {
		animator = GetComponent<Animator> ();
		// Kept disabled until FadeToBlack, so the fade does not play at load.
		animator.enabled = false;
		playerStats = GameObject.Find ("Player Stats").GetComponent<PlayerStats> ();
	}

	void Start () {
		CalculateEnding(ExtractEndingText());
	}

	void Update () {
	}

	List<string> ExtractEndingText () {
		endings = RemoveSpeechMarks (TextManager.ExtractTextFromFile (endingText));
		return endings;
	}

	/// <summary>
	/// Function calcuates which ending to show given the players choices
	/// SHOW REMAINING STORY
	/// OR
	/// FIRED STORY
	/// ALWAYS
	/// DISPLAY ENDING PICTURE AND ENDING TEXT
	/// </summary>
	void CalculateEnding (List<string> endings)
	{
		string ending;

		// Flags are checked in order, so Teo wins if several are set; none set gives the fired
		// ending.
		if (playerStats.sideWithTeo) {
			ending = endings [teoEndingIndex];
			DisplayEndingPic (teoEndingIndex);
			// Only this branch saves an unlocked ending.
			CoreValues.SaveManager.SaveUnlockedEndings (CoreValues.ValueManager.GET_TEO);
		} else if (playerStats.sideWithKing) {
			ending = endings [kingEndingIndex];
			DisplayEndingPic (kingEndingIndex);
		} else if (playerStats.sideWithHacker) {
			ending = endings [rachelEndingIndex];
			DisplayEndingPic (rachelEndingIndex);
		} else {
			ending = endings [firedEndingIndex];
			DisplayEndingPic (firedEndingIndex);
		}
		StartCoroutine(DisplayEndingText(ending));
	}

	IEnumerator FadeToBlack () {
		yield return new WaitForSeconds (blackOutDelay);
		animator.enabled = true;
		animator.animation.Play ();
	}

	IEnumerator DisplayEndingText (string ending) {
		yield return new WaitForSeconds (textDelay);
		endingTextUI.text = ending;
		endingTextMovement.ScrollText();
		// The fade starts only after the text appears, so it waits textDelay plus blackOutDelay in
		// all.
		StartCoroutine(FadeToBlack());
	}
	
	void DisplayEndingPic (int index) {
		GetComponent<SpriteRenderer>().sprite = endingPics [index];
	}


	List<string> RemoveSpeechMarks (List<string> list) {
		for (int i = 0; i < list.Count; i++) {
			// A line in quotes loses them, e.g. "Hello" becomes Hello.
			if(list[i].Length > 1 && list[i].StartsWith("\"") && list[i].EndsWith("\"")) {
				string temp = list[i].Remove(0,1);
				temp = temp.Remove(temp.Length - 1);
				list[i] = temp;
			}
		}
		return list;
	}
}
