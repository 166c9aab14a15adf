/*
 * Shows one guide instruction when its object is clicked. OnMouseDown first resets every
 * controller in instructions, hides all diagrams, sizes and places one text box, scales up the
 * toScale objects and shows this diagram. After delay seconds, two coroutines run: one types the
 * command with a leading ">" through autoType, and the other fills in the instruction text,
 * activates any extra objects, and fades and scales in the text.
 */
using UnityEngine;
using System.Collections;

public class DiagGuideInstructionController : MonoBehaviour {

    public GameObject text;
    public string command;
    public string instructionText;
    public AutoType autoType;
    public GameObject[] toScale;
    public GameObject diagram;
    public float delay;
    public GameObject[] instructions;

    public GameObject otherObjectsToActivate;

	public DiagGuideInstructionDiagramManager allDiagrams;

	public int textBoxArrayIndex;
	public float textBoxYScale;
	public float textBoxYPos;

    public void OnMouseDown()
    {
        foreach(GameObject instruction in instructions)
        {
            // Reset is private but can be called here because C# lets an instance call private
            // members of another instance of the same class; this clears whatever an earlier
            // instruction left on screen.
            instruction.GetComponent<DiagGuideInstructionController>().Reset();
        }

        allDiagrams.HideAllDiagrams ();
		//Manual adjustment of the textbox - the easiest way to implement specific sizes requested for each instruction.
		Transform currentPos = toScale [textBoxArrayIndex].transform;
		toScale [textBoxArrayIndex].transform.localPosition = new Vector3 (currentPos.localPosition.x, textBoxYPos, currentPos.localPosition.z);
		// Only the box at textBoxArrayIndex is adjusted, and its target height is set before
		// scaleUP is called below, so the new height is used.
		toScale[textBoxArrayIndex].GetComponent<ScaleObjectUP>().endValue.y = textBoxYScale;

        foreach (GameObject obj in toScale)
        {
            obj.SetActive(true);
            obj.GetComponent<ScaleObjectUP>().scaleUP('x');
        }
        diagram.SetActive(true);
        if(diagram.GetComponent<ColourLerpSpriteRenderer>())
        {
            diagram.GetComponent<ColourLerpSpriteRenderer>().StartLerp();
        }
        StartCoroutine(Delay());
        StartCoroutine(Delay2());
    }

    IEnumerator Delay2()
    {
        yield return new WaitForSeconds(delay);
        autoType.message = ">" + command;
        autoType.StartTyping();
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(delay);
        // When an InsertLineBreak component is present, the text goes through it before it is
        // displayed; otherwise it is shown as written.
        if(GetComponent<InsertLineBreak>())
        {
            text.GetComponent<TextMesh>().text = GetComponent<InsertLineBreak>().InsertLineBreaks(instructionText);
        }
        else
            text.GetComponent<TextMesh>().text = instructionText;
        if(otherObjectsToActivate)
            otherObjectsToActivate.SetActive(true);
        text.GetComponent<TextFadeOut>().fadeIn = true;
        text.GetComponent<ScaleObjectUP>().scaleUP('x');
    }


    private void Reset()
    {
        // Stops any typing still running from an earlier click, and its delayed text and command.
        autoType.endEarly = true;
        StopAllCoroutines();

        if(diagram.GetComponentInChildren<TurnConsoleTextYellow>())
        {
            diagram.GetComponentInChildren<TurnConsoleTextYellow>().completeReset();
        }

        GetComponent<HighLightText>().highlighter.GetComponent<ColourLerpMaterial>().ResetMaterial();
        if (otherObjectsToActivate)
            otherObjectsToActivate.SetActive(false);
        foreach (GameObject obj in toScale)
        {
            if(obj.GetComponent<TextMesh>())
            {              
                obj.GetComponent<TextMesh>().text = string.Empty;
            }
            else
            {
                obj.GetComponent<ScaleObjectUP>().scaling = false;
                // Objects without a TextMesh are collapsed to zero width and height, and their
                // scaling is stopped, so the next scaleUP starts from nothing.
                obj.transform.localScale = new Vector3(0f, 0f, 1f);
            }
        }
        diagram.SetActive(false);
        text.GetComponent<TextMesh>().color = text.GetComponent<TextFadeOut>().colorStart;
        text.transform.localScale = new Vector3(0f, text.transform.localScale.y, 1f);
    }


}
