using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the program's own code opens: a timer on the test's UI thread
    /// runs while ShowDialog's loop does, and acts on the first shown form that matches.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Calls act on the matching form until it returns true. After 30 seconds the form is closed,
        /// so that a dialog that never reaches its state fails the test instead of hanging it.
        /// </summary>
        public static void WhenOpen<T>(Func<T, bool> act, Func<T, bool> match = null) where T : Form
        {
            // An earlier test's Application.Exit (the main window's CloseApplication) leaves a quit in
            // the thread's queue that would end the dialog's loop at once (under Mono): taken here.
            Application.DoEvents();
            var timer = new Timer { Interval = 50 };
            var clock = Stopwatch.StartNew();
            bool busy = false;
            timer.Tick += (s, e) =>
            {
                if (busy)
                    return;
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null)
                    return;
                busy = true;
                try
                {
                    bool done = clock.Elapsed > TimeSpan.FromSeconds(30);
                    if (done)
                        form.Close();
                    else
                        done = act(form);
                    if (done)
                        timer.Dispose();
                }
                finally
                {
                    busy = false;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog (under Mono a form of its own) as a user does: the path typed
        /// into the file name box, then Open or Save.
        /// </summary>
        public static void WhenFileDialogOpen(string path)
        {
            WhenOpen<Form>(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
                return true;
            }, f => f.GetType().Name == "DialogForm");
        }

        /// <summary>A control or value a form keeps in a private field (also of its base classes).</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private method of the program, as its own event would.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
