// Stand-in for EasyByte's RTF2HTML converter (EasyByte.RTF2HTMLv8, a commercial library that can't
// be had): the members the program calls. ConvertHTML2RTF turns the plain text content of HTML_Text
// into an RTF document; formatting, tables and images are not carried over (ImageFolder and the
// other options are taken and not used).
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace EasyByte
{
    public class RTF2HTMLv8
    {
        public string HTML_Text { get; set; }
        public string DoDebug { get; set; }
        public string ConvertImages { get; set; }
        public string ImageFolder { get; set; }
        public string ImageFormat { get; set; }
        public string ImageName { get; set; }
        public string LicenseKey { get; set; }
        public string CleanRTF { get; set; }
        public string CleanHTML { get; set; }

        static readonly Regex Hidden = new Regex(@"<(script|style|head|title)\b[^>]*>.*?</\1\s*>|<!--.*?-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex LineBreak = new Regex(@"<br\s*/?>|</(p|div|li|tr|h[1-6]|table|blockquote|pre)\s*>", RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Singleline);
        static readonly Regex Spaces = new Regex(@"[ \t\r\n\f]+");
        static readonly Regex Fragment = new Regex(@"<!--StartFragment-->(.*?)<!--EndFragment-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>The plain text of HTML_Text as an RTF document (paragraphs kept as lines).</summary>
        public string ConvertHTML2RTF()
        {
            string html = HTML_Text ?? string.Empty;
            // A clipboard HTML fragment (CF_HTML) converts only its marked part.
            Match fragment = Fragment.Match(html);
            if (fragment.Success) html = fragment.Groups[1].Value;
            int start = html.IndexOf('<');
            if (start > 0 && html.StartsWith("Version:", StringComparison.Ordinal)) html = html.Substring(start);

            html = Hidden.Replace(html, string.Empty);
            html = Spaces.Replace(html, " ");
            html = LineBreak.Replace(html, "\n");
            string text = WebUtility.HtmlDecode(Tag.Replace(html, string.Empty));

            var lines = text.Split('\n');
            var rtf = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}\viewkind4\uc1\pard\f0\fs20 ");
            int last = lines.Length - 1;
            while (last > 0 && lines[last].Trim().Length == 0) last--;
            for (int i = 0; i <= last; i++)
            {
                if (i > 0) rtf.Append(@"\par ");
                AppendEscaped(rtf, lines[i].Trim(' '));
            }
            rtf.Append("}");
            return rtf.ToString();
        }

        static void AppendEscaped(StringBuilder rtf, string text)
        {
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\u00a0') rtf.Append(@"\~");
                else if (c == '\t') rtf.Append(@"\tab ");
                else if (c < 0x80) rtf.Append(c);
                else rtf.Append(@"\u").Append(((int)(short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
            }
        }
    }
}
