/*
 * Turns the Animator on only when the Player Stats level is 0, so the text animates on that level
 * and stays still on all others.
 */
using UnityEngine;

public class NewDiagTextFlash : MonoBehaviour
{
    void Awake()
    {
        int level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;

        if (level == 0)
        {
            GetComponent<Animator>().enabled = true;
        }
        else
        {
            GetComponent<Animator>().enabled = false;
        }
    }
}
