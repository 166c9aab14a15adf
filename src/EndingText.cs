using UnityEngine;

/// <summary>
/// Scrolls the ending text from its start position towards the y given by endPos, once ScrollText
/// has been called.
/// </summary>
public class EndingText : MonoBehaviour {

    private bool scroll;
    public float speed, endPos;

    private Vector2 currentTextPos;
    private Vector2 endPosition;
    private RectTransform rect;

	// Use this for initialization
	void Start () {
        rect = GetComponent<RectTransform>();
        currentTextPos = rect.anchoredPosition;
	}
	
	// Update is called once per frame
	void Update () {
        if (scroll)
        {
            // The step grows with Time.time since startup, not with frame time, so the text moves
            // faster the longer the game has run.
            rect.anchoredPosition = Vector2.MoveTowards(currentTextPos, endPosition, Time.time * speed);
        }
	}

    public void ScrollText()
    {
        endPosition = new Vector2(currentTextPos.x, endPos);
        scroll = true;
    }
}
