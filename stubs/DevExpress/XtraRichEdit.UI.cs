// Stand-in for the DevExpress library (DevExpress.XtraRichEdit.UI: the command bars and bar items of
// the rich edit control), built on plain Windows Forms. Items whose command a RichTextBox has
// (clipboard, undo/redo, font style, colour, size, alignment, bullets, indent, case, zoom) run it on
// the bound control; the others are plain items that only raise ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraRichEdit.UI
{
    /// <summary>Binds the rich edit bar items to one control and keeps their state current.</summary>
    public class RichEditBarController : Component, ISupportInitialize
    {
        RichEditControl control;
        public RichEditBarController() { BarItems = new RichEditBarItemCollection(this); }
        public RichEditBarItemCollection BarItems { get; }
        public RichEditControl Control
        {
            get { return control; }
            set
            {
                if (control != null) { control.SelectionChanged -= Refresh; control.TextChanged -= Refresh; }
                control = value;
                foreach (var i in BarItems) Bind(i);
                if (control != null) { control.SelectionChanged += Refresh; control.TextChanged += Refresh; }
                Refresh(this, EventArgs.Empty);
            }
        }
        internal void Bind(BarItem item)
        {
            var c = item as IRichEditCommandItem;
            if (c != null && control != null) c.Control = control;
        }
        // Mono's RichTextBox throws reading paragraph attributes while text typed or inserted is
        // laid out again; the items read their state again at the next change.
        void Refresh(object sender, EventArgs e) { foreach (var i in BarItems.OfType<IRichEditCommandItem>()) try { i.UpdateState(); } catch (NullReferenceException) { } }
        public void BeginInit() { }
        public void EndInit() { Refresh(this, EventArgs.Empty); }
    }

    public class RichEditBarItemCollection : List<BarItem>
    {
        readonly RichEditBarController owner;
        internal RichEditBarItemCollection(RichEditBarController owner) { this.owner = owner; }
        public new void Add(BarItem item) { base.Add(item); owner.Bind(item); }
    }

    /// <summary>An item bound to a rich edit control.</summary>
    public interface IRichEditCommandItem
    {
        RichEditControl Control { get; set; }
        void UpdateState();
    }

    /// <summary>The commands RichTextBox offers, shared by the items.</summary>
    internal static class RichEditCommands
    {
        public const int IndentStep = 15;
        public static Font Current(RichEditControl c) { return c.SelectionFont ?? c.Font; }
        public static bool HasStyle(RichEditControl c, FontStyle s) { return (Current(c).Style & s) != 0; }
        public static void ToggleStyle(RichEditControl c, FontStyle s) { var f = Current(c); c.SelectionFont = new Font(f, f.Style ^ s); }
        public static void ChangeSize(RichEditControl c, int delta) { var f = Current(c); c.SelectionFont = new Font(f.FontFamily, Math.Max(1f, f.Size + delta), f.Style); }
        public static void SetFontName(RichEditControl c, string name) { var f = Current(c); try { c.SelectionFont = new Font(name, f.Size, f.Style); } catch (ArgumentException) { } }
        public static void SetFontSize(RichEditControl c, float size) { var f = Current(c); if (size > 0) c.SelectionFont = new Font(f.FontFamily, size, f.Style); }
        public static void PickColor(RichEditControl c, bool back)
        {
            using (var d = new ColorDialog { Color = back ? c.SelectionBackColor : c.SelectionColor })
                if (d.ShowDialog(c.FindForm()) == DialogResult.OK) { if (back) c.SelectionBackColor = d.Color; else c.SelectionColor = d.Color; }
        }
        public static void PickFont(RichEditControl c)
        {
            using (var d = new FontDialog { Font = Current(c), ShowColor = true, Color = c.SelectionColor })
                if (d.ShowDialog(c.FindForm()) == DialogResult.OK) { c.SelectionFont = d.Font; c.SelectionColor = d.Color; }
        }
        public static void ReplaceSelection(RichEditControl c, Func<string, string> f)
        {
            int start = c.SelectionStart, len = c.SelectionLength;
            if (len == 0) return;
            c.SelectedText = f(c.SelectedText);
            c.Select(start, len);
        }
        public static string ToggleCase(string s) { return new string(s.Select(ch => char.IsUpper(ch) ? char.ToLower(ch) : char.ToUpper(ch)).ToArray()); }
    }

    /// <summary>A button bound to a rich edit control; runs its command when clicked.</summary>
    public class RichEditCommandBarButtonItem : BarButtonItem, IRichEditCommandItem
    {
        RichEditControl control;
        public RichEditControl Control { get { return control; } set { control = value; UpdateState(); } }
        internal virtual void Execute(RichEditControl c) { }
        internal virtual bool IsEnabled(RichEditControl c) { return true; }
        public void UpdateState() { if (control != null) Enabled = IsEnabled(control); }
        internal override void OnClick(BarItemLink link)
        {
            if (control != null) { Execute(control); control.Focus(); }
            base.OnClick(link);
        }
    }

    /// <summary>A check item bound to a rich edit control; shows and toggles a selection state.</summary>
    public class RichEditCommandBarCheckItem : BarCheckItem, IRichEditCommandItem
    {
        RichEditControl control;
        public RichEditControl Control { get { return control; } set { control = value; UpdateState(); } }
        internal virtual void Execute(RichEditControl c) { }
        internal virtual bool IsChecked(RichEditControl c) { return false; }
        public void UpdateState() { if (control != null) Checked = IsChecked(control); }
        internal override void OnClick(BarItemLink link)
        {
            if (control != null) { Execute(control); control.Focus(); }
            if (control != null) Checked = IsChecked(control); else Checked = !Checked;
            RaiseItemClick(link);
        }
    }

    /// <summary>A sub menu of rich edit items.</summary>
    public class RichEditCommandBarSubItem : BarSubItem, IRichEditCommandItem
    {
        public RichEditControl Control { get; set; }
        public void UpdateState() { }
    }

    /// <summary>An editor item bound to a rich edit control.</summary>
    public class RichEditCommandBarEditItem : BarEditItem, IRichEditCommandItem
    {
        RichEditControl control;
        public RichEditControl Control { get { return control; } set { control = value; UpdateState(); } }
        internal virtual object ReadValue(RichEditControl c) { return EditValue; }
        internal virtual void Apply(RichEditControl c, object value) { }
        internal virtual IEnumerable<object> Choices { get { return null; } }
        bool updating;
        public void UpdateState()
        {
            if (control == null) return;
            updating = true;
            try { EditValue = ReadValue(control); } finally { updating = false; }
        }
        public RichEditCommandBarEditItem() { EditValueChanged += (s, e) => { if (!updating && control != null) Apply(control, EditValue); }; }
        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            var choices = Choices;
            if (inMenu || choices == null) return base.CreateViewCore(link, inMenu);
            var v = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown, AutoSize = false };
            v.Items.AddRange(choices.ToArray());
            v.SelectedIndexChanged += (s, e) => { if (!viewUpdating && v.SelectedItem != null) EditValue = v.SelectedItem; };
            v.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EditValue = v.Text; };
            return v;
        }
        bool viewUpdating;
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var cb = v as ToolStripComboBox;
            if (cb == null) return;
            viewUpdating = true;
            try { cb.Width = Width; cb.Text = Convert.ToString(EditValue); } finally { viewUpdating = false; }
        }
    }

    /// <summary>A bar of rich edit items; setting Control binds the items on it.</summary>
    public class RichEditControlBar : Bar
    {
        RichEditControl control;
        public RichEditControl Control
        {
            get { return control; }
            set
            {
                control = value;
                foreach (var l in ItemLinks) { var c = l.Item as IRichEditCommandItem; if (c != null && c.Control == null) c.Control = value; }
            }
        }
    }

    public class ChangeFontNameItem : RichEditCommandBarEditItem
    {
        internal override object ReadValue(RichEditControl c) { var f = c.SelectionFont; return f == null ? string.Empty : f.FontFamily.Name; }
        internal override void Apply(RichEditControl c, object value) { var s = Convert.ToString(value); if (!string.IsNullOrEmpty(s)) RichEditCommands.SetFontName(c, s); }
        internal override IEnumerable<object> Choices { get { return FontFamily.Families.Select(f => (object)f.Name); } }
    }

    public class ChangeFontSizeItem : RichEditCommandBarEditItem
    {
        internal override object ReadValue(RichEditControl c) { var f = c.SelectionFont; return f == null ? (object)string.Empty : f.SizeInPoints; }
        internal override void Apply(RichEditControl c, object value) { float size; if (float.TryParse(Convert.ToString(value), out size)) RichEditCommands.SetFontSize(c, size); }
        internal override IEnumerable<object> Choices { get { return new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }; } }
    }

    public class ChangeStyleItem : RichEditCommandBarEditItem { }
    public class ChangeTableBorderLineStyleItem : RichEditCommandBarEditItem { }
    public class ChangeTableBorderLineWeightItem : RichEditCommandBarEditItem { }
    public class ClipboardBar : RichEditControlBar { }
    public class FontBar : RichEditControlBar { }
    public class ParagraphBar : RichEditControlBar { }
    public class IllustrationsBar : RichEditControlBar { }
    public class TableStylesBar : RichEditControlBar { }
    public class TableAlignmentBar : RichEditControlBar { }

    // Sub menus.
    public class SelectTableElementsItem : RichEditCommandBarSubItem { }
    public class ChangeTableBordersItem : RichEditCommandBarSubItem { }
    public class DeleteTableElementsItem : RichEditCommandBarSubItem { }
    public class ToggleTableAutoFitItem : RichEditCommandBarSubItem { }
    public class ChangeSectionPageMarginsItem : RichEditCommandBarSubItem { }
    public class ChangeSectionPageOrientationItem : RichEditCommandBarSubItem { }
    public class ChangeSectionColumnsItem : RichEditCommandBarSubItem { }
    public class InsertBreakItem : RichEditCommandBarSubItem { }
    public class ChangeSectionLineNumberingItem : RichEditCommandBarSubItem { }
    public class ChangeTextCaseItem : RichEditCommandBarSubItem { }
    public class ChangeParagraphLineSpacingItem : RichEditCommandBarSubItem { }

    // Items that run a RichTextBox command.
    public class CutItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Cut(); } internal override bool IsEnabled(RichEditControl c) { return c.SelectionLength > 0; } }
    public class CopyItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Copy(); } internal override bool IsEnabled(RichEditControl c) { return c.SelectionLength > 0; } }
    public class PasteItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Paste(); } }
    public class PasteSpecialItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Paste(DataFormats.GetFormat(DataFormats.UnicodeText)); } }
    public class UndoItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Undo(); } internal override bool IsEnabled(RichEditControl c) { return c.CanUndo; } }
    public class RedoItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Redo(); } internal override bool IsEnabled(RichEditControl c) { return c.CanRedo; } }
    public class ToggleFontBoldItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { RichEditCommands.ToggleStyle(c, FontStyle.Bold); } internal override bool IsChecked(RichEditControl c) { return RichEditCommands.HasStyle(c, FontStyle.Bold); } }
    public class ToggleFontItalicItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { RichEditCommands.ToggleStyle(c, FontStyle.Italic); } internal override bool IsChecked(RichEditControl c) { return RichEditCommands.HasStyle(c, FontStyle.Italic); } }
    public class ToggleFontUnderlineItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { RichEditCommands.ToggleStyle(c, FontStyle.Underline); } internal override bool IsChecked(RichEditControl c) { return RichEditCommands.HasStyle(c, FontStyle.Underline); } }
    public class ToggleFontStrikeoutItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { RichEditCommands.ToggleStyle(c, FontStyle.Strikeout); } internal override bool IsChecked(RichEditControl c) { return RichEditCommands.HasStyle(c, FontStyle.Strikeout); } }
    public class ToggleFontSuperscriptItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionCharOffset = c.SelectionCharOffset > 0 ? 0 : 4; } internal override bool IsChecked(RichEditControl c) { return c.SelectionCharOffset > 0; } }
    public class ToggleFontSubscriptItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionCharOffset = c.SelectionCharOffset < 0 ? 0 : -4; } internal override bool IsChecked(RichEditControl c) { return c.SelectionCharOffset < 0; } }
    public class ToggleParagraphAlignmentLeftItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionAlignment = HorizontalAlignment.Left; } internal override bool IsChecked(RichEditControl c) { return c.SelectionAlignment == HorizontalAlignment.Left; } }
    public class ToggleParagraphAlignmentCenterItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionAlignment = HorizontalAlignment.Center; } internal override bool IsChecked(RichEditControl c) { return c.SelectionAlignment == HorizontalAlignment.Center; } }
    public class ToggleParagraphAlignmentRightItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionAlignment = HorizontalAlignment.Right; } internal override bool IsChecked(RichEditControl c) { return c.SelectionAlignment == HorizontalAlignment.Right; } }
    public class ToggleBulletedListItem : RichEditCommandBarCheckItem { internal override void Execute(RichEditControl c) { c.SelectionBullet = !c.SelectionBullet; } internal override bool IsChecked(RichEditControl c) { return c.SelectionBullet; } }
    public class IncreaseIndentItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.SelectionIndent += RichEditCommands.IndentStep; } }
    public class DecreaseIndentItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.SelectionIndent = Math.Max(0, c.SelectionIndent - RichEditCommands.IndentStep); } }
    public class FontSizeIncreaseItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.ChangeSize(c, +1); } }
    public class FontSizeDecreaseItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.ChangeSize(c, -1); } }
    public class ClearFormattingItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.SelectionFont = c.Font; c.SelectionColor = c.ForeColor; c.SelectionBackColor = c.BackColor; c.SelectionCharOffset = 0; } }
    public class ChangeFontColorItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.PickColor(c, false); } }
    public class ChangeFontBackColorItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.PickColor(c, true); } }
    public class ShowFontFormItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.PickFont(c); } }
    public class MakeTextUpperCaseItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.ReplaceSelection(c, s => s.ToUpper()); } }
    public class MakeTextLowerCaseItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.ReplaceSelection(c, s => s.ToLower()); } }
    public class ToggleTextCaseItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { RichEditCommands.ReplaceSelection(c, RichEditCommands.ToggleCase); } }
    public class ZoomInItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.ZoomFactor = Math.Min(5f, c.ZoomFactor + 0.1f); } }
    public class ZoomOutItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.ZoomFactor = Math.Max(0.2f, c.ZoomFactor - 0.1f); } }
    public class FileNewItem : RichEditCommandBarButtonItem { internal override void Execute(RichEditControl c) { c.Clear(); } }

    // Items without a RichTextBox counterpart: plain items that raise ItemClick.
    public class AddSpacingAfterParagraphItem : RichEditCommandBarButtonItem { }
    public class AddSpacingBeforeParagraphItem : RichEditCommandBarButtonItem { }
    public class ChangePageColorItem : RichEditCommandBarButtonItem { }
    public class ChangeSectionPaperKindItem : RichEditCommandBarButtonItem { }
    public class ChangeTableBorderColorItem : RichEditCommandBarButtonItem { }
    public class ChangeTableCellsShadingItem : RichEditCommandBarButtonItem { }
    public class DeleteTableColumnsItem : RichEditCommandBarButtonItem { }
    public class DeleteTableItem : RichEditCommandBarButtonItem { }
    public class DeleteTableRowsItem : RichEditCommandBarButtonItem { }
    public class EditPageFooterItem : RichEditCommandBarButtonItem { }
    public class EditPageHeaderItem : RichEditCommandBarButtonItem { }
    public class FileOpenItem : RichEditCommandBarButtonItem { }
    public class FileSaveAsItem : RichEditCommandBarButtonItem { }
    public class FileSaveItem : RichEditCommandBarButtonItem { }
    public class FindItem : RichEditCommandBarButtonItem { }
    public class InsertBookmarkItem : RichEditCommandBarButtonItem { }
    public class InsertColumnBreakItem : RichEditCommandBarButtonItem { }
    public class InsertHyperlinkItem : RichEditCommandBarButtonItem { }
    public class InsertPageBreakItem : RichEditCommandBarButtonItem { }
    public class InsertPageCountItem : RichEditCommandBarButtonItem { }
    public class InsertPageNumberItem : RichEditCommandBarButtonItem { }
    public class InsertPictureItem : RichEditCommandBarButtonItem { }
    public class InsertSectionBreakEvenPageItem : RichEditCommandBarButtonItem { }
    public class InsertSectionBreakNextPageItem : RichEditCommandBarButtonItem { }
    public class InsertSectionBreakOddPageItem : RichEditCommandBarButtonItem { }
    public class InsertSymbolItem : RichEditCommandBarButtonItem { }
    public class InsertTableColumnToLeftItem : RichEditCommandBarButtonItem { }
    public class InsertTableColumnToRightItem : RichEditCommandBarButtonItem { }
    public class InsertTableItem : RichEditCommandBarButtonItem { }
    public class InsertTableRowAboveItem : RichEditCommandBarButtonItem { }
    public class InsertTableRowBelowItem : RichEditCommandBarButtonItem { }
    public class InsertTextBoxItem : RichEditCommandBarButtonItem { }
    public class MergeTableCellsItem : RichEditCommandBarButtonItem { }
    public class PrintItem : RichEditCommandBarButtonItem { }
    public class PrintPreviewItem : RichEditCommandBarButtonItem { }
    public class QuickPrintItem : RichEditCommandBarButtonItem { }
    public class RemoveSpacingAfterParagraphItem : RichEditCommandBarButtonItem { }
    public class RemoveSpacingBeforeParagraphItem : RichEditCommandBarButtonItem { }
    public class ReplaceItem : RichEditCommandBarButtonItem { }
    public class ResetTableCellsAllBordersItem : RichEditCommandBarButtonItem { }
    public class SelectTableCellItem : RichEditCommandBarButtonItem { }
    public class SelectTableColumnItem : RichEditCommandBarButtonItem { }
    public class SelectTableItem : RichEditCommandBarButtonItem { }
    public class SelectTableRowItem : RichEditCommandBarButtonItem { }
    public class SetDoubleParagraphSpacingItem : RichEditCommandBarButtonItem { }
    public class SetLandscapePageOrientationItem : RichEditCommandBarButtonItem { }
    public class SetModerateSectionPageMarginsItem : RichEditCommandBarButtonItem { }
    public class SetNarrowSectionPageMarginsItem : RichEditCommandBarButtonItem { }
    public class SetNormalSectionPageMarginsItem : RichEditCommandBarButtonItem { }
    public class SetPortraitPageOrientationItem : RichEditCommandBarButtonItem { }
    public class SetSectionLineNumberingContinuousItem : RichEditCommandBarButtonItem { }
    public class SetSectionLineNumberingNoneItem : RichEditCommandBarButtonItem { }
    public class SetSectionLineNumberingRestartNewPageItem : RichEditCommandBarButtonItem { }
    public class SetSectionLineNumberingRestartNewSectionItem : RichEditCommandBarButtonItem { }
    public class SetSectionOneColumnItem : RichEditCommandBarButtonItem { }
    public class SetSectionThreeColumnsItem : RichEditCommandBarButtonItem { }
    public class SetSectionTwoColumnsItem : RichEditCommandBarButtonItem { }
    public class SetSesquialteralParagraphSpacingItem : RichEditCommandBarButtonItem { }
    public class SetSingleParagraphSpacingItem : RichEditCommandBarButtonItem { }
    public class SetWideSectionPageMarginsItem : RichEditCommandBarButtonItem { }
    public class ShowColumnsSetupFormItem : RichEditCommandBarButtonItem { }
    public class ShowDeleteTableCellsFormItem : RichEditCommandBarButtonItem { }
    public class ShowInsertTableCellsFormItem : RichEditCommandBarButtonItem { }
    public class ShowLineNumberingFormItem : RichEditCommandBarButtonItem { }
    public class ShowLineSpacingFormItem : RichEditCommandBarButtonItem { }
    public class ShowPageMarginsSetupFormItem : RichEditCommandBarButtonItem { }
    public class ShowParagraphFormItem : RichEditCommandBarButtonItem { }
    public class ShowSplitTableCellsForm : RichEditCommandBarButtonItem { }
    public class ShowTableOptionsFormItem : RichEditCommandBarButtonItem { }
    public class ShowTablePropertiesFormItem : RichEditCommandBarButtonItem { }
    public class SplitTableItem : RichEditCommandBarButtonItem { }
    public class SwitchToDraftViewItem : RichEditCommandBarButtonItem { }
    public class SwitchToPrintLayoutViewItem : RichEditCommandBarButtonItem { }
    public class SwitchToSimpleViewItem : RichEditCommandBarButtonItem { }
    public class ToggleFontDoubleStrikeoutItem : RichEditCommandBarCheckItem { }
    public class ToggleFontDoubleUnderlineItem : RichEditCommandBarCheckItem { }
    public class ToggleMultiLevelListItem : RichEditCommandBarCheckItem { }
    public class ToggleNumberingListItem : RichEditCommandBarCheckItem { }
    public class ToggleParagraphAlignmentJustifyItem : RichEditCommandBarCheckItem { }
    public class ToggleParagraphSuppressLineNumbersItem : RichEditCommandBarCheckItem { }
    public class ToggleShowHorizontalRulerItem : RichEditCommandBarCheckItem { }
    public class ToggleShowTableGridLinesItem : RichEditCommandBarCheckItem { }
    public class ToggleShowVerticalRulerItem : RichEditCommandBarCheckItem { }
    public class ToggleShowWhitespaceItem : RichEditCommandBarCheckItem { }
    public class ToggleTableAutoFitContentsItem : RichEditCommandBarCheckItem { }
    public class ToggleTableAutoFitWindowItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsAllBordersItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsBottomBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsBottomCenterAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsBottomLeftAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsBottomRightAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsInsideBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsInsideHorizontalBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsInsideVerticalBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsLeftBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsMiddleCenterAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsMiddleLeftAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsMiddleRightAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsOutsideBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsRightBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsTopBorderItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsTopCenterAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsTopLeftAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableCellsTopRightAlignmentItem : RichEditCommandBarCheckItem { }
    public class ToggleTableFixedColumnWidthItem : RichEditCommandBarCheckItem { }
}
