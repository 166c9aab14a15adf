/*
 * Plays the pass or fail clip once, as soon as this object's text mesh shows any character and its
 * AutoType message is exactly the pass or fail status.
 */
using UnityEngine;

public class SummaryWinLoseSound : MonoBehaviour
{

    public AudioClip pass;
    public AudioClip fail;
    /// <summary>
    /// Set after the first clip plays, so neither clip repeats on later frames.
    /// </summary>
    bool played;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        string current = GetComponent<TextMesh>().text;
        string message = GetComponent<AutoType>().message;

        if (current.Length > 0 && message == "Status: Pass" && !played)
        {
            audio.PlayOneShot(pass);
            played = true;
        }
        if (current.Length > 0 && message == "Status: Fail" && !played)
        {
            audio.PlayOneShot(fail);
            played = true;
        }
        
    }

}
