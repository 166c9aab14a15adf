/*
 * Wraps text near a column width by turning spaces into newlines. InsertLineBreaks can strip
 * rich-text tags first and record where they were. It splits the text after each "@" so every
 * piece is wrapped on its own, joins the pieces, turns each "@" into a newline and then puts the
 * tags back. newLineCounter counts every newline inserted.
 */
using System.Collections.Generic;
using UnityEngine;

public class InsertLineBreak : MonoBehaviour {

    /// <summary>
    /// Target line width in characters. It must be positive whenever wrapping runs, since it is a
    /// divisor.
    /// </summary>
    public int cutOff;
    public int newLineCounter;
    public bool insertRichTextFormatting;
    public bool breakWord;
    private List<string> richTextFormat = new List<string>();
    private List<int> richTextIndexes = new List<int>();

    public string InsertLineBreaks(string s)
    {
    
        string oldstring = s;
        string newLineCharacter = "\n";
        newLineCounter = 0;


        List<string> loopAndString = new List<string>();

        if (insertRichTextFormatting)
        {
            richTextFormat.Clear();
            richTextIndexes.Clear();
            while (oldstring.Contains("<"))
            {
                // Each pass removes the first tag and records its index in the already-stripped
                // text, so the positions refer to tag-free text.
                oldstring = FindAndExtractRichTextFormatting(oldstring);
            }
        }


        if (oldstring.Contains("@"))
        {
            for (int i = 0; i < oldstring.Length; i++)
            {
                if (oldstring[i].ToString() == "@")
                {
                    // Splitting "ab@cd" gives "ab@" and "cd"; the @ stays at the end of its piece
                    // until the replacement loop below.
                    loopAndString.Add(oldstring.Substring(0, i + 1));
                    oldstring = oldstring.Remove(0, i + 1);
                    // The loop's i++ makes this 0, the start of what is left; each break is
                    // counted once, where the @ is replaced below.
                    i = -1;
                }
            }
            loopAndString.Add(oldstring); 
            oldstring = string.Empty;
            for (int i = 0; i < loopAndString.Count; i++)
            {
                loopAndString[i] = FindAndInsertLineBreaks(loopAndString[i]);
                oldstring += loopAndString[i];
            }  
        }
        else
        {
            oldstring = FindAndInsertLineBreaks(oldstring);
        }
        


        for (int i = 0; i < oldstring.Length; i++)
        {  
            if (oldstring[i].ToString() == "@")
            {
                oldstring = oldstring.Remove(i, 1);
                oldstring = oldstring.Insert(i, newLineCharacter);
                newLineCounter++;
            }
        }
        if (insertRichTextFormatting)
        {
            oldstring = ReInsertRichTextFormatting(oldstring); 
        }

        return oldstring;
    }

    private string FindAndInsertLineBreaks(string s)
    {
        string oldstring = s;
        string newLineCharacter = "\n";
      
        // Only strings longer than cutOff + 1 are wrapped. amountLoops is the number of width
        // steps, and one more step is added when the text still runs past the next cut point.
        if (s.Length - 1 > cutOff && s.Length != 0)
        {
            int amountLoops = (s.Length - 1) / cutOff;

            int cutOffPoint = cutOff;
            for (int i = 1; i <= amountLoops; i++)
            {
                char[] charArray = oldstring.ToCharArray();


                if (charArray[cutOffPoint].ToString() == " ")
                {
                    newLineCharacter = "\n";
                    newLineCounter++;
                    oldstring = oldstring.Remove(cutOffPoint, 1);
                    oldstring = oldstring.Insert(cutOffPoint, newLineCharacter);
                    cutOffPoint = cutOffPoint + cutOff;

                    if (i == amountLoops)
                    {
                        if (oldstring.Length > cutOffPoint)
                        {
                          amountLoops++;
                        }
                    }
                }
                else
                {
                    // When the cut point falls inside a word, this looks back up to 15 characters,
                    // never reaching index 0, for a space to break at. If none is found, nothing
                    // is inserted and the same point is tried on the next pass. With cutOff 10 on
                    // "hello world again now", index 10 is "d", so the space at 5 breaks and the
                    // next point is 16. From 16 the space at 11 is used, giving
                    // "hello\nworld\nagain now".
                    int minOfPointAndLength = oldstring.Length > 15 ? 15 : oldstring.Length;
                    for (int j = 1; j <= minOfPointAndLength; j++)
                    {
                        if (cutOffPoint - j == 0)
                        {
                            break;
                        }
                        if (charArray[cutOffPoint - j].ToString() == " ")
                        {
                            newLineCharacter = "\n";
                            newLineCounter++;
                            oldstring = oldstring.Remove(cutOffPoint - j, 1);
                            oldstring = oldstring.Insert(cutOffPoint - j, newLineCharacter);
                            cutOffPoint = cutOffPoint - j + 1 + cutOff;

                            if (i == amountLoops)
                            {
                                if (oldstring.Length > cutOffPoint)
                                {
                                    amountLoops++;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            if (breakWord)
            {
                oldstring = oldstring.Insert(cutOff, "-\n");
            }
           
            return oldstring;
        }
        return s;
    }

    private string FindAndExtractRichTextFormatting(string s)
    {
        int startIndex = s.IndexOf('<');
        richTextIndexes.Add(startIndex);
        // Expects a ">" after each "<"; the stored tag keeps both brackets.
        int endIndex = s.IndexOf('>', startIndex) + 1;
        string tag = s.Substring(startIndex, (endIndex - startIndex));
        richTextFormat.Add(tag);
        s = s.Remove(startIndex, endIndex - startIndex);
        return s;
    }

    private string ReInsertRichTextFormatting(string s)
    {
        int insertedLength = 0;
        for (int i = 0; i < richTextFormat.Count; i++)
        {
            // Each tag already put back lengthens the string, so later indexes shift by the total
            // length of those tags. "a<b>cd</b>" is stored as "<b>" at 1 and "</b>" at 3, and
            // "</b>" goes back at 3 + 3 = 6.
            insertedLength += i > 0 ? richTextFormat[i - 1].Length: 0;

            s = s.Insert(richTextIndexes[i] + insertedLength, richTextFormat[i]);
        }
        return s;
    }

}
