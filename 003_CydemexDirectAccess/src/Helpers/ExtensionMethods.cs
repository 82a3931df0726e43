/*
 * String and character helpers used across the application. They convert newlines and tabs to
 * placeholder tokens and back around SendKeys, replace text under a chosen comparison, detect RTF,
 * add and strip quotes, find substrings and classify characters. They also derive short forms from
 * phrases, deduplicate lists and sort strings by length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using DevExpress.XtraRichEdit;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.Utils.Win;
using Cydemex.DirectAccess.DataLayer;
using System.ServiceModel;
using LogLibrary;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class ExtensionMethods
    {   
        /// <summary>
        /// This method will replace the place holders for tab and enter that were created using ToTabAndNewLinePlaceholders
        /// Useful when we want to show a phrase with the place holders
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static string RemovePlaceHolders(this string original)
        {
            if (original.IsNullOrEmpty()) { return original; }

            // Reverses ToTabAndNewLinePlaceholders: the newline token becomes a real newline and
            // the tab signifier goes back to the tab placeholder.
            original = original.Replace(PLACEHOLDER_NEWLINE, Environment.NewLine);
            original = original.Replace(SIGNIFIER_FOR_TAB_IN_PAYLOAD, PLACEHOLDER_TAB);

            return original;
        }

        /// <summary>
        /// replace such that the newline and tabs are not interpreted by SendKeys
        /// </summary>
        /// <returns></returns>
        public static string ToTabAndNewLinePlaceholders(this string original)
        {
            // Unlike RemovePlaceHolders there is no empty check, so the input must not be null.
            original = original.Replace(Environment.NewLine, PLACEHOLDER_NEWLINE);
            original = original.Replace(PLACEHOLDER_TAB, SIGNIFIER_FOR_TAB_IN_PAYLOAD);

            return original;
        }

        public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
        {
            StringBuilder sb = new StringBuilder();

            int previousIndex = 0;
            // Copies the gaps between matches and appends newValue in place of each match. For
            // "aXbxc", "x", "-" with OrdinalIgnoreCase, matches at 1 and 3 give "a-b-c".
            int index = str.IndexOf(oldValue, comparison);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                // Scanning resumes after the match, so matches never overlap and inserted text is
                // never searched again.
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, comparison);
            }
            sb.Append(str.Substring(previousIndex));
            return sb.ToString();
        }
        
        public static bool IsTextInRtf(this string data)
        {
            if (data.IsNullOrEmpty()) { return false;}
            //check for the data format in RTF
            bool isText = data.StartsWith(ClipboardHelper.RTF_TAG_HEADER) || data.StartsWith(ClipboardHelper.RTF1_TAG_HEADER);

            return isText;
        }
        
        /// <summary>
        /// Add double quotes around the string
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string AddDoubleQuotes(this string text)
        {
            if (text.IsNullOrEmpty()) { return text; }
            string value = Convert.ToString('"') + text + Convert.ToString('"');
            return value;
        }
        
        /// <summary>
        /// Remove double quotes around the string
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RemoveDoubleQuotes(this string text)
        {
            if (text.IsNullOrEmpty()) { return text; }

            // Strips every leading and trailing quote, not just one pair: "\"\"a\"" becomes "a".
            return text.TrimEnd('"').TrimStart('"');
        }

        //from http://stackoverflow.com/questions/1624790/how-to-find-all-occurrences-of-substring-in-a-string-in-c-sharp-without-regex
        public static IEnumerable<int> IndexOfAll(this string haystack, string needle)
        {
            // A null or empty haystack yields nothing; matching uses string.IndexOf's
            // culture-sensitive comparison.
            if (!haystack.IsNullOrEmpty())
            {
                // Steps past each hit, so positions do not overlap: "aaaa" with "aa" yields 0 and
                // 2. Results are produced lazily as the caller enumerates.
                for (int i = 0; (i = haystack.IndexOf(needle, i)) != -1; i += needle.Length)
                {
                    yield return i;
                }
            }
        }
  
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            if (source == null)
            {
                return false;
            }
            return source.IndexOf(toCheck, comp) >= 0;
        }

        public static bool IsDigit(this char letter)
        {
            int asciiValue = (int)letter;

            // Accepts only the ASCII characters '0' to '9', unlike char.IsDigit, which also
            // accepts other Unicode digits.
            if (asciiValue >= 48 && asciiValue <= 57)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// only false for things like space, tab etc. Need no new line and no null check
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsAlphaNumeric(this char input)
        {
            // Unicode letters count too, so accented letters return true.
            if (Char.IsLetterOrDigit(input)) { return true; }

            return false;
        }

        public static string ExtractAlphaNumeric(this string input, bool allowDot = false)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var letter in input)
            {
                // Keeps letters, digits, dots and underscores, turns hyphens into spaces and drops
                // everything else: "a-b c.d!" becomes "a bc.d".
                if (letter.IsAlphaNumeric() || letter == '.' || letter == '_')
                {
                    sb.Append(letter);
                }

                if (letter == '-')
                {
                    sb.Append(' ');
                }
            }
            return sb.ToString();
        }

        public static string ExtractUppercaseCharsForShort(this string input)
        {
            // Multi-word input gets no short form at all.
            if (input.Contains(' '))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            foreach (var letter in input)
            {
                if (letter.IsAlphaNumeric() && letter.ToString().IsUppercase())
                {
                    sb.Append(letter);
                }
            }

            // A single qualifying character is not treated as a short form, so fewer than two
            // return empty.
            if (sb.Length > 1)
            {
                return sb.ToString();
            }

            return string.Empty;

        }

        public static bool PhraseStartsWith(this string target, List<string> matches)
        {
            // Case-insensitive under the current culture; an empty list returns false.
            return matches.Any(match => target.StartsWith(match, StringComparison.CurrentCultureIgnoreCase));

        }

        public static List<T> Deduplicate<T>(this List<T> listToDeduplicate)
        {
            // Returns a new list in first-seen order, using the element type's default equality.
            return listToDeduplicate.Distinct().ToList();
        }

        public static IList<string> SortByStringLength(this IList<string> stringList)
        {
            // Sorts a copy, so the caller's list is left unchanged.
            string[] toSort = stringList.ToArray<string>();

            Array.Sort<string>(toSort, delegate(string left, string right)
            {
                if (left == null)
                {
                    if (right == null) { return 0; }
                }
                if (left == null) { return -1; }
                if (right == null) { return 1; }

                if (left.Length < right.Length) { return -1; }
                if (left.Length > right.Length) { return 1; }

                // Equal lengths fall back to culture-aware ordering. Nulls sort first: [bb, a,
                // null, ab] becomes [null, a, ab, bb].
                return left.CompareTo(right);

            });

            // The result is an array, so callers cannot add or remove items through the returned
            // IList.
            return toSort;
        }        
    }
    
}
