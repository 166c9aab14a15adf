using UnityEngine;

public class GoToDiagnosisGuide : MonoBehaviour {

    public AudioClip select;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Plays the select sound and loads the guide scene in the same click.
    /// </summary>
    void OnMouseDown()
    {
        audio.PlayOneShot(select);
        Application.LoadLevel("Diagnosis Guide");
    }
}
