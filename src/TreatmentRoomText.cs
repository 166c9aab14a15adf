/*
 * Writes message into this object's text. By default the text is handed to AutoType and typed out;
 * otherwise it is set straight on the TextMesh. Line breaks are inserted by InsertLineBreak unless
 * ignoreLineBreak is set. DisplayConsolePages calls Intro when patient history is available.
 */
using UnityEngine;
using TextFiles;

public class TreatmentRoomText : MonoBehaviour {

    public string message;
    public bool ignoreLineBreak;
    public bool autoType = true;
   

	// Use this for initialization
	public void Intro (){
        if (autoType)
        {
            GetComponent<AutoType>().message = string.Empty;
            if (!ignoreLineBreak)
            {
                GetComponent<AutoType>().message = GetComponent<InsertLineBreak>().InsertLineBreaks(message);
            }
            else
            {
                GetComponent<AutoType>().message = message;
            }
            GetComponent<AutoType>().StartTyping();
        }
        else
        {
            GetComponent<TextMesh>().text = string.Empty;
            GetComponent<TextMesh>().text = ignoreLineBreak ? message : GetComponent<InsertLineBreak>().InsertLineBreaks(message);
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
}
