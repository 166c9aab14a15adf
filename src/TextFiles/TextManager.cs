using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace TextFiles {
	public class TextManager {
		/// <summary>
		/// Same parsing as TextController. For example, "intro$, a$b  " gives [" a", "b"].
		/// </summary>
		public static List<string> ExtractTextFromFile(TextAsset text) {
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
		/// For example, "x$h,a,b" gives [["a", "b"]]. Entries without a comma give an empty list.
		/// </summary>
		public static List<List<string>> ExtractTextFromFileAndRemoveCommas(TextAsset text) {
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
}
