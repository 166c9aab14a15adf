/*
 * Blinks a TextMesh by swapping between two copies of its starting colour that differ only in
 * alpha.
 */
using UnityEngine;

public class LerpAlpha : MonoBehaviour
{
    private Color notVisible;
    private Color visible;
    private Color currentColor;
    private bool fadeOut;
    private int counter;
    public int blinkSpeed = 10;
    private float startTime;
    private float alpha;
    public bool loop;
    public float speed;

	void Start ()
	{
        currentColor = gameObject.GetComponent<TextMesh>().color;
        // Mathf.Lerp clamps its fraction, so if speed is at least Time.time at Start, the visible
        // alpha is 1 and the hidden one is 0.
        visible = new Color(currentColor.r, currentColor.g, currentColor.b, Mathf.Lerp(0f, 1f, speed / Time.time));
        notVisible = new Color(visible.r, visible.g, visible.b, Mathf.Lerp(1f, 0f, speed / Time.time));
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // With blinkSpeed 10 the text is visible for ten frames, then hidden for one, and so on.
	    // The counter runs even when loop is off.
	    if (counter == blinkSpeed)
	    {
	        fadeOut = true;
	        counter = 0;
	    }
	    else
	    {
	        fadeOut = false;
	        counter++;
	    }

	    if (loop)
	    {
	        if (fadeOut)
	        {
                gameObject.GetComponent<TextMesh>().color = notVisible;
	        }
	        else
	        {
                gameObject.GetComponent<TextMesh>().color = visible;
	        }
	    }
	}

    private void fadeLerp(int start, int end)
    {
        startTime = Time.time;
       
        

    }
}
