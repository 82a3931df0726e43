// Stand-in for the DevExpress library (DevExpress.XtraEditors.ViewInfo and .Drawing: layout figures
// and painters of the editors), built on plain Windows Forms. The figures are read from the
// Windows Forms control itself. Only the members the program uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Something whose height follows its content at a given width.</summary>
    public interface IHeightAdaptable
    {
        int CalcHeight(GraphicsCache cache, int width);
    }

    /// <summary>Layout of a memo edit: its client area, its text area and its border.</summary>
    public class MemoEditViewInfo : IHeightAdaptable
    {
        private readonly MemoEdit _owner;

        public MemoEditViewInfo(MemoEdit owner)
        {
            _owner = owner;
            ClientRect = owner.ClientRectangle;
            int scroll = owner.ScrollBars == ScrollBars.Vertical || owner.ScrollBars == ScrollBars.Both ? SystemInformation.VerticalScrollBarWidth : 0;
            MaskBoxRect = new Rectangle(ClientRect.X, ClientRect.Y, Math.Max(0, ClientRect.Width - scroll), ClientRect.Height);
            BorderPainter = new BorderPainter(owner);
        }

        public Rectangle ClientRect { get; }
        public Rectangle MaskBoxRect { get; }
        public BorderPainter BorderPainter { get; }

        /// <summary>Height of the memo's text wrapped at <paramref name="width"/>.</summary>
        int IHeightAdaptable.CalcHeight(GraphicsCache cache, int width)
        {
            string text = _owner.Text;
            if (string.IsNullOrEmpty(text)) text = " ";
            var flags = TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix | (_owner.WordWrap ? TextFormatFlags.WordBreak : 0);
            Size size = cache?.Graphics != null
                ? TextRenderer.MeasureText(cache.Graphics, text, _owner.Font, new Size(Math.Max(1, width), int.MaxValue), flags)
                : TextRenderer.MeasureText(text, _owner.Font, new Size(Math.Max(1, width), int.MaxValue), flags);
            return size.Height;
        }
    }

    /// <summary>The border of an editor: turns client bounds into outer bounds.</summary>
    public class BorderPainter
    {
        private readonly Control _owner;

        internal BorderPainter(Control owner) { _owner = owner; }

        public Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e)
        {
            Rectangle r = e?.Bounds ?? Rectangle.Empty;
            int bw = Math.Max(0, (_owner.Width - _owner.ClientSize.Width) / 2);
            int bh = Math.Max(0, (_owner.Height - _owner.ClientSize.Height) / 2);
            r.Inflate(bw, bh);
            return r;
        }
    }

    /// <summary>Layout of a list box and of its items.</summary>
    public class BaseListBoxViewInfo
    {
        protected readonly ListBox Owner;

        public BaseListBoxViewInfo(ListBox owner) { Owner = owner; }

        /// <summary>Whether the items are taller than the list (a vertical scroll bar is needed).</summary>
        public bool IsNeededVScroll => Owner != null && Owner.Items.Count * Math.Max(1, Owner.ItemHeight) > Owner.ClientSize.Height;

        public class ItemInfo
        {
            public Rectangle Bounds { get; set; }
            public int Index { get; set; } = -1;
            public object Item { get; set; }
            public string Text { get; set; }
            public DrawItemState State { get; set; }
        }
    }

    public class CheckedListBoxViewInfo : BaseListBoxViewInfo
    {
        public CheckedListBoxViewInfo(CheckedListBox owner) : base(owner) { }

        public class CheckedItemInfo : ItemInfo
        {
            public DevExpress.XtraEditors.Drawing.CheckObjectInfoArgs CheckArgs { get; } = new DevExpress.XtraEditors.Drawing.CheckObjectInfoArgs();
            public CheckState CheckState { get => CheckArgs.CheckState; set => CheckArgs.CheckState = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Drawing surface and bounds handed to a painter.</summary>
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(object viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public object ViewInfo { get; }
    }

    /// <summary>The check box glyph of an item.</summary>
    public class CheckObjectInfoArgs : ObjectInfoArgs
    {
        public CheckStyles CheckStyle { get; set; }
        public CheckState CheckState { get; set; }
    }

    /// <summary>Base of the painters of the editors.</summary>
    public class BaseControlPainter
    {
    }

    /// <summary>Draws the items of a checked list box: the check glyph (none when CheckStyle is not a defined style) and the text.</summary>
    public class PainterCheckedListBox : BaseControlPainter
    {
        public void DrawItem(ControlGraphicsInfoArgs info, BaseListBoxViewInfo.ItemInfo itemInfo, ListBoxDrawItemEventArgs e) =>
            DrawItemCore(info, itemInfo, e);

        protected virtual void DrawItemCore(ControlGraphicsInfoArgs info, BaseListBoxViewInfo.ItemInfo itemInfo, ListBoxDrawItemEventArgs e)
        {
            Graphics g = info?.Graphics ?? e?.Graphics;
            if (g == null || itemInfo == null) return;
            Rectangle r = itemInfo.Bounds;
            bool selected = (itemInfo.State & DrawItemState.Selected) != 0;
            using (var back = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.Window)) g.FillRectangle(back, r);
            int x = r.X + 2;
            if (itemInfo is CheckedListBoxViewInfo.CheckedItemInfo ci && Enum.IsDefined(typeof(CheckStyles), ci.CheckArgs.CheckStyle))
            {
                var state = ci.CheckArgs.CheckState == CheckState.Checked ? CheckBoxState.CheckedNormal
                    : ci.CheckArgs.CheckState == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
                Size glyph = CheckBoxRenderer.GetGlyphSize(g, state);
                CheckBoxRenderer.DrawCheckBox(g, new Point(x, r.Y + (r.Height - glyph.Height) / 2), state);
                x += glyph.Width + 3;
            }
            TextRenderer.DrawText(g, itemInfo.Text ?? Convert.ToString(itemInfo.Item), Control.DefaultFont,
                new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height), selected ? SystemColors.HighlightText : SystemColors.WindowText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
