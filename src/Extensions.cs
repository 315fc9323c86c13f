/*
 * Converts underscore-separated names to inter-capitalized form, with the first character forced
 * to upper or lower case.
 */
using System;
using System.Text.RegularExpressions;

namespace FitGen {
	static class Extensions {
		public static string ToUpperInterCaps(this string source) {
			return ToInterCaps(source, true);
		}
		public static string ToLowerInterCaps(this string source) {
			return ToInterCaps(source, false);
		}
		/// <summary>
		/// Each word after the first gets an upper-case first letter; an underscore is kept between
		/// consecutive all-digit words so numbers stay apart: "gps_1_2" with capitalization gives
		/// "Gps1_2".
		/// </summary>
		public static string ToInterCaps(this string source, bool capitalizeFirstCharacter) {
			string[] words = source.Split(new char[] {'_'});
			string interCaps = words[0];
			bool lastWasNumber = false;
			for(int i = 1; i < words.Length; i++) {
				char[] wordChars = words[i].ToCharArray();
				wordChars[0] = Char.ToUpper(wordChars[0]);
				if(Regex.IsMatch(words[i], @"^\d+$")) {
					if(lastWasNumber)
						interCaps += "_";
					lastWasNumber = true;
				} else
					lastWasNumber = false;
				interCaps += new string(wordChars);
			}
			char[] interCapsChars = interCaps.ToCharArray();
			interCapsChars[0] = capitalizeFirstCharacter ? Char.ToUpper(interCapsChars[0]) : Char.ToLower(interCapsChars[0]);
			interCaps = new string(interCapsChars);
			return interCaps;
		}
	}
}
