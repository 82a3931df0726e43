// Stand-in for the DevExpress library (DevExpress.XtraRichEdit: rich edit control, document
// server, document API), built on plain Windows Forms: the document lives in a RichTextBox, which
// gives back and takes its Text and RTF; HTML is written from and read into it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
    public enum RichEditViewType { Simple, Draft, PrintLayout }

    public delegate void RichEditUnhandledExceptionEventHandler(object sender, RichEditUnhandledExceptionEventArgs e);

    public class RichEditUnhandledExceptionEventArgs : EventArgs
    {
        public RichEditUnhandledExceptionEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public class AutoCorrectOptions
    {
        readonly RichTextBox box;
        internal AutoCorrectOptions(RichTextBox box) { this.box = box; }
        public bool DetectUrls { get { return box != null && box.DetectUrls; } set { if (box != null) box.DetectUrls = value; } }
        public bool ReplaceTextAsYouType { get; set; }
    }

    public class RichEditBehaviorOptions
    {
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
    }

    public class DocumentCapabilitiesOptions
    {
        public DocumentCapability Bookmarks { get; set; }
        public DocumentCapability HeadersFooters { get; set; }
        public DocumentCapability ParagraphStyle { get; set; }
        public DocumentCapability ParagraphTabs { get; set; }
        public DocumentCapability Sections { get; set; }
        public DocumentCapability TableStyle { get; set; }
        public DocumentCapability Tables { get; set; }
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class MailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class RichEditControlOptions
    {
        internal RichEditControlOptions(RichTextBox box)
        {
            AutoCorrect = new AutoCorrectOptions(box);
            Behavior = new RichEditBehaviorOptions();
            DocumentCapabilities = new DocumentCapabilitiesOptions();
            HorizontalRuler = new RulerOptions();
            VerticalRuler = new RulerOptions();
            MailMerge = new MailMergeOptions();
        }
        public AutoCorrectOptions AutoCorrect { get; }
        public RichEditBehaviorOptions Behavior { get; }
        public DocumentCapabilitiesOptions DocumentCapabilities { get; }
        public RulerOptions HorizontalRuler { get; }
        public RulerOptions VerticalRuler { get; }
        public MailMergeOptions MailMerge { get; }
    }

    /// <summary>A rich text editor: a RichTextBox with the document API on top.</summary>
    public class RichEditControl : RichTextBox
    {
        Document document;
        public RichEditControl()
        {
            Options = new RichEditControlOptions(this);
            AcceptsTab = true;
        }
        public RichEditControlOptions Options { get; }
        public RichEditViewType ActiveViewType { get; set; }
        /// <summary>The bar manager whose menus the control uses.</summary>
        public object MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public Document Document { get { return document ?? (document = new Document(this)); } }
        public string RtfText { get { return Rtf; } set { Rtf = value; } }
        public string HtmlText { get { return HtmlConverter.ToHtml(this); } set { HtmlConverter.FromHtml(this, value); } }

        public new float ZoomFactor
        {
            get { return base.ZoomFactor; }
            set { if (base.ZoomFactor != value) { base.ZoomFactor = value; OnZoomChanged(EventArgs.Empty); } }
        }
        public event EventHandler ZoomChanged;
        protected virtual void OnZoomChanged(EventArgs e) { ZoomChanged?.Invoke(this, e); }

        /// <summary>Raised for exceptions thrown by the control's own handlers.</summary>
        public event RichEditUnhandledExceptionEventHandler UnhandledException;

        protected override void WndProc(ref Message m)
        {
            try { base.WndProc(ref m); }
            catch (Exception ex)
            {
                var h = UnhandledException;
                if (h == null) throw;
                var e = new RichEditUnhandledExceptionEventArgs(ex);
                h(this, e);
                if (!e.Handled) throw;
            }
        }
    }

    /// <summary>A document without a window: loads and saves Text, RTF and HTML.</summary>
    public class RichEditDocumentServer : Component
    {
        readonly RichTextBox box = new RichTextBox();
        Document document;
        public RichEditDocumentServer() { }
        public Document Document { get { return document ?? (document = new Document(box)); } }
        public string Text { get { return box.Text; } set { box.Text = value ?? string.Empty; } }
        public string RtfText { get { return box.Rtf; } set { box.Rtf = value; } }
        public string HtmlText { get { return HtmlConverter.ToHtml(box); } set { HtmlConverter.FromHtml(box, value); } }
        protected override void Dispose(bool disposing) { if (disposing) box.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Writes a rich text box as an XHTML document and reads HTML back as text.</summary>
    internal static class HtmlConverter
    {
        public static string ToHtml(RichTextBox box)
        {
            string text = box.Text;
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /><title></title>");
            sb.Append("<style type=\"text/css\">p { margin: 0; }</style></head><body>");
            var baseFont = box.Font;
            sb.Append("<span style=\"").Append(FontCss(baseFont)).Append("\">");
            int selStart = box.SelectionStart, selLength = box.SelectionLength;
            int i = 0;
            while (i < text.Length)
            {
                box.Select(i, 1);
                Font f = box.SelectionFont ?? baseFont;
                Color c = box.SelectionColor;
                int j = i + 1;
                while (j < text.Length && text[j] != '\n' && text[i] != '\n')
                {
                    box.Select(j, 1);
                    var f2 = box.SelectionFont ?? baseFont;
                    if (!f2.Equals(f) || box.SelectionColor != c) break;
                    j++;
                }
                string run = text.Substring(i, j - i);
                if (run == "\n") sb.Append("<br />");
                else
                {
                    sb.Append("<span style=\"").Append(FontCss(f));
                    if (!c.IsEmpty && c.ToArgb() != Color.Black.ToArgb())
                        sb.AppendFormat(";color:#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
                    sb.Append("\">").Append(Escape(run)).Append("</span>");
                }
                i = j;
            }
            box.Select(selStart, selLength);
            sb.Append("</span></body></html>");
            return sb.ToString();
        }

        static string FontCss(Font f)
        {
            var s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "font-family:{0};font-size:{1}pt", f.FontFamily.Name, f.SizeInPoints);
            if (f.Bold) s += ";font-weight:bold";
            if (f.Italic) s += ";font-style:italic";
            if (f.Underline && f.Strikeout) s += ";text-decoration:underline line-through";
            else if (f.Underline) s += ";text-decoration:underline";
            else if (f.Strikeout) s += ";text-decoration:line-through";
            return s;
        }

        static string Escape(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\t", "&#9;");
        }

        static readonly Regex Hidden = new Regex(@"<(head|style|script)\b.*?</\1\s*>|<!--.*?-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Breaks = new Regex(@"<br\s*/?>|</(p|div|li|tr|h[1-6])\s*>", RegexOptions.IgnoreCase);
        static readonly Regex Tags = new Regex(@"<[^>]*>", RegexOptions.Singleline);
        static readonly Regex Spaces = new Regex(@"[ \t\r\n]+");

        /// <summary>The text an HTML document shows: paragraphs and line breaks become new lines.</summary>
        public static string HtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html)) return string.Empty;
            string s = Hidden.Replace(html, string.Empty);
            s = Spaces.Replace(s, " ");
            s = Breaks.Replace(s, "\n");
            s = Tags.Replace(s, string.Empty);
            s = WebUtility.HtmlDecode(s).Replace('\u00A0', ' ');
            var lines = s.Split('\n');
            for (int k = 0; k < lines.Length; k++) lines[k] = lines[k].Trim(' ');
            return string.Join("\n", lines).TrimEnd('\n');
        }

        public static void FromHtml(RichTextBox box, string html) { box.Text = HtmlToText(html); }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions { None = 0, CaseSensitive = 1, WholeWord = 2 }

    /// <summary>The document of a rich edit control or document server.</summary>
    public class Document
    {
        readonly RichTextBox box;
        internal Document(RichTextBox box) { this.box = box; }

        public string Text { get { return box.Text; } }

        /// <summary>Replaces every occurrence of a text, keeping the formatting around it; returns the count.</summary>
        public int ReplaceAll(string textToFind, string replaceWith, SearchOptions options)
        {
            if (string.IsNullOrEmpty(textToFind)) return 0;
            replaceWith = replaceWith ?? string.Empty;
            var cmp = (options & SearchOptions.CaseSensitive) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool whole = (options & SearchOptions.WholeWord) != 0;
            int count = 0, pos = 0;
            bool ro = box.ReadOnly;
            box.ReadOnly = false;
            try
            {
                while (true)
                {
                    string text = box.Text;
                    int idx = pos <= text.Length ? text.IndexOf(textToFind, pos, cmp) : -1;
                    if (idx < 0) break;
                    if (whole && !IsWholeWord(text, idx, textToFind.Length)) { pos = idx + 1; continue; }
                    box.Select(idx, textToFind.Length);
                    box.SelectedText = replaceWith;
                    pos = idx + replaceWith.Length;
                    count++;
                }
            }
            finally { box.ReadOnly = ro; }
            return count;
        }

        static bool IsWholeWord(string text, int idx, int len)
        {
            bool before = idx == 0 || !char.IsLetterOrDigit(text[idx - 1]);
            bool after = idx + len >= text.Length || !char.IsLetterOrDigit(text[idx + len]);
            return before && after;
        }
    }
}

// The program names these namespaces in using directives only; an internal marker keeps each
// namespace present.
namespace DevExpress.XtraRichEdit.API.Native.Implementation
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Utils
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Model
{
    public enum BorderLineStyle { None, Single, Thick, Double, Dotted, Dashed }

    /// <summary>Describes a table border line.</summary>
    public class BorderInfo
    {
        public Color Color { get; set; }
        public bool Frame { get; set; }
        public int Offset { get; set; }
        public bool Shadow { get; set; }
        public BorderLineStyle Style { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    /// <summary>Font size box of the rich edit bars: a combo box of point sizes.</summary>
    public class RepositoryItemRichEditFontSizeEdit : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        public RepositoryItemRichEditFontSizeEdit()
        {
            foreach (var size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }) Items.Add(size);
        }
        public RichEditControl Control { get; set; }
    }

    /// <summary>Paragraph style box of the rich edit bars.</summary>
    public class RepositoryItemRichEditStyleEdit : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        public RichEditControl Control { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Forms.Design
{
    /// <summary>Border line style box of the table bars.</summary>
    public class RepositoryItemBorderLineStyle : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        public RichEditControl Control { get; set; }
    }

    /// <summary>Border line weight box of the table bars.</summary>
    public class RepositoryItemBorderLineWeight : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        public RichEditControl Control { get; set; }
    }
}
