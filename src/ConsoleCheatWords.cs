/*
 * Applies a console cheat word: when the entered word equals cheatWords[0][0], the timer gains
 * increment seconds, up to a limit parsed from cheatWords[0][1].
 */
using UnityEngine;
using CoreValues;
using System.Collections.Generic;

public class ConsoleCheatWords : MonoBehaviour {

    public List<List<string>> cheatWords; //list of instructions for behaviour of each cheat word
    int cheatWord0Counter;
    public Timer timer;
    public float increment;

    public void ImplementCheatWord(string word)
    {
            // The limit is parsed on every call, so a non-numeric cheatWords[0][1] makes int.Parse
            // throw once the word matches.
            if (word == cheatWords[0][0] && cheatWord0Counter < int.Parse(cheatWords[0][1]))
        {
            timer.AddSeconds(increment);
            cheatWord0Counter++;
        }
    }
}
