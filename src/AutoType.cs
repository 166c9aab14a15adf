/*
 * Types message into this TextMesh one character at a time, optionally playing a sound per letter,
 * and sets finishedMessage once every character is shown.
 */
using UnityEngine;
using System.Collections;

public class AutoType : MonoBehaviour
{
	public AudioClip sound;
	public bool finishedMessage;
 	public bool endEarly;
	
	public string message;
	public float letterPause = 0.2f;
	
	IEnumerator TypeText () 
	{
        foreach (char letter in message.ToCharArray()) {
			if (endEarly)
			{
				// Stopping through endEarly leaves finishedMessage false.
				yield break;			
			}
			GetComponent<TextMesh>().text += letter;
			if (sound)
			{
				audio.PlayOneShot(sound);
			}
            // Each letter waits one frame and then letterPause seconds.
            yield return 0;
            yield return new WaitForSeconds (letterPause);
        }
		finishedMessage = true;
    }
 
    public void StartTyping()
	{
		endEarly = false;
		// A message still being typed is stopped; the text is cleared, because TypeText only appends.
		StopAllCoroutines();
		GetComponent<TextMesh>().text = string.Empty;
		finishedMessage = false;
        StartCoroutine(TypeText());
    }

}
