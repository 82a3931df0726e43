/*
 * Counts how often single words (terms) and runs of several words (phrases) occur in .rtf, .txt,
 * .docx and .doc files, and trims that count table for display. AnalyzeFiles turns each file into
 * plain text and passes it to AnalyzeText. AnalyzeText cuts the text into sentences and fragments
 * and adds every word run it accepts to a dictionary the caller owns, keyed by the cleaned text.
 * ExecuteDataConsolidation then drops redundant keys from that dictionary. The same dictionary
 * keeps growing across files and calls until GetDisplayData filters and sorts it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LogLibrary;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.Converters.DocumentLearn;
using System.IO;

namespace Cydemex.DirectAccess.Converters.DocumentLearn
{
    public class TextAnalyzer
    {
        /// <summary>
        /// Created at the start of AnalyzeFiles for loading .rtf files and disposed in its finally
        /// block, so it is only usable during that call.
        /// </summary>
        private RichTextBox richTextBox;

        /// <summary>
        /// Caps the phrase size: AnalyzeText builds keys of at most MaxWordsInSentence - 1 words,
        /// which is 6 with the default of 7.
        /// </summary>
        public int MaxWordsInSentence { get; set; }
        /// <summary>
        /// Minimum character length of a multi-word key. The smaller of this and MinimumTermLength
        /// also discards whole sentences and fragments that are too short.
        /// </summary>
        public int MinimumPhraseLength { get; set; }
        /// <summary>
        /// Minimum character length of a single-word key, measured after BuildKey has cleaned the
        /// word.
        /// </summary>
        public int MinimumTermLength { get; set; }

        public TextAnalyzer()
        {
            MaxWordsInSentence = 7;
            MinimumPhraseLength = 6;
            MinimumTermLength = 6;
        }

        /// <summary>
        /// Used to split a sentence into fragments. Its capture group makes Regex.Split return the
        /// matched separators as well, and these are usually too short to pass the later length
        /// check.
        /// </summary>
        private readonly string WORD_REGEX = @"([\!\?\""\'\s\.]+$|^[\d\W]+|[\r\n])";
        private readonly string WORD2_REGEX = @"^[\d\W]+|[=\^\s-–\,\+/\*\\\[\]\(\)\{\}]+$|[\""]";
        private readonly string REGEX_CLEANUP_SENT = @"(^[\d\W]+|[\""\.\']+$)";
        /// <summary>
        /// Splits at whitespace that follows . ! or ? (itself after a quote, letter or digit) and
        /// precedes a capital letter, and also at any line break.
        /// </summary>
        private readonly string SENTENCE_REGEX = @"((?<=['""""A-Za-z0-9][\.\!\?])\s+(?=[A-Z])|(\r\n)|\r|\n)";
        private readonly string REGEX_REM_INVALID_CHARS = "[\\[\\]\\;\\t\\:\\(\\)\\{\\}]";

        /// <summary>
        /// Matches keys that begin and end with a digit, such as 1234567 or 12-34-56, so that
        /// numbers and dates are not counted as terms.
        /// </summary>
        private readonly string DATE_REGEX = "^[\\d].*[\\d]$";

        public const int MAX_WORD_LENGTH = 40;

        /// <summary>
        /// Consolidation runs after every file on the running totals. A key removed after one file
        /// therefore starts again at frequency 1 if it shows up in a later file.
        /// </summary>
        public void AnalyzeFiles(IEnumerable<string> filenames, Dictionary<string, Occurrence> results, IReportProgress progress)
        {
            progress.DisplayedText = "Analyzing Documents";

            // initialize reader for the Word 2007+ XML file format
            WordReader wordReader = new WordReader();

            // setup the reader for rich text files
            richTextBox = new RichTextBox();

            Cydemex.DocxToText docreader = new Cydemex.DocxToText();

            try
            {
                int s = 0;

                foreach (string file in filenames)
                {
                    // Advanced once per input file, before it is read, so skipped and failing
                    // files are counted too.
                    progress.Increment();

                    Stopwatch stopwatch = Stopwatch.StartNew();
                    string text = string.Empty;

                    string ext = Path.GetExtension(file).ToLower();
                    try
                    {
                        switch (ext)
                        {
                            case ".rtf":
                                richTextBox.LoadFile(file);
                                text = richTextBox.Text;
                                break;
                            case ".txt":
                                text = System.IO.File.ReadAllText(file, Encoding.Default);
                                break;
                            case ".docx":
                                // can not read .doc files, only .docx.
                                text = wordReader.ReadWordFile(file);
                                break;
                            case ".doc":
                                text = docreader.ExtractText(file);
                                break;
                            default:
                                text = string.Empty;
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // A file whose read throws is logged and skipped. text stays empty, so the
                        // remaining files are still processed.
                        Logger.Main.LogException("Error analyzing file " + file, e);
                    }

                    stopwatch.Stop();

                    if (!string.IsNullOrEmpty(text))
                    {
                        AnalyzeText(text, results);    

                        ExecuteDataConsolidation(results);

                        s++;
                    }
                }
            }
            finally
            {
                wordReader.Dispose();
                richTextBox.Dispose();
            }
        } 

        /// <summary>
        /// Keeps entries seen at least minoccurrencies times and orders them by frequency, highest
        /// first, then by shorter length. If both include flags are false, the filters below
        /// exclude everything and the result is empty.
        /// </summary>
        public List<Occurrence> GetDisplayData(bool includeWords, bool includePhrases, int minoccurrencies, Dictionary<string, Occurrence> results)
        {
            IEnumerable<Occurrence> relevantWords = results.Where(kvp => kvp.Value.Frequency >= minoccurrencies).Select(kvp => kvp.Value);

            if (includePhrases == false)
            {
                relevantWords = relevantWords.Where(t => t.IsTerm == true);
            }
            if (includeWords == false)
            {
                relevantWords = relevantWords.Where(t => t.IsTerm == false);
            }

            relevantWords = relevantWords.OrderByDescending(c => c.Frequency).ThenBy(c => c.Length);

            List<Occurrence> result = relevantWords.ToList();
            return result;
        }

        public void ExecuteDataConsolidation(Dictionary<string, Occurrence> dic)
        {
            Stopwatch stopwatch2 = Stopwatch.StartNew();
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Sorting by frequency and then length places phrases with equal counts next to each
            // other, shortest first, so a phrase that could contain another can only appear later
            // in the list.
            List<Occurrence> d = dic.Where(c => c.Value.IsTerm == false).Select(c => c.Value).OrderBy(c => c.Frequency).ThenBy(c => c.Length).ToList();
            int count = d.Count();
            List<string> remove = new List<string>();

            for (int word = 0; word < count; word++)
            {
                int frequency = d[word].Frequency;
                string phrase = d[word].Phrase;

                bool match = false;
                int match_idx = word + 1;
                do
                {
                    // The scan only compares phrases that share the current frequency and stops at
                    // the first entry with a different count.
                    if (match_idx >= count || d[match_idx].Frequency != frequency)
                    {
                        break;
                    }

                    // For example, if "the quick" and "the quick fox" both have frequency 3, "the
                    // quick" is queued for removal and the longer phrase stays.
                    if (d[match_idx].Phrase.Contains(phrase))
                    {
                        remove.Add(phrase);
                        match = true;
                    }
                    match_idx++;
                } while (!match);
            }

            foreach(string key in remove)
            {
                bool test = dic.Remove(key);
            }

            remove.Clear();

            stopwatch.Stop();
            stopwatch.Start();

            // Remove capitalized terms that also occur in lowercase with the same length
            List<Occurrence> terms = dic.Where(c => c.Value.IsTerm == true).Select(c => c.Value).OrderBy(c => c.Length).ThenByDescending(c => c.IsUppercase).ToList();
            count = terms.Count();
            for (int term = 0; term < count; term++)
            {
                int curr_length = terms[term].Length;

                // Same-length terms are contiguous with uppercase ones first. For example,
                // "Engine" and "engine" (length 6) compare equal ignoring case, so "Engine" is
                // removed, and its count is not added to "engine".
                if (terms[term].IsUppercase)
                {
                    string curr_phrase = terms[term].Phrase;
                    bool match = false;
                    int test_word = term + 1;
                    do
                    {
                        if (test_word >= count)
                        {
                            break;
                        }

                        // Terms are sorted by length, so the first term with a different length
                        // ends the candidate group.
                        if (terms[test_word].Length != curr_length)
                        {
                            break;
                        }

                        if (!terms[test_word].IsUppercase)
                        {
                            if (string.Compare(terms[test_word].Phrase, curr_phrase, true) == 0)
                            {
                                remove.Add(curr_phrase);
                                match = true;
                            }
                        }
                        test_word++;
                    } while (!match);
                }
            }

            foreach (string key in remove)
            {
                bool test = dic.Remove(key);
            }

            stopwatch.Stop();
            stopwatch2.Stop();
        }

        /// <summary>
        /// Adds counts into dic, which may already hold counts from earlier texts. Sentences and
        /// fragments shorter than the smaller minimum are dropped before any word is examined.
        /// </summary>
        public void AnalyzeText(string text, Dictionary<string, Occurrence> dic)
        {
            int shortest_possible = (MinimumPhraseLength < MinimumTermLength ? MinimumPhraseLength : MinimumTermLength);

            Stopwatch stopwatch = Stopwatch.StartNew();
            // Split the text into sentences on sentence ends and line breaks.
            string[] split_text = System.Text.RegularExpressions.Regex.Split(text, SENTENCE_REGEX);
            List<string> sentences = new List<string>();
            // The capture groups in SENTENCE_REGEX put the separators into split_text. These
            // consist only of whitespace, so the cleanup turns them into empty strings, and the
            // length check drops them whenever the minimums are positive.
            foreach (string phrase in split_text)
            {
                // Clean up leading and trailing artifacts of the sentence.
                string sentence = System.Text.RegularExpressions.Regex.Replace(phrase, REGEX_CLEANUP_SENT, "");

                if (sentence.Length < shortest_possible)
                {
                    continue;
                }

                string[] inner_split = System.Text.RegularExpressions.Regex.Split(sentence, WORD_REGEX);
                sentences.AddRange(inner_split);
            }

            foreach (string x in sentences)
            {
                // Strips brackets, semicolons, tabs, colons, parentheses and braces before the
                // sentence is split into words.
                string sentence = System.Text.RegularExpressions.Regex.Replace(x , REGEX_REM_INVALID_CHARS, "");
                
                if (!string.IsNullOrEmpty(sentence))
                {
                    // The Cleanup code can create a lot of short words / null words
                    if (sentence.Length < shortest_possible)
                    {
                        continue;
                    }

                    string[] s = sentence.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // ignore sentences that have words LONGER than MAX_WORD_LENGTH
                    // avoids analysing invalid sentences created because of improper formatting
                    if (s.Any(len => len.Length > MAX_WORD_LENGTH))
                    {
                        continue;
                    }

                    // Every word is a starting point. Example: with 3 words and start 0,
                    // max_wordsets is 4 and keys of 1 to 3 words are built. With 10 words, 10 + 1
                    // = 11 is capped to 7, which gives keys of 1 to 6 words.
                    for (int start = 0, m1 = s.Length; start < m1; start++)
                    {
                        int max_wordsets = m1 - start + 1;
                        if (max_wordsets > MaxWordsInSentence)
                        {
                            max_wordsets = MaxWordsInSentence;
                        }

                        for (int num = 1; num < max_wordsets; num++)
                        {
                            string key = BuildKey(s, start, num); 

                            bool term = false;
                            // Only single-word keys are marked as terms. They get the term length
                            // cutoff and the number filter, while longer keys only need
                            // MinimumPhraseLength.
                            if (num == 1)
                            {
                                term = true; 
                                if (key.Length < MinimumTermLength)// Where Cuttoff it is.
                                {
                                    continue;
                                }

                                // Removing false positives such as dates and numbers.
                                if (Regex.IsMatch(key, DATE_REGEX))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (key.Length < MinimumPhraseLength)// Where Cuttoff it is.
                                {
                                    continue;
                                }
                            }

                            // Common processing
                            if (dic.ContainsKey(key))
                            {
                                dic[key].Frequency += 1;
                            }
                            else
                            {
                                // IsUppercase is true when lowercasing changes the first
                                // character, so keys that start with a digit or a symbol count as
                                // not uppercase.
                                dic[key] = new Occurrence() { Phrase = key, Frequency = 1, IsTerm = term, Length = key.Length, IsUppercase = key[0] == char.ToLower(key[0]) ? false : true };
                            }
                        }
                    }
                }
            }

            stopwatch.Stop();
        }

        /// <summary>
        /// Builds the key for words[start .. start+length-1]. Each word gets a leading space, and
        /// the ^[\d\W]+ part of WORD2_REGEX then removes the leading space. Example:
        /// {"the","pump’s","seal"} with start 0 and length 3 gives " the pump’s seal", then " the
        /// pump seal", then "the pump seal".
        /// </summary>
        private string BuildKey (string[] words, int start, int length)
        {
            string s;
            if (length == 1)
            {
                s = Regex.Replace(words[start], WORD2_REGEX, string.Empty);
                s = s.Replace("’s", "").Replace("'s", "");
                return s;
            }
            StringBuilder rts = new StringBuilder();
            for (int num = start; num < length+start; num++)
            {
                rts.Append(" ").Append(words[num]);
            }

            s = rts.Replace("’s", "").Replace("'s", "").ToString();
            s = System.Text.RegularExpressions.Regex.Replace(s, WORD2_REGEX, string.Empty);
            return s;
        }

    }
}
