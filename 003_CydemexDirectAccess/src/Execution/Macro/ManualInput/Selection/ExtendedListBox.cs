/*
 * A DevExpress checked list box that behaves as a single-choice list. Checking an item first
 * unchecks all others. Items toggle on click without list selection. The custom painter draws
 * every item with no item state and with the check style forced to the value -1.
 */
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    [System.ComponentModel.DesignerCategory("")]
    public class ExtendedListBox : CheckedListBoxControl
    {
        /// <summary>
        /// Clicking toggles the check; with selection turned off, the checked item is the only mark
        /// of the choice.
        /// </summary>
        public ExtendedListBox()
        {
            this.CheckOnClick = true;
            this.SelectionMode = SelectionMode.None;
        }

        protected override DevExpress.XtraEditors.Drawing.BaseControlPainter CreatePainter()
        {
            return new MyPainter();
        }

        /// <summary>
        /// Only checking clears the others. Unchecking an item leaves the rest untouched, so zero
        /// or one item is checked at a time.
        /// </summary>
        protected override void SetItemCheckStateCore(int index, CheckState value)
        {
            if (value == CheckState.Checked)
            {
                this.UnCheckAll();
            }
            base.SetItemCheckStateCore(index, value);
        }
    }

    public class MyPainter : DevExpress.XtraEditors.Drawing.PainterCheckedListBox
    {
        public MyPainter() { }

        /// <summary>
        /// Resets the item's draw state to None before drawing, so focus or hot state gives no
        /// extra highlight.
        /// </summary>
        protected override void DrawItemCore(DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs info, DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo.ItemInfo itemInfo, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            itemInfo.State = DrawItemState.None;
            ((DevExpress.XtraEditors.ViewInfo.CheckedListBoxViewInfo.CheckedItemInfo)itemInfo).CheckArgs.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            base.DrawItemCore(info, itemInfo, e);
        }
    }
}
