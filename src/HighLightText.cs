/*
 * Marks a clicked text line. The highlighter moves to this text's local y minus half its renderer
 * height, every listed text takes the from colour, and this one takes the to colour.
 * SetInitialView applies the same state without a click.
 */
using UnityEngine;

public class HighLightText : MonoBehaviour {

    public GameObject highlighter;
    public TextMesh[] textToHighLight;
    public Color from;
    public Color to;

    void OnMouseDown()
    {
        highlighter.transform.localPosition = new Vector3(highlighter.transform.localPosition.x, transform.localPosition.y - GetComponent<MeshRenderer>().bounds.extents.y, highlighter.transform.localPosition.z);

        foreach (TextMesh item in textToHighLight)
        {
            item.color = from;
        }
        // Set after the loop, so it wins when this text is also in the array.
        GetComponent<TextMesh>().color = to;
    }

    public void SetInitialView()
    {
            highlighter.transform.localPosition = new Vector3(highlighter.transform.localPosition.x, transform.localPosition.y - GetComponent<MeshRenderer>().bounds.extents.y, highlighter.transform.localPosition.z);

            foreach (TextMesh item in textToHighLight)
            {
                item.color = from;
            }
            GetComponent<TextMesh>().color = to;
    }

}
