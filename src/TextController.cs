using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class TextController : MonoBehaviour { //read text files into string lists

	public List<TextAsset> specialConsolePages = new List<TextAsset> ();
	public List<List<string>> SPECIALCONSOLEPAGES = new List<List<string>> ();

	void Awake () {
		// Kept across scene loads so the parsed pages stay available.
		DontDestroyOnLoad (this);
	
		// One string list per asset, in the same order as specialConsolePages.
		for (int i = 0; i < specialConsolePages.Count; i++) {
			SPECIALCONSOLEPAGES.Add (ExtractTextFromFile (specialConsolePages [i]));
		}
	}
	
	/// <summary>
	/// Text before the first '$' is dropped. For example, "intro$, a$b  " gives [" a", "b"]: one
	/// leading comma is removed but the space after it is kept.
	/// </summary>
	private List<string> ExtractTextFromFile(TextAsset text) {
		List<string> holder = new List<string>();
		var splitChar = '$';
		//Strings are seperated by a character e.g. "$, (foo),(bar) is a string"
		string[] entries = text.text.Split(splitChar);
		
		//For every string that has been read.
		for (int i = 1, len = entries.Where(s => s != null).Count(); i < len; i++)
		{
			entries[i] = entries[i].TrimEnd();
			var trimStart = entries[i].IndexOf(',') == 0 ? 1 : 0;

			
			holder.Add(entries[i].Remove(0,trimStart));
		}
		
		return holder;
	}
	
	/// <summary>
	/// The header and first comma field are dropped. For example, "x$h,a,b" gives [["a", "b"]].
	/// </summary>
	private List<List<string>> ExtractTextFromFileAndRemoveCommas(TextAsset text) {
		//Splits every entry on commas and skips the first element
		var toReturn = new List<List<string>>();
		var splitChar = '$';
		var removeElem = ',';
		
		string[] entries = text.text.Split(splitChar);
		
		//For every string that has been read.
		for (int i = 1, len = entries.Where(s => s != null).Count(); i < len; i++)
		{			
			
			entries[i] = entries[i].TrimEnd();
			var fields = entries[i].Split(removeElem);
			var keptFields = new List<string>();
			
			for(var j = 1; j < fields.Length; j++)
			{	
				keptFields.Add(fields[j]);
				
			}
			toReturn.Add(keptFields);
		}
		return toReturn;
	}
}
