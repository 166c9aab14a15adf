using UnityEngine;

public class GoToEmails : MonoBehaviour {
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Returns to the mail scene with no sound or loading delay.
    /// </summary>
    public void OnMouseDown()
    {
        	Application.LoadLevel("MailScene");
    }
}
