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
			string[] temp = text.text.Split(splitChar);
			
			//For every string that has been read.
			for (int i = 1, len = temp.Where(s => s != null).Count(); i < len; i++)
			{
				temp[i] = temp[i].TrimEnd();
				var trimStart = temp[i].IndexOf(',') == 0 ? 1 : 0;
				
				
				holder.Add(temp[i].Remove(0,trimStart));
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
			
			string[] temp = text.text.Split(splitChar);
			
			//For every string that has been read.
			for (int i = 1, len = temp.Where(s => s != null).Count(); i < len; i++)
			{			
				
				temp[i] = temp[i].TrimEnd();
				var temp2 = temp[i].Split(removeElem);
				var temp3 = new List<string>();
				
				for(var j = 1; j < temp2.Length; j++)
				{	
					temp3.Add(temp2[j]);
					
				}
				toReturn.Add(temp3);
			}
			return toReturn;
		}
	}
}
