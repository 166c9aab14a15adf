using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name "NewHighlightDiagButton"
/// 
/// Class activates and de-activates highlighting colour of diagnosis guide buttons
/// </summary>
public class NewHighlightDiagButton : MonoBehaviour {
	public Sprite selectedImage;
	public Sprite buttonImage;
	public GameObject[] otherButtons;

	public bool isLocked;
	bool highlighted;
	public AudioClip selectSound;

	/// <summary>
	/// Function activates colour highlighting, and de-activates
	/// highlighting on all other diagnosis guide buttons.
	/// </summary>
	public void OnClick ()
	{
		// A locked button ignores clicks entirely.
		if (!isLocked) {
			for (int i = 0; i < otherButtons.Length; i++) {
				NewHighlightDiagButton script = otherButtons [i].GetComponent<NewHighlightDiagButton> ();
				// Locked buttons keep their sprite and disabled state, but every other button's
				// label is reset to white.
				if (!script.isLocked) {
					script.Reset ();
				}
				otherButtons [i].GetComponentInChildren<Text> ().color = Color.white;
			}
			GetComponent<Image>().sprite = selectedImage;
			// The selected button is disabled so it cannot be clicked again until another button
			// resets it.
			GetComponent<Button>().enabled = false;
			GetComponentInChildren<Text>().color = Color.yellow;
			highlighted = true;

			audio.PlayOneShot (selectSound);
		}
	}

	/// <summary>
	/// Resets all buttons to grey.
	/// </summary>
	public void Reset () {
		GetComponent<Image>().sprite = buttonImage;
		GetComponent<Button>().enabled = true;
		highlighted = false;
	}

	public void Lock () {
		isLocked = true;
		GetComponent<Button>().enabled = false;
	}

	public void Unlock () {
		isLocked = false;
		GetComponent<Button>().enabled = true;
	}

	public bool IsHighlighted () {
		return highlighted;
	}
}
