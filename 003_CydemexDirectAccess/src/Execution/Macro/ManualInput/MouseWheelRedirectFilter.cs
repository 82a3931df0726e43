/*
 * Message filter that moves mouse wheel messages aimed at child windows of one form onto the form
 * itself, unless the focused control needs the wheel for its own scrolling. The constructor tracks
 * the form's window handle through HandleCreated and HandleDestroyed, and PreFilterMessage reads
 * that handle for each message. Returning true drops the original after a copy is posted to the
 * form, while false lets normal dispatch continue.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LogLibrary;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Mask;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class MouseWheelRedirectFilter : IMessageFilter
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern bool IsChild(IntPtr hWndParent, IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        private IntPtr hwndForm = IntPtr.Zero;

        public MouseWheelRedirectFilter(Control redirectToForm)
        {
            if (!redirectToForm.IsHandleCreated)
            {
                // The handle is read once it exists, so the filter can be built before the form is
                // shown.
                redirectToForm.HandleCreated += new EventHandler(RedirectHandleCreated);
            }
            else
            {
                hwndForm = redirectToForm.Handle;
            }
            // Resetting to zero on destruction stops any posting, since the redirect branch
            // requires a nonzero handle.
            redirectToForm.HandleDestroyed += new EventHandler(RedirectHandleDestroyed);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                // Suppress wheel message if mouse is not over target
                bool sendScrollEvtToOriginalControl = true;

                // The focus test runs for every filtered message, wheel or not, and only the wheel
                // branch below uses its result.
                Control controlWithFocus = GetControlWithFocus();

                if (controlWithFocus != null)
                {
                    if (controlWithFocus is ComboBoxEdit)
                    {
                        // If the mouse wheel scrolling is used on a control without a 
                        // vertical scroll - a down arrow will be inserted in a 
                        // TextEdit controller (causing BUG #1242)
                        sendScrollEvtToOriginalControl = false;
                    }
                    //BUG #1315 Fix
                    else if (controlWithFocus is CheckedListBoxControl)
                    {
                        CheckedListBoxControl chkListBox1 = controlWithFocus as CheckedListBoxControl;

                        CheckedListBoxViewInfo viewer = chkListBox1.GetViewInfo() as CheckedListBoxViewInfo;

                        // A list that fits without a vertical scroll bar lets the wheel go to the
                        // form, while one that needs scrolling keeps it.
                        sendScrollEvtToOriginalControl = !viewer.IsNeededVScroll;
                    }
                    else if (controlWithFocus is DevExpress.XtraTreeList.TreeList)
                    {
                        DevExpress.XtraTreeList.TreeList treeList = controlWithFocus as DevExpress.XtraTreeList.TreeList;
                        // The tree keeps the wheel whenever its visible row count differs from
                        // Nodes.Count.
                        if (treeList.ViewInfo.VisibleRowCount!= treeList.Nodes.Count) //SCROLLING is needed
                        {
                            sendScrollEvtToOriginalControl= false;
                        }
                    }
                    else if (controlWithFocus is TextBoxMaskBox)
                    {
                        // A focused TextBoxMaskBox belongs to an editor, and the editor keeps the
                        // wheel only when it is a MemoEdit with vertical scroll bars.
                        MemoEdit memoEdit = ((controlWithFocus as TextBoxMaskBox).OwnerEdit) as MemoEdit;
                        if (memoEdit != null)
                        {
                            if (memoEdit.Properties.ScrollBars == ScrollBars.Vertical)
                            {
                                sendScrollEvtToOriginalControl = false;
                            }
                        }
                    }
                }

                // 0x20a is WM_MOUSEWHEEL, and every other message passes through.
                if (m.Msg == 0x20a)
                {
                    if (hwndForm != IntPtr.Zero)
                    {
                        // Only messages addressed to windows inside the form are redirected, so
                        // wheel input elsewhere is left alone.
                        if (IsChild(hwndForm, m.HWnd))
                        {
                            // MouseWheel message.
                            if (sendScrollEvtToOriginalControl)
                            {
                                // Send the message to our form.
                                IntPtr retval = PostMessage(hwndForm, m.Msg, m.WParam, m.LParam);
                                // PostMessage queues the copy without waiting and its result is
                                // not checked, so the original is discarded even if posting did
                                // not succeed.
                                return true;	// Kill it
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the message is let through unchanged.
                Logger.Main.LogException("Exception in PostMessageFilter", ex);
                return false;
            }
        }

        private Control GetControlWithFocus()
        {
            Control controlWithFocus = null;

            // GetFocus returns the focus window of the calling thread's queue, and
            // Control.FromHandle gives null when that window is not a WinForms control, so the
            // result may be null.
            IntPtr focusHanlde = GetFocus();

            if (focusHanlde != IntPtr.Zero)
            {
                controlWithFocus = Control.FromHandle(focusHanlde);
            }

            return controlWithFocus;
        }


        private void RedirectHandleCreated(object sender, EventArgs e)
        {
            hwndForm = (sender as Control).Handle;
        }

        private void RedirectHandleDestroyed(object sender, EventArgs e)
        {
            hwndForm = IntPtr.Zero;
        }
    }
}
