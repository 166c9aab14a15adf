/*
 * Splits a text asset into pieces at a marker character and records how many pieces there are.
 */
using System.Linq;
using UnityEngine;

public class ExtractText : MonoBehaviour {

    public TextAsset textAsset;
    public string[] extractedText = new string[100];
    private char marker;
    public int result;
    private int level;

	void Start () {
	    
	}
	
	void Update () {
	
	}


    public string[] ExtractTextFromFile(TextAsset text)
    {
        marker = (char) 1;

        extractedText = text.text.Split(marker);
        // Split yields no null entries, so result equals the array length.
        result = extractedText.Count(s => s != null);
        return extractedText;
    }
}
