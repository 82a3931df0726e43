/*
 * A topmost tool window that hosts the clipboard history list. It loads the list's keep-visible
 * flag and the window size from the general settings when it is built, and writes them back while
 * closing. Escape closes it, the configured quick-paste hotkey moves the selection down, and typed
 * characters pick rows by number shortcut. Closing from outside and re-activation after load are
 * both deferred through timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    public class FormEnhancedClipboard : Form, IEnhancedClipboardForm
    {
        private const string WindowTitle = @"Clipbard History";

        private System.ComponentModel.IContainer components;
        private ClipboardHistoryControl clipboardHistoryControl;
        private Timer timerClose;
        private Timer timerActivated;
        private bool IgnoreFirstFocus = true;

        public FormEnhancedClipboard()
        {
            InitializeComponent();
            LoadConfig();
        }

        /// <summary>
        /// Detaches the key handlers first so no more keystrokes reach the list. The 10 ms
        /// timerClose then calls Close on a later tick instead of inside the caller.
        /// </summary>
        public void CloseWindow()
        {
            KeyDown -= FormEnhancedClipboardKeyDown;
            KeyPress -= FormEnhancedClipboardKeyPress;
            timerClose.Start();
        }

        public void SetReadOnly()
        {
            clipboardHistoryControl.SetReadOnly();
        }

        public IClipboardHistory HistoryControl
        {
            get { return clipboardHistoryControl; }
        }

        public void ShowHotkeyDescription(string hotkeydesc)
        {
            // The hotkey moves to the title instead. With a non-empty description the title
            // becomes the localized caption, then " - ", then the description.
            HistoryControl.DisplayedHotkey(string.Empty);
            this.Text = CommandHelper.IsNullOrEmpty(hotkeydesc) ? Localization.EnhancedClipboard : Localization.EnhancedClipboard + @" - " + hotkeydesc;
        }

        private void LoadConfig()
        {
            // Runs after InitializeComponent, so these values replace designer defaults such as
            // KeepVisible = false.
            var config = ConfigurationManager.Instance().GeneralConfigInfo;
            clipboardHistoryControl.KeepVisible = config.ClipFloatingKeepVisible;
            clipboardHistoryControl.ShowConfirmKey();
            Size = config.ClipFloatingSize;
        }

        private void SaveConfig()
        {
            // Writes into the shared settings instance; nothing here saves it to storage.
            GeneralSettings config = ConfigurationManager.Instance().GeneralConfigInfo;
            config.ClipFloatingKeepVisible = clipboardHistoryControl.KeepVisible;
            config.ClipFloatingSize = Size;
        }

        /// <summary>
        /// Runs for both Escape and timer-driven closes, so the size and the flag are written back
        /// either way.
        /// </summary>
        private void FormEnhancedClipboardFormClosing(object sender, FormClosingEventArgs e)
        {
            SaveConfig();
        }
        
        public void SetWindowPosition()
        {
            // Es importante modificar la posicion
            int width = Width;
            // Both dimensions are read before either is assigned, so setting Height cannot alter
            // the width value written back afterward.
            int height = Height;

            // Este fix es muy especifico y no se como es que Funciona.
            // El tema es que en primer lugar dejo como alto el ancho
            // ULTRA rarooo
            Height = height;
            Width = width;
        }
        private void FormEnhancedClipboardLoad(object sender, EventArgs e)
        {
            // Activates now and once more when timerActivated fires 200 ms later.
            Activate();
            timerActivated.Start();
        }
        private void FormEnhancedClipboardKeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is true, so keys reach the form before the hosted list. The hotkey is
            // compared with the full KeyData, modifiers included.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            else if ((int)e.KeyData == ConfigurationManager.Instance().GeneralConfigInfo.HotkeyQuickPaste)
            {
                MoveNextItem();
            }
        }
        private void FormEnhancedClipboardShown(object sender, EventArgs e)
        {
        }
        private void FormEnhancedClipboardActivated(object sender, EventArgs e)
        {
            IgnoreFirstFocus = false;
        }

        private void FormEnhancedClipboardKeyPress(object sender, KeyPressEventArgs e)
        {
            clipboardHistoryControl.SelectRowByNumberShortcut(e.KeyChar);
        }

        private void TimerCloseTick(object sender, EventArgs e)
        {
            Close();
        }

        private void ClipboardHistoryKeyDown(object sender, KeyEventArgs e)
        {
        }

        public void MoveNextItem()
        {
            clipboardHistoryControl.MoveSelectionDown();
        }

        private void TimerActivatedTick(object sender, EventArgs e)
        {
            Activate();
            // Stopping on the first tick makes the delayed activation happen only once.
            timerActivated.Stop();
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnhancedClipboard));
            timerClose = new Timer(components);
            timerActivated = new Timer(components);
            clipboardHistoryControl = new ClipboardHistoryControl();
            SuspendLayout();
            // 
            // timerClose
            // 
            timerClose.Interval = 10;
            timerClose.Tick += TimerCloseTick;
            // 
            // timerActivated
            // 
            timerActivated.Interval = 200;
            timerActivated.Tick += TimerActivatedTick;
            // 
            // clipboardHistoryControl
            // 
            resources.ApplyResources(clipboardHistoryControl, "clipboardHistory");
            clipboardHistoryControl.KeepVisible = false;
            clipboardHistoryControl.Name = "clipboardHistory";
            clipboardHistoryControl.KeyDown += ClipboardHistoryKeyDown;
            // 
            // FormEnhancedClipboard
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(clipboardHistoryControl);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEnhancedClipboard";
            ShowInTaskbar = false;
            TopMost = true;
            Activated += FormEnhancedClipboardActivated;
            FormClosing += FormEnhancedClipboardFormClosing;
            Load += FormEnhancedClipboardLoad;
            Shown += FormEnhancedClipboardShown;
            KeyDown += FormEnhancedClipboardKeyDown;
            KeyPress += FormEnhancedClipboardKeyPress;
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
