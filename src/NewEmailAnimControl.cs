/*
 * Keeps the email animation off with a white image until StartAnimation runs, and stops it and
 * restores white on click.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewEmailAnimControl : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		GetComponent<Animator>().enabled = false;
		GetComponent<Image>().color = Color.white;
	}

	public void StartAnimation()
	{
		GetComponent<Animator>().enabled = true;
	}

	public void OnClick()
	{
		GetComponent<Animator>().enabled = false;
		GetComponent<Image>().color = Color.white;
	}
}
