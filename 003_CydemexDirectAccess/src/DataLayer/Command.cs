using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// A stored phrase. It belongs to the Commands of its Glossary and, when it is in a group, to
    /// the group's CommandsInGroup too (see CommandFactory). Setting Glossary or Group moves it
    /// between those collections.
    /// </summary>
    public class Command : Entity<int>, ICommandInfo, ITriggerable
    {
        /// <summary>ImageIndex of a phrase that shows the standard icon.</summary>
        public const int DefaultImageIndex = -1;

        private const int MaxDefaultShortLength = 8;
        private const int SingleWordShortLength = 3;

        private string _short;
        private string _hint;
        private string _expansion;
        private PhraseFormatTypes _phraseFormat;
        private int? _hotkey;
        private bool _instantConfirmation;
        private byte[] _icon;
        private CommandOriginTypes _commandOrigin;
        private Glossary _glossary;
        private Glossary _group;

        [Transient]
        private int _imageIndex = DefaultImageIndex;

        [Transient]
        private bool _isChecked;

        public int EntryID
        {
            get { return Id; }
        }

        public string Short
        {
            get { return _short; }
            set { _short = value; }
        }

        /// <summary>The abbreviation under the name the autocorrect list's column reads.</summary>
        public string Shortcut
        {
            get { return _short; }
        }

        public string Hint
        {
            get { return _hint; }
            set { _hint = value; }
        }

        public string Expansion
        {
            get { return _expansion; }
            set { _expansion = value; }
        }

        public PhraseFormatTypes PhraseFormat
        {
            get { return _phraseFormat; }
            set { _phraseFormat = value; }
        }

        public int? Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; }
        }

        public bool InstantConfirmation
        {
            get { return _instantConfirmation; }
            set { _instantConfirmation = value; }
        }

        public byte[] Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        public CommandOriginTypes CommandOrigin
        {
            get { return _commandOrigin; }
            set { _commandOrigin = value; }
        }

        public bool IsPlainText
        {
            get { return _phraseFormat == PhraseFormatTypes.Plain; }
        }

        /// <summary>The expansion with its formatting (RTF or HTML) taken off.</summary>
        public string ExpansionInPlainText
        {
            get
            {
                if (string.IsNullOrEmpty(_expansion))
                    return _expansion ?? string.Empty;
                switch (_phraseFormat)
                {
                    case PhraseFormatTypes.Rtf:
                        return RtfToPlainText(_expansion);
                    case PhraseFormatTypes.Html:
                        return HtmlToPlainText(_expansion);
                    default:
                        return _expansion;
                }
            }
        }

        /// <summary>
        /// The hint, or the plain text when there is none. Setting it sets the phrase's text, as
        /// a CSV record of a linked glossary gives it.
        /// </summary>
        public string DescriptionText
        {
            get { return string.IsNullOrEmpty(_hint) ? ExpansionInPlainText : _hint; }
            set
            {
                _expansion = value;
                _phraseFormat = PhraseFormatTypes.Plain;
            }
        }

        /// <summary>The hint, or the first line of the plain text when there is none.</summary>
        public string DisplayedHint
        {
            get
            {
                if (!string.IsNullOrEmpty(_hint))
                    return _hint;
                var text = ExpansionInPlainText;
                var lineEnd = text.IndexOfAny(new[] { '\r', '\n' });
                return (lineEnd >= 0 ? text.Substring(0, lineEnd) : text).Trim();
            }
        }

        public Glossary Glossary
        {
            get { return _glossary; }
            set
            {
                if (value == _glossary)
                    return;
                if (value != null)
                    value.Commands.Add(this);
                else
                    _glossary.Commands.Remove(this);
            }
        }

        public Glossary Group
        {
            get { return _group; }
            set
            {
                if (value == _group)
                    return;
                if (value != null)
                    value.CommandsInGroup.Add(this);
                else
                    _group.CommandsInGroup.Remove(this);
            }
        }

        internal void SetGlossary(Glossary glossary)
        {
            _glossary = glossary;
        }

        internal void SetGroup(Glossary group)
        {
            _group = group;
        }

        /// <summary>Copies the phrase's own settings; the glossary and group are not copied.</summary>
        public void CopyTo(ICommandInfo target)
        {
            target.Short = _short;
            target.Hint = _hint;
            target.Expansion = _expansion;
            target.PhraseFormat = _phraseFormat;
            target.Hotkey = _hotkey;
            target.InstantConfirmation = _instantConfirmation;
            target.Icon = _icon == null ? null : (byte[])_icon.Clone();
            target.ImageIndex = _imageIndex;
            target.CommandOrigin = _commandOrigin;
        }

        public void ResetIconToDefault()
        {
            _icon = null;
            _imageIndex = DefaultImageIndex;
        }

        /// <summary>
        /// Makes the phrase an autocorrect entry: its text becomes plain text and its abbreviation
        /// a single word.
        /// </summary>
        public void ConvertToAutocorrect()
        {
            _expansion = ExpansionInPlainText;
            _phraseFormat = PhraseFormatTypes.Plain;
            if (_short != null)
                _short = Regex.Replace(_short, @"\s+", string.Empty);
        }

        /// <summary>
        /// An abbreviation made from a text: the initials of its words, or the start of its only
        /// word, in lower case. "Best regards" gives "br", "Signature" gives "sig".
        /// </summary>
        public static string GetDefaultShort(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            var words = Regex.Split(text, @"[^\p{L}\p{N}]+").Where(w => w.Length > 0).ToList();
            if (words.Count == 0)
                return string.Empty;
            string result;
            if (words.Count == 1)
                result = words[0].Length > SingleWordShortLength ? words[0].Substring(0, SingleWordShortLength) : words[0];
            else
                result = new string(words.Take(MaxDefaultShortLength).Select(w => w[0]).ToArray());
            return result.ToLowerInvariant();
        }

        /// <summary>
        /// The hint for a phrase that runs a program: the program's name, taken from its path,
        /// whether or not the path is wrapped in a run macro tag with parameters.
        /// </summary>
        public static string GetHintForRunApplication(string expansion)
        {
            if (string.IsNullOrEmpty(expansion))
                return string.Empty;
            var path = Regex.Replace(expansion, @"<[^>]*>", string.Empty).Trim();
            if (path.StartsWith("arg=", StringComparison.OrdinalIgnoreCase))
                path = path.Substring(4);
            var parameters = path.IndexOf("[*", StringComparison.Ordinal);
            if (parameters >= 0)
                path = path.Substring(0, parameters);
            path = path.Trim().Trim('"').Trim();
            if (path.Length == 0)
                return string.Empty;
            try
            {
                var name = Path.GetFileNameWithoutExtension(path.TrimEnd('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
                return string.IsNullOrEmpty(name) ? path : name;
            }
            catch (ArgumentException)
            {
                return path;
            }
        }

        private static string RtfToPlainText(string rtf)
        {
            if (!rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
                return rtf;
            try
            {
                using (var box = new RichTextBox())
                {
                    box.Rtf = rtf;
                    return box.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                }
            }
            catch (ArgumentException)
            {
                return rtf;
            }
        }

        private static string HtmlToPlainText(string html)
        {
            var text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</p>|</div>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }

        public override string ToString()
        {
            return _short ?? string.Empty;
        }
    }
}
