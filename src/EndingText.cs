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
            // speed is in units per second.
            rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition, endPosition, Time.deltaTime * speed);
        }
	}

    public void ScrollText()
    {
        endPosition = new Vector2(currentTextPos.x, endPos);
        scroll = true;
    }
}
