using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cydemex.DirectAccess;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class CommandHelper
    {
        private const string URLPATTERN = "^(http(s)?|ftp(s)?)://([\\w-\\.]+)+";
        private const string EMAILPATTERN = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
        static readonly Regex RegexURL = new Regex( "^(http(s)?|ftp(s)?)://([\\w-\\.]+)+" , RegexOptions.Compiled);
        static readonly Regex RegexEmail = new Regex("^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\." + @"[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}" +@"|[0-9]{1,3})(\]?)$", RegexOptions.Compiled);
        private const int MAXVALIDAUTOSUGGESTLENGTH = 1500;

        public const string COMPUTER = @"::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
        public const string NETWORK = @"::{208D2C60-3AEA-1069-A2D7-08002B30309D}";
        public const string RECYCLEBIN = @"::{645FF040-5081-101B-9F08-00AA002F954E}";
        public const string PRINTERS = @"::{2227A280-3AEA-1069-A2DE-08002B30309D}";
        public static string CONTROLPANEL="rundll32 shell32.dll,Control_RunDLL";
        private static StringDictionary _specialFolders;

        public static string GetFileTimeInfo(DateTime time) 
        {
            string convtime = time.ToString(Strings.ShortTime);
            return convtime;
        
        }
        public static string GetTimeDifferentToNow(System.DateTime lastupdate)
        {
            System.TimeSpan diff = System.DateTime.Now - lastupdate;
            string s = string.Empty; 
            int minutes = Convert.ToInt32(Math.Ceiling(diff.TotalMinutes));
            int hours = Convert.ToInt32(Math.Ceiling(diff.TotalHours));
            int days = Convert.ToInt32(Math.Ceiling(diff.TotalDays));
            if (minutes < 60)
            {
                if (minutes > 1) s = Strings.Slowly;
                return string.Format(Strings._100_Time_, minutes, Strings._100_Minute + s + Strings._100_Ago);
            }
            if (hours < 24)
            {
                if (hours > 1) s = Strings.Slowly;
                return string.Format(Strings._100_Time_, hours, Strings._100 + s + Strings._100_Ago);
            }
                
            if (days > 1) s = Strings.Slowly;
            return string.Format(Strings._100_Time_, days, Strings._100_Day_ + s + Strings._100_Ago);
        }
        public static List<int> IsPartialMatch(string abbreviation, string search)
        {
            List<int> indexList = new List<int>(); 
            if (abbreviation.Length == 0 || search.Length == 0) return indexList;
            string abb = abbreviation.ToLowerInvariant();
            string input = search.ToLowerInvariant();
            if (abb[0] != input[0] || (abb.Length > 1 && input.Length > 1 && abb[1] != input[1])) return indexList;

            int index = 0;
            bool match = false;

            for (int i = 0; i < abb.Length; i++)
            {
                char c = input[index];
                if (abb[i] == c)
                {
                    index++;
                    indexList.Add(i);
                }
                if (index == search.Length)
                {
                    match = true;
                    break;
                }
            }
            if (!match) indexList.Clear();
            return indexList;
        }
        public static int GetLastMatchIndex(string abbreviation, string typedword)
        {
            if (IsNullOrEmpty(typedword)) return 0;
            abbreviation = abbreviation.ToLower();
            typedword = typedword.ToLower();
            if (typedword.Length > 1)
            {
                if (abbreviation.StartsWith(typedword))
                    return typedword.Length;

                int index2 = 1;
                int textlength = typedword.Length;
                for (int i = 2; i < textlength; i++)
                {
                    index2 = abbreviation.IndexOf(typedword[i], index2 + 1);
                    if (index2 == -1)
                        break;
                }
                return index2 + 1;
            }
            return 0;
        }

        public static bool IsValidAutosuggestShort(string abb, bool autocorrect, out string errorMessage)
        {
            string correct = string.Empty; 
            if (autocorrect) correct = Strings._100_corrected_; 
            string wrongInstance = string.Format(Strings._100_Autosuggests__0_contains_invalid_character_, abb, correct);
            errorMessage = string.Empty;
            if (IsNullOrEmpty(abb)) return true;
            if (abb.Contains(CommandHelper.TAB))
            {
                errorMessage  = wrongInstance + Strings._100_tab_characters_;
                return false;
            }
            if (abb.Contains(CommandHelper.SHORTCUTFILESEPARATOR))
            {
                errorMessage = wrongInstance + string.Format(Strings._100__0__character_s_, CommandHelper.SHORTCUTFILESEPARATOR);
                return false;
            }
            return true;
        }
        public static string CorrectAutosuggestShort(string abb)
        {
            if (!IsNullOrEmpty(abb))
            {
                string corrected = abb.Replace(' ', '_').Replace('|', '_').Trim();
                corrected = corrected.Trim();
                return corrected;
            }
            return string.Empty;
        }
        public static string GetAbbreviationKey(string abbreviation)
        {
            string key;
            if (abbreviation.Length == 1)
            {
                key = abbreviation[0].ToString();
            }
            else
            {
                key = abbreviation.Substring(0, 2);
            }
            return key;
        }


        public static string GetLastTwoWords(this string subjectString)
        {
            if (IsNullOrEmpty(subjectString)) return subjectString;

            string[] substrings = subjectString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int length = substrings.Length;
            if (substrings.Length > 1)
                return substrings[length - 2] + CommandHelper.TAB + substrings[length - 1];
            return string.Empty;
        }
        public static bool IsSingleWord(this string text)
        {
            bool singleword = false;
            if (!IsNullOrEmpty(text))
            {
                if (!text.Contains(' '))
                {
                    singleword = true;
                }
            }
           return singleword;
        }
        public static bool IsSpecialFolder(this string target)
        {
            return _specialFolders.ContainsKey(target);
        }
        public static string GetSpecialFolder(this string foldername)
        {
            return _specialFolders[foldername];
        }
        public static bool HasDoubleUppercase(this string text)
        {
            if (IsNullOrEmpty(text) || text.Length < 3)
                return false;
            char first = text[0];
            char last = text[text.Length - 1];
            if (!char.IsLetter(first) || !char.IsLetter(last))
                return false;
            string firsttwo = text.Substring(0, 2);
            if (!char.IsLetter(firsttwo[0]) || !char.IsLetter(firsttwo[1]))
                return false;
            string lastletter = text.Substring(2);
            if (firsttwo.ToUpper() == firsttwo)
            {
                if (lastletter.ToLower() == lastletter)
                    return true;
            }
            return false;
        }

        public static bool IsNullOrEmpty(this string value) {
            return string.IsNullOrEmpty(value);
        }

        public static string ToFirstLetterUppercase(this string source)
        {
            if (string.IsNullOrEmpty(source) || source.Length < 2) return string.Empty;
            char[] chars = source.ToCharArray();
            chars[0] = char.ToUpper(chars[0]);
            return new string(chars);
        }

        public static string FixCapsLock(this string text)
        {
            if (!IsNullOrEmpty(text))
            {
                if (text.Length > 1) return char.ToUpper(text[0]) + text.Substring(1).ToLower();
            }
            return text.ToUpper();
        }

        public static string FixDoubleUppercase(this string text)
        {
            if (!IsNullOrEmpty(text))
            {
                if (text.Length > 1)
                    return text[0] + text.Substring(1).ToLower();
            }
            return text.ToUpper();
        }

        public static bool IsFirstLetterUppercase(this string text)
        {
            if (!IsNullOrEmpty(text))
            {
                if (text.Length > 1)
                {
                    char first = text[0];
                    if (!char.IsLetter(first)) return false;
                    string change = first.ToString();
                    if (change.ToLower() == change.ToUpper()) return false;
                    return !char.IsLower(text,0);
                }
                
            }
            return false;
        }

        public static bool IsUppercase(this string text)
        {
            if (IsNullOrEmpty(text)) return false;
            char first = text[0];
            if (!char.IsLetter(first)) return false;
            bool isupper = false;
            if (text == text.ToUpper() && text != text.ToLower()) isupper = true;
            return isupper;
        }

        public static bool DriveExist(string drivename)
        {
            string[] drives = Environment.GetLogicalDrives();
            drivename = drivename.ToLower();
            return drives.Any(_ => _.ToLower() == drivename);
        }
        public static bool HasUrlPrefix(this string text)
        {
            return RegexURL.IsMatch(text);
        }
        public static bool HasEmailFormat(this string inputEmail)
        {
            return RegexEmail.IsMatch(inputEmail);
        }
    }
}
