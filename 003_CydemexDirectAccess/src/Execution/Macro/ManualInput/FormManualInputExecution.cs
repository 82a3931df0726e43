/*
 * Dialog that collects user input for manual-input macros. It hosts either one ManualInputControl
 * placed directly on the form or many controls stacked in a scrolling panel.
 * LoadValuesSingleManualInput or LoadMultipleControls must run before the form is shown; both size
 * the form from the controls' heights and widths and the working area of the screen under the
 * cursor. After closing, GetResult (single mode) or GetMultipleResults (multi mode) reads the
 * values. A control's edit request instead closes the form as Cancel with RequestManualInputEdit
 * set. Once the user drags the height, automatic height changes stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.Helpers;
using System.Collections.Generic;
using System.Linq;
using LogLibrary;
using System.Diagnostics;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public partial class FormManualInputExecution : Form
    {
        /// <summary>
        /// Set only by LoadValuesSingleManualInput. In multi mode it stays null, which switches
        /// RecalculateFormHeight to summing panel children and makes GetResult return an empty
        /// string.
        /// </summary>
        private IManualInputControl firstManualInputControl;

        /// <summary>
        /// Null until one of the Load methods runs. FormClosed and GetMultipleResults iterate it.
        /// </summary>
        private List<IManualInputControl> manualInputControls;

        /// <summary>
        /// Filled by GetAvailableScreenSize. Height is measured from the form's current Top down to
        /// the working area minus the reserved strip; width is 75% of the working area.
        /// </summary>
        private int availableScreenHeight;
        private int availableScreenWidth;
        /// <summary>
        /// Height of the form with only the button bar, captured before any input control is added.
        /// It is the base that all height sums start from.
        /// </summary>
        private int originalHeight;
        private int MIN_WIDTH = 400;
        private float MAX_WIDTH_PERCENTAGE = 0.75f;
        /// <summary>
        /// Share of working-area height kept free at the bottom. On a 1000-pixel area that is 40
        /// pixels.
        /// </summary>
        private float TASKBAR_TIP_AREA_PERCENTAGE = 0.04f;

        /// <summary>
        /// Set by ResizeEnd when the user changed the height. It stops RecalculateFormHeight and
        /// the screen-height clamp from overriding the user's size.
        /// </summary>
        private bool hasUserResized;
        private int beforeResizingFormHeight;
        /// <summary>
        /// Registered in LoadMultipleControls and removed in FormClosed so the application-wide
        /// filter does not outlive the form.
        /// </summary>
        private MouseWheelRedirectFilter wheelFilter;

        public FormManualInputExecution() {
            this.InitializeComponent();

            this.Icon = Start.MainIcon;

            // Read right after InitializeComponent, so it reflects the designer height before any
            // content is added.
            this.originalHeight = this.Height;

            this.pnlManualInputContent.MouseWheel += new MouseEventHandler(pnlPrincipal_MouseWheel);

            // Null means no edit was requested. Callers can test this after the dialog closes with
            // Cancel.
            this.RequestManualInputEdit = null;
        }

        private bool manualShowPreview;
        public bool ShowPreview
        {
            get { return this.manualShowPreview; }
            set { this.manualShowPreview = value; }
        }

        /// <summary>
        /// Set only by the edit-request handler, just before the form closes.
        /// </summary>
        private ManualInputEditInfo requestManualInputEdit;
        public ManualInputEditInfo RequestManualInputEdit
        {
            get { return this.requestManualInputEdit; }
            private set { this.requestManualInputEdit = value; }
        }


        /// <summary>
        /// Single-input mode. The control is added to the form itself, not to the content panel,
        /// and the panel stays hidden. The form grows by the control's height, and the minimum
        /// height is pinned to the result so the user cannot shrink it below the content. Height
        /// and edit-request events are then hooked.
        /// </summary>
        public void LoadValuesSingleManualInput(MacroContext ctx, string title, IMacro macro, string fullExpressionText)
        {
            string newTitle = null;

            this.firstManualInputControl = this.CreateManualInputControlInstance();

            int minWidth = 400;

            this.manualInputControls = new List<IManualInputControl>();
            this.pnlManualInputContent.Visible = false;

            if (this.firstManualInputControl != null)
            {
                this.firstManualInputControl.AssociatedMacroText = fullExpressionText;
                this.firstManualInputControl.LoadData(ctx, true, true);
                (this.firstManualInputControl as Control).Dock = DockStyle.Top;
                (this.firstManualInputControl as Control).TabIndex = 1;
                this.manualInputControls.Add(this.firstManualInputControl);
                this.pnlManualInputContent.Visible = false;
                this.Controls.Add(this.firstManualInputControl as Control);
                newTitle = this.firstManualInputControl.Title;

                this.SetFormWidthAndPosition(this.firstManualInputControl.OptimalWidth, false);

                Size controlSize = this.firstManualInputControl.GetControlSize();

                this.Height = this.Height + controlSize.Height;

                this.MinimumSize = new System.Drawing.Size(
                    this.MinimumSize.Width,
                    this.Height
                 );

                this.firstManualInputControl.OnRecalcultateFormHeight += new EventHandler(firstManualInputControl_OnRecalcultateFormHeight);
                this.firstManualInputControl.OnRequestManualInputEdit += new EventHandler(firstManualInputControl_OnRequestManualInputEdit);
            }

            // A static object shared by ManualInputControl instances; it is disposed and cleared
            // once loading finishes.
            if (ManualInputControl.GraphicObject != null)
            {
                ManualInputControl.GraphicObject.Dispose();
                ManualInputControl.GraphicObject = null;
            }

            // Falls back to the caller's title when the control supplies none.
            this.Text = CommandHelper.IsNullOrEmpty(newTitle) ? title : newTitle;

            this.lblManualInputSize.Visible = false;

            // Width is at least 400 and grows to the control's optimal width when that is larger.
            // OptimalWidth 650 gives 650; 300 or 0 gives 400. The value is applied with
            // forceUserValue so SetFormWidthAndPosition does not clamp it.
            int adjustedWidth = minWidth;

            if (this.firstManualInputControl != null
                && this.firstManualInputControl.OptimalWidth != 0
                && this.firstManualInputControl.OptimalWidth > minWidth)
            {
                adjustedWidth = this.firstManualInputControl.OptimalWidth;
            }

            this.SetFormWidthAndPosition(adjustedWidth, true);

            // Runs after the size is set and may cut the height down to the space left below the
            // form's top edge.
            this.GetAvailableScreenSize();
        }

        /// <summary>
        /// True only while LoadMultipleControls runs, so height-change events raised while controls
        /// load are ignored.
        /// </summary>
        private bool isBulkLoading;

        /// <summary>
        /// Multi-input mode. One control is built per distinct OriginalExpression and docked to the
        /// top of the scrolling panel. Height is the base height plus each distinct control's
        /// height. Width is the widest optimal width (clamped) when width is 0, otherwise the given
        /// width as is.
        /// </summary>
        public void LoadMultipleControls(
            List<ManualInputInfoForForm> data,
            string title,
            int width,
            bool hideCheckBoxes
        ) {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            try {
                this.isBulkLoading = true;

                int maxControlWidth = 0;

                this.Text = title;
                this.manualInputControls = new List<IManualInputControl>();
                Control rootControl = pnlManualInputContent;
                pnlManualInputContent.AutoScroll = true;

                Dictionary<string, IManualInputControl> loadedControls = new Dictionary<string, IManualInputControl>();

                int totalHeight = this.originalHeight;

                List<Control> newCtls = new List<Control>();

                // Iterates backwards because, with Dock Top, the control added last to a parent
                // docks highest. data[0] therefore ends up at the top and the list reads in its
                // original order.
                for (int i = data.Count - 1; i >= 0; i--) {
                    IManualInputControl miControl = this.CreateManualInputControlInstance();
                    (miControl as Control).Name = "miControl" + i;

                    if (miControl != null) {
                        miControl.OnRequestManualInputEdit += new EventHandler(firstManualInputControl_OnRequestManualInputEdit);
                        miControl.IsFirstDisplayedElement = (i == 0);

                        // A repeated expression reuses the control already created for it, and
                        // that control takes the lower index as its TabIndex. Each expression thus
                        // has one control and one entry in GetMultipleResults.
                        if (loadedControls.ContainsKey(data[i].OriginalExpression)) {
                            Control existingCtl = loadedControls[data[i].OriginalExpression] as Control;
                            rootControl.Controls.Remove(existingCtl);
                            rootControl.Controls.Add(existingCtl);
                            existingCtl.TabIndex = i;
                        } else {
                            loadedControls.Add(data[i].OriginalExpression, miControl);
                            this.manualInputControls.Add(miControl);
                            miControl.AssociatedMacroText = data[i].OriginalExpression;
                            miControl.OnRecalcultateFormHeight += new EventHandler(firstManualInputControl_OnRecalcultateFormHeight);
                            MacroContext Ctx = new MacroContext(data[i].MacroContents);
                            miControl.LoadData(Ctx, false, hideCheckBoxes);
                            (miControl as Control).Dock = DockStyle.Top;
                            (miControl as Control).TabIndex = i;
                            newCtls.Add(miControl as Control);

                            Size controlSize = miControl.GetControlSize();
                            totalHeight += controlSize.Height;

                            if (miControl.OptimalWidth > maxControlWidth) {
                                maxControlWidth = miControl.OptimalWidth;
                            }
                        }
                    }
                }

                if (ManualInputControl.GraphicObject != null) {
                    ManualInputControl.GraphicObject.Dispose();
                    ManualInputControl.GraphicObject = null;
                }

                // All new controls are added in one batch with layout suspended rather than
                // relaying out after each one.
                pnlManualInputContent.SuspendLayout();
                rootControl.Controls.AddRange(newCtls.ToArray());
                pnlManualInputContent.ResumeLayout();

                this.Height = totalHeight;

                this.GetAvailableScreenSize();

                if (width == 0) {
                    this.SetFormWidthAndPosition(maxControlWidth, false);
                }
                else {
                    this.SetFormWidthAndPosition(width, true);
                }

                this.lblManualInputSize.Visible = false;

                // Wraps the content panel in an application-wide message filter; FormClosed
                // removes it.
                wheelFilter = new MouseWheelRedirectFilter(this.pnlManualInputContent);
                Application.AddMessageFilter(wheelFilter);
            } finally {
                // Cleared even if loading throws, so later height-change events are not ignored
                // forever.
                this.isBulkLoading = false;

                sw.Stop();
            }
        }

        /// <summary>
        /// Shared by every control's edit request. It records the requesting control's macro text
        /// and closes the form with DialogResult.Cancel; RequestManualInputEdit tells this apart
        /// from a user cancel.
        /// </summary>
        private void firstManualInputControl_OnRequestManualInputEdit(object sender, EventArgs e)
        {
            string expr = (sender as IManualInputControl).AssociatedMacroText;

            ManualInputEditInfo info = new ManualInputEditInfo();
            info.AssociatedMacroText = expr;

            // Management of the request
            this.RequestManualInputEdit = info;

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pnlPrincipal_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Uses the screen under the mouse cursor. Example: working area 1000 high, Top 100, gives
        /// 1000 - 40 - 100 = 860 available. A taller form is cut to 860 unless the user has resized
        /// it.
        /// </summary>
        private void GetAvailableScreenSize() {
            Screen currentScreen = Screen.FromPoint(Cursor.Position);

            float taskBarSize = currentScreen.WorkingArea.Height * TASKBAR_TIP_AREA_PERCENTAGE;

            this.availableScreenHeight = (int)(currentScreen.WorkingArea.Height - taskBarSize - this.Top);
            this.availableScreenWidth = (int)(currentScreen.WorkingArea.Width * MAX_WIDTH_PERCENTAGE);

            if (this.Height > this.availableScreenHeight && hasUserResized == false)
            {
                this.Height = this.availableScreenHeight;
            }
        }

        void firstManualInputControl_OnRecalcultateFormHeight(object sender, EventArgs e)
        {
            if (this.isBulkLoading) {
                // do nothing
                return;
            }

            this.RecalculateFormHeight();
        }

        /// <summary>
        /// Rebuilds the height from originalHeight plus each control's RequestedHeight. In single
        /// mode, MinimumSize is cleared first so the form can shrink, then reset to the new height.
        /// In multi mode, it sums the panel's children, each of which is cast to
        /// ManualInputControl.
        /// </summary>
        private void RecalculateFormHeight()
        {
            if (this.hasUserResized == true)
            {
                // Returns before SuspendLayout, so skipping the finally block's ResumeLayout
                // leaves layout balanced.
                return;
            }

            try
            {
                int inputBoxHeight = originalHeight;

                if (this.firstManualInputControl != null)
                {
                    int originalWidth = this.MinimumSize.Width;
                    this.MinimumSize = new Size(0, 0);

                    inputBoxHeight += this.firstManualInputControl.RequestedHeight;

                    this.MinimumSize = new System.Drawing.Size(originalWidth, inputBoxHeight);

                    this.SuspendLayout();
                }
                else
                {
                    this.SuspendLayout();

                    foreach (Control ctl in pnlManualInputContent.Controls)
                    {
                        ManualInputControl miControl = ctl as ManualInputControl;
                        inputBoxHeight += miControl.RequestedHeight;
                    }
                }

                this.Height = inputBoxHeight;

                this.GetAvailableScreenSize();
                this.lblManualInputSize.Visible = false;
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private IManualInputControl CreateManualInputControlInstance()
        {
            IManualInputControl miControl = new ManualInputControl();
            return miControl;
        }

        /// <summary>
        /// Sets only Width. Zero gives 500. A forced value is used as is. Otherwise the value is
        /// raised to MIN_WIDTH or lowered to availableScreenWidth. With availableScreenWidth 1440,
        /// 300 gives 400, 2000 gives 1440 and 800 stays 800.
        /// </summary>
        private void SetFormWidthAndPosition(int ctlOptimalWidth, bool forceUserValue)
        {
            int defaultFormWidth = 500;

            int formWidth = ctlOptimalWidth;
            if (ctlOptimalWidth != 0)
            {
                if (forceUserValue == true)
                {
                    formWidth = ctlOptimalWidth;
                }
                else if (ctlOptimalWidth < MIN_WIDTH)
                {
                    formWidth = MIN_WIDTH;
                }
                else if (ctlOptimalWidth > this.availableScreenWidth)
                {
                    formWidth = this.availableScreenWidth;
                }
            }
            else
            {
                formWidth = defaultFormWidth;
            }

            this.Width = formWidth;
        }

        /// <summary>
        /// Reads only the single-mode control. Multi-mode callers must use GetMultipleResults.
        /// </summary>
        public MacroResult GetResult()
        {
            string dataProcessed = string.Empty;

            if (this.firstManualInputControl != null)
            {
                dataProcessed = this.firstManualInputControl.GetResults();
            }

            MacroResult result = new MacroResult();
            result.DataProcessed = dataProcessed;

            return result;
        }

        /// <summary>
        /// Activates the form and puts focus on the single-mode input so typing can start at once.
        /// </summary>
        private void ManualInputExecution_Load(object sender, EventArgs e)
        {
            this.Activate();

            if (this.firstManualInputControl != null)
            {
                (this.firstManualInputControl as Control).Focus();
            }
        }

        /// <summary>
        /// Removes the message filter and unhooks the handlers attached during loading, so the
        /// controls no longer call back into a closed form.
        /// </summary>
        private void ManualInputExecution_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (wheelFilter != null)
            {
                Application.RemoveMessageFilter(wheelFilter);
                wheelFilter = null;
            }

            pnlManualInputContent.MouseWheel -= new MouseEventHandler(pnlPrincipal_MouseWheel);

            this.manualInputControls.ForEach(m => {
                m.OnRequestManualInputEdit -= new EventHandler(firstManualInputControl_OnRequestManualInputEdit);
                m.OnRecalcultateFormHeight -= new EventHandler(firstManualInputControl_OnRecalcultateFormHeight);
            });
        }

        /// <summary>
        /// Keys are the controls' macro texts. The load step keeps one control per expression, so
        /// the keys are distinct.
        /// </summary>
        public Dictionary<string, string> GetMultipleResults() {
            return this.manualInputControls.ToDictionary(
                queryItem => queryItem.AssociatedMacroText,
                result => result.GetResults()
            );
        }

        private void pnlPrincipal_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the height at drag start so ResizeEnd can tell whether the height changed.
        /// </summary>
        private void ManualInputExecution_ResizeBegin(object sender, EventArgs e)
        {
            this.lblManualInputSize.Visible = true;
            beforeResizingFormHeight = this.Height;
        }

        private void ManualInputExecution_ResizeEnd(object sender, EventArgs e)
        {
            this.lblManualInputSize.Visible = false;

            // A width-only drag leaves hasUserResized false, so automatic height adjustment
            // continues.
            if (this.beforeResizingFormHeight != this.Height)
            {
                hasUserResized = true;
            }
        }

        /// <summary>
        /// Keeps the size label, shown only while dragging, in step with the current width.
        /// </summary>
        private void ManualInputExecution_Resize(object sender, EventArgs e)
        {
            this.lblManualInputSize.Text = string.Format(Strings.Manual_Box_Size, this.Width);
        }

        /// <summary>
        /// Calls RestoreTabStop on each panel child once the form is visible. In single mode the
        /// panel is empty, so nothing happens.
        /// </summary>
        private void ManualInputExecution_Shown(object sender, EventArgs e)
        {
            if (pnlManualInputContent.Controls.Count > 0)
            {
                foreach (Control ctl in pnlManualInputContent.Controls)
                {
                    (ctl as ManualInputControl).RestoreTabStop();
                }
            }
        }
    }
}
