/*
 * Plays the select sound, then loads DiagnoseScene when clicked.
 */
using UnityEngine;

public class NewGoToDiagGuide : MonoBehaviour 
{
    public AudioClip select;

	public void OnMouseDown()
	{
        audio.PlayOneShot(select);
        Application.LoadLevel("DiagnoseScene");
    }
}
