/*
 * Loops a tutorial hint. Once the AutoType has finished typing ">lifestyle advice", the text turns
 * to turnTo. After delay seconds ">remove" is typed, and after delay2 more the colour is restored
 * and ">lifestyle advice" is typed again, which restarts the cycle.
 */
using UnityEngine;
using System.Collections;

public class TurnConsoleTextYellow : MonoBehaviour {

    public AutoType autoType;
    private Color startColor;
    public Color turnTo;
    public float delay;
    public float delay2; 
    bool switchYellow;

	// Use this for initialization
	void Start () {
        startColor = GetComponent<TextMesh>().color;
	}
	
	// Update is called once per frame
	void Update () {
        if (autoType.finishedMessage && !switchYellow && autoType.message == ">lifestyle advice")
        {
            TurnYellow();
            // switchYellow stays true for the whole cycle, so Update starts no overlapping
            // coroutines. completeReset clears it and the colour but does not stop coroutines
            // already running.
            switchYellow = true;
        }
	}

    public void TurnYellow()
    {
        GetComponent<TextMesh>().color = turnTo;
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {

       yield return new WaitForSeconds(delay);
        autoType.message = ">remove";
        autoType.StartTyping();
        StartCoroutine(Delay2());
    }

    IEnumerator Delay2()
    {
        yield return new WaitForSeconds(delay2);
        GetComponent<TextMesh>().color = startColor;
        switchYellow = false;
        autoType.message = ">lifestyle advice";
        autoType.StartTyping();
    }

    public void completeReset()
    {
        GetComponent<TextMesh>().color = startColor;
        switchYellow = false;
    }
}
