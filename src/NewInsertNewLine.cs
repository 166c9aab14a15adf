/*
 * Turns each literal backslash-n pair in a string into the platform newline sequence.
 */
using UnityEngine;
using System;

public class NewInsertNewLine : MonoBehaviour {

	public String InsertNewLine (String text){
		string builtString = text;
		if (text.Contains ("\\n")) {
			builtString = text.Replace("\\n", System.Environment.NewLine);
		}
		return builtString;
	}
}
