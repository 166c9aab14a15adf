/*
 * On click, plays the select sound when an audio source exists, clears priority emails, shows the
 * loading screen and loads the treatment room after a three-second wait.
 */
using UnityEngine;
using System.Collections;

public class GoToTreatmentRoom : MonoBehaviour 
{
    public AudioClip select;
    public LoadingScreen loadingScreen;
    // Use this for initialization
    void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    
    void OnMouseDown()
    {
        if (audio)
        {
            audio.PlayOneShot(select);
        }

		GameObject.Find("Player Stats").GetComponent<PlayerStats>().RemovePriorityEmails();

        loadingScreen.show();
        StartCoroutine(loadLevel());
    }

    IEnumerator loadLevel()
    {
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("treatmentRoomNew");
    }
}
