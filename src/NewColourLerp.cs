/*
 * Makes a UI Text flash between two colours. ChangeColourTo sets a colour and a flag; Update sees
 * the flag and starts a coroutine that waits delay seconds and switches to the other colour, which
 * sets the flag again. The loop runs until stop is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class NewColourLerp : MonoBehaviour
{
    public Color from, to;
    public float delay;
    public bool changeColourBack;
    string colourIsAt;
    public bool stop;
    public bool nextBox;
    public bool flash;



    // Use this for initialization
    void Start()
    {
        int level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;
        stop = false;
        changeColourBack = false;
        // Flashing starts by itself on level 0 unless nextBox is set, and whenever flash is set.
        if (level == 0 && !nextBox)
        {
            ChangeColourTo(to, "to");
        }
        if (flash)
        {
            ChangeColourTo(to, "to");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (changeColourBack && !stop)
        {
            StartCoroutine(DelayBetweenColourSwitch());
            // Clearing the flag right after starting the coroutine keeps Update from starting a
            // second wait on the next frame.
            changeColourBack = false;
        }
    }

    public void ChangeColourTo(Color newColour, string state)
    {
        GetComponent<Text>().color = newColour;
        colourIsAt = state;
        changeColourBack = true;
    }

    IEnumerator DelayBetweenColourSwitch()
    {
        yield return new WaitForSeconds(delay);

        if (colourIsAt == "to")
        {
            ChangeColourTo(from, "from");
        }
        else if (colourIsAt == "from")
        {
            ChangeColourTo(to, "to");
        }
    }

    /// <summary>
    /// Resets to white, drops the waiting switch and reruns Start, which clears stop, so flashing
    /// can resume.
    /// </summary>
    public void OnMouseExit()
    {
        GetComponent<Text>().color = Color.white;
        StopAllCoroutines();
        Start();
    }

    /// <summary>
    /// While stop is set, a later ChangeColourTo still sets the colour but Update never starts the
    /// switch, so the colour holds. NewAssignEmailsToSlots relies on this to keep the next button
    /// highlighted.
    /// </summary>
    public void StopLerp()
    {
        stop = true;
        StopAllCoroutines();
        GetComponent<Text>().color = Color.white;
    }

}
