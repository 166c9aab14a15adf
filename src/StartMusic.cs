using UnityEngine;

/// <summary>
/// The intro's title music, kept across the load into the inbox.
/// </summary>
public class StartMusic : MonoBehaviour
{
    public void StartIntroMusic()
    {
        GetComponent<AudioSource>().Play();
    }
}
