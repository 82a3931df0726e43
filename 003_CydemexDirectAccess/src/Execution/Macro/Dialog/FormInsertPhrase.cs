/*
 * Edits one macro command's phrase argument: the user types or picks a phrase short name or hint
 * name in the combo and chooses how a phrase is picked (fixed number, random or sequential). The
 * constructor starts a background load of all phrase names, and its completion fills the combo and
 * starts a background retrieval whose completion binds matching commands to the grid and sets the
 * info labels. Edits in the combo only set _shouldRefresh, and a one-second timer running while
 * the combo has focus turns that flag into a retrieval. _lockObj guards the name lists shared by
 * both workers, and _isSettingValue mutes change handlers while OnShown copies values from _mc. On
 * OK, OnClosing writes the choices back into _mc and keeps the dialog open when the combo is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;
using LogLibrary;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public partial class FormInsertPhrase : FormMacroAbstract
    {
        /// <summary>
        /// Raw name lists from the data facade, duplicates kept so RetrieveMatchingResults can
        /// count how many phrases share a name; null until the loader has assigned them.
        /// </summary>
        List<string> _allNames;
        List<string> _allShortNames;
        /// <summary>
        /// Distinct, ordered copies used only to fill the combo; they start empty, so
        /// FillComboNames adds nothing before loading ends.
        /// </summary>
        List<string> _sortedNames;
        List<string> _sortedShortNames;
        object _lockObj;
        /// <summary>
        /// Last retrieval result, null when the search text is empty or nothing matched; written on
        /// the worker thread and read in OnBgwRetrieveRunWorkerCompleted.
        /// </summary>
        MatchResultsByName _results;
        /// <summary>
        /// True while OnShown pushes stored values into controls, so the radio and combo handlers
        /// neither refill the combo nor start a retrieval.
        /// </summary>
        bool _isSettingValue;
        /// <summary>
        /// Count text built by the retrieval worker and shown in grpResult once the worker
        /// completes.
        /// </summary>
        string _countInfo;
        /// <summary>
        /// Bold variant of the grid font that marks the row chosen as fixed number; disposed in
        /// OnClosed.
        /// </summary>
        Font _defaultFont;
        /// <summary>
        /// Set by combo edits and cleared by OnTimerTick only once a retrieval has actually
        /// started.
        /// </summary>
        bool _shouldRefresh;


        /// <summary>
        /// The name load starts here, before the form is shown, with the progress picture visible
        /// until OnBgwLoaderRunWorkerCompleted hides it.
        /// </summary>
        public FormInsertPhrase()
        {
            InitializeComponent();

            ErrorMessage = Resources.InvalidPhrase;

            this.spnPhraseNumber.SetupValues(1, 1, 99);

            this.HelpArgument = Resources.vsmacro_inserPhrase;

            _sortedNames = new List<string>();
            _sortedShortNames = new List<string>();
            _lockObj = new object();
            // Leaves room for the 1-based row numbers drawn in gridView1_CustomDrawRowIndicator.
            gridView1.IndicatorWidth = 35;
            pbProgress.Visible = true;
            bgwInitialLoader.RunWorkerAsync();
            _defaultFont = new Font(grdPackages.Font.FontFamily, grdPackages.Font.Size, FontStyle.Bold);
        }

        /// <summary>
        /// Runs on bgwInitialLoader's thread. Both lists come from one call, and the sorted copies
        /// are built inside the lock so a concurrent retrieval never counts against a half-assigned
        /// list. Failures are only logged; the completed handler still fills the combo and
        /// retrieves with whatever lists exist.
        /// </summary>
        private void LoadAllNames()
        {
            try
            {
                lock (_lockObj)
                {
                    ConfigurationManager.Instance().DataFacade.GetAllPhraseNames(out _allShortNames, out _allNames);
                    // Example: short names "b", "a", "b" become "a", "b" for the combo, while
                    // _allShortNames still holds both "b" entries for counting.
                    _sortedShortNames = _allShortNames.Distinct().OrderBy(A => A).ToList(); 
                    _sortedNames = _allNames.Distinct().OrderBy(A => A).ToList();									
                }
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Error in LoadAllNames", ex);
            }
        }

        /// <summary>
        /// Wired to Load. The try/finally keeps _isSettingValue true for every control change below
        /// and clears it even if reading _mc throws.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            try
            {
                _isSettingValue = true;

                bool isHintKey = InsertCommandMacro.IsHintKey(_mc);
                gridView1.Images = _imgCollection;
                rbHintName.Checked = isHintKey;
                rbShortName.Checked = !isHintKey;

                cboPhraseShortName.EditValue = _mc.Argument;

                // The stored position decides the mode: empty gives fixed number 1, "Rnd" or "Seq"
                // (any case) give random or sequential, an integer gives that fixed number,
                // anything else falls back to random. Example: "seq" selects sequential, "7"
                // selects number 7, "x" selects random.
                string paramPhrasePosition = _mc.GetParameterValue(CommandEntity.Param_PhraseNumber);

                if (CommandHelper.IsNullOrEmpty(paramPhrasePosition))
	            {
                    rbNumber.Checked = true;
                    spnPhraseNumber.Value = 1;
	            }
                else
	            {
                    if (string.Compare(paramPhrasePosition, "Rnd", true) == 0)
                    {
                        rbRandom.Checked = true;
                    }
                    else if (string.Compare(paramPhrasePosition, "Seq", true) == 0)
                    {
                        rbSequential.Checked = true;
                    }
                    else
                    {
                        int num;

                        if (int.TryParse(paramPhrasePosition, out num))
	                    {
                            spnPhraseNumber.Value = num;
                            rbNumber.Checked = true;
	                    }
                        else
                        {
                            rbRandom.Checked = true;
                        }

                    }
	            }
            }
            finally
            {
                _isSettingValue = false;
            }
        }

        /// <summary>
        /// Only an OK result is validated; any other result closes without touching _mc. A failed
        /// update shows the error message and cancels the close so the user can correct the input.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if ( DialogResult == DialogResult.OK )
            {
                if (!UpdateCommand()) 
                {
                    ShowErrorValidationMessage();

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Convert.ToString turns a null EditValue into an empty string, so an empty combo returns
        /// false and leaves _mc unchanged. Otherwise the fetch type is ByShortName or ByName, and
        /// the phrase number is the spin value, "Seq" or "Rnd", with "Rnd" also when no radio of
        /// group 3 is checked. Example: sequential with text "greet" stores Argument "greet" and
        /// phrase number "Seq".
        /// </summary>
        private bool UpdateCommand()
        {
			bool isValid = !CommandHelper.IsNullOrEmpty(Convert.ToString(cboPhraseShortName.EditValue));

            if (isValid)
            {
			    _mc.Argument = cboPhraseShortName.EditValue.ToString();
                string paramPhraseFetchType;

                if (rbShortName.Checked)
                {
                    paramPhraseFetchType = Enums.PhraseFetchType.ByShortName.ToString();
                }
                else
                {
                    paramPhraseFetchType = Enums.PhraseFetchType.ByName.ToString();
                }

			    _mc.SetParameterValue(CommandEntity.P_PHRASEFETCHTYPE, paramPhraseFetchType);

                string paramPhraseNumber;

                if (rbNumber.Checked)
                {
                    paramPhraseNumber = spnPhraseNumber.Value.ToString();
                }
                else if (rbRandom.Checked)
                {
                    paramPhraseNumber = "Rnd";
                }
                else if (rbSequential.Checked)
                {
                    paramPhraseNumber = "Seq";
                }
                else
                {
                    paramPhraseNumber = "Rnd";
                }

                _mc.SetParameterValue(CommandEntity.Param_PhraseNumber, paramPhraseNumber);
            }

            return isValid;
        }

        /// <summary>
        /// Switching between short name and hint name swaps the list shown in the combo and
        /// recounts matches against the other raw list.
        /// </summary>
        private void OnRbByNameOrShortCheckedChanged(object sender, EventArgs e)
        {			
		    if (_isSettingValue == false)
		    {
			    FillComboNames();
			    RetrieveCommand();
		    }
        }

	    private void FillComboNames()
	    {
		    bool findShortName = rbShortName.Checked;

		    cboPhraseShortName.Properties.Items.Clear();

            var namesToPopulate = findShortName ? _sortedShortNames : _sortedNames;
            if (namesToPopulate != null && namesToPopulate.Count > 0)
            {
                cboPhraseShortName.Properties.Items.AddRange(namesToPopulate);
            }
	    }



        /// <summary>
        /// The spin editor can be changed only in fixed-number mode.
        /// </summary>
        private void OnRbFixedNumChecked(object sender, EventArgs e)
        {
            spnPhraseNumber.Enabled = rbNumber.Checked;
        }

        /// <summary>
        /// Refreshing redraws cells, so gridView1_CustomDrawCell drops or restores the bold row
        /// when the mode changes.
        /// </summary>
        private void OnRbRandomCheckedChanged(object sender, EventArgs e)
        {
            gridView1.RefreshData();
        }

        private void OnRbSequentialCheckedChanged(object sender, EventArgs e)
        {
            gridView1.RefreshData();
        }

        private void OnActivated(object sender, EventArgs e)
        {
            cboPhraseShortName.Focus();
        }

        /// <summary>
        /// Row handle 0 is shown as "1", matching the 1-based values of the spin editor.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                int rowVisibleIndex = e.RowHandle + 1;
                e.Info.DisplayText = rowVisibleIndex.ToString();
            }
        }
        
        /// <summary>
        /// Bolds each cell of the row whose 1-based position equals the spin value, in fixed-number
        /// mode only; a value of 3 bolds row handle 2.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                int rowVisibleIndex = e.RowHandle + 1;
                if (rbNumber.Checked)
                {
                    if (spnPhraseNumber.Value == rowVisibleIndex)
                    {
                        e.Appearance.Font = _defaultFont;
                    }    
                }
            }
        }

        /// <summary>
        /// Double-clicking a row makes it the fixed phrase: selected handle 4 checks rbNumber and
        /// sets the spin value to 5. Nothing happens while the grid has no data source.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (grdPackages.DataSource != null)
            {
                if (gridView1.GetSelectedRows().Count() > 0)
                {
                    int iRowhandle = gridView1.GetSelectedRows()[0];
                    rbNumber.Checked = true;
                    spnPhraseNumber.Value = iRowhandle + 1;
                    gridView1.RefreshData();
                }               
            }
        }
        private void OnNumberEditValueChanged(object sender, EventArgs e)
        {
            gridView1.RefreshData();
        }


        /// <summary>
        /// The editor delays this event by 1000 ms, and only a flag is set here; OnTimerTick starts
        /// the search, so quick typing leads to one retrieval instead of many.
        /// </summary>
        private void OnComboTextChanged(object sender, EventArgs e)
        {
            if (_isSettingValue)
            {
                return;
            }

            _shouldRefresh = true;
        }


        /// <summary>
        /// Hides progress, fills the combo for the current mode and runs the first search for the
        /// argument OnShown placed in the combo.
        /// </summary>
        private void OnBgwLoaderRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pbProgress.Visible = false;
            FillComboNames();
            RetrieveCommand();
        }

        /// <summary>
        /// DoWork adapters that forward to the parameterless worker methods.
        /// </summary>
        private void LoadAllNames(object sender, DoWorkEventArgs e)
        {
            LoadAllNames();
        }

        private void RetrieveMatchingResults(object sender, DoWorkEventArgs e)
        {
            RetrieveMatchingResults();
        }


        /// <summary>
        /// Runs after bgwRetrieve finishes. Label, image and grid are cleared first so stale
        /// matches vanish when _results is null. A glossary match takes precedence over a group
        /// match; each sets the label text, the icon from imgGlossary or imgFolder, and a tooltip
        /// filled with the name type, search text, match type and glossary or group name.
        /// </summary>
        private void OnBgwRetrieveRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pbProgress.Visible = false;
            
            lblResultInfo.Text = string.Empty;
            lblResultInfo.Appearance.Image = null;
            
            grdPackages.DataSource = null;

            if(_results != null)
            {  
                grdPackages.DataSource = _results.Results;
                string lblTooltip = Resources.MatchingPhraseExistByXAndY;
                string typeName = rbShortName.Checked ? Resources.ShortName : Resources.HintName; 
                string itemName = cboPhraseShortName.EditValue.ToString();
                string matchType;
                if (_results.IsGlossaryMatch)
                {
                    lblResultInfo.Text = _results.GlossaryOrGroupName + Resources.GlossaryPhraseMatch; 
                    matchType = Resources.lower_PhraseGlossary;
                    lblResultInfo.Appearance.Image = imgGlossary.Image;
                    lblResultInfo.ToolTip = string.Format(lblTooltip, typeName, itemName, matchType, _results.GlossaryOrGroupName); 
                }
                else if (_results.IsGroupMatch)
                {
                    lblResultInfo.Text = _results.GlossaryOrGroupName + Resources.GroupPhraseMatch;
                    matchType = Resources.lower_PhraseGroup;
                    lblResultInfo.Appearance.Image = imgFolder.Image;
                    lblResultInfo.ToolTip = string.Format(lblTooltip, typeName, itemName, matchType, _results.GlossaryOrGroupName);
                }                
            }
            colIndex.BestFit();
            colName.BestFit();
            grpResult.Text = _countInfo;
            
        }

        /// <summary>
        /// Runs on bgwRetrieve's thread. Matches are counted case-insensitively and exactly in the
        /// raw list of the current mode, under the lock, so duplicates count. Only a count above
        /// zero leads to the expensive facade query; with zero, _results stays null.
        /// </summary>
        private void RetrieveMatchingResults()
        {
            const string pluralTemplate = "No. of matching Names or Groups found: {0} ";
            const string singularTemplate = "One matching Name or Group found ";

            string searchText = cboPhraseShortName.EditValue.ToString(); 

            int count = 0;
            _results = null;
            
            if (!CommandHelper.IsNullOrEmpty(searchText))
            {                
                Logger.Main.LogMessage("First block thread id is " + Thread.CurrentThread.ManagedThreadId);

                lock (_lockObj)
                {
                    if (rbShortName.Checked)
                    {
                        if (_allShortNames != null)
                            count = _allShortNames.Count(A => String.Compare(A, searchText, true) == 0);
                    }
                    else
                    {
                        if (_allNames != null)
                            count = _allNames.Count(A => String.Compare(A, searchText, true) == 0);
                    }
                }

                Logger.Main.LogMessage("Out of First block thread id is " + Thread.CurrentThread.ManagedThreadId);
            }

            // One match uses the singular text; zero or two use the plural template, e.g. "No. of
            // matching Names or Groups found: 2".
            string actualTemplate = count == 1 ? singularTemplate : pluralTemplate;

            _countInfo = string.Format(actualTemplate, count);

            if (count > 0)
            {

                // this must be LAST since it is more expensive
                _results = ConfigurationManager.Instance().DataFacade.GetAllCommandsByShortOrHint(searchText, rbHintName.Checked);
            }
            
        }

        /// <summary>
        /// A request made while a retrieval runs is dropped, not queued; OnTimerTick relies on this
        /// by keeping _shouldRefresh set until a start succeeds.
        /// </summary>
        private void RetrieveCommand()
        {
            if (bgwRetrieve.IsBusy == false)
            {
                pbProgress.Visible = true;
                bgwRetrieve.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Data cells other than the edit column get the command tooltip from CommandHelper; the
        /// edit column gets a SuperToolTip with a fixed hint, keyed by command.Id.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Check whether the mouse pointer belongs to the grid control
            if (e.SelectedControl != grdPackages) return;

            GridView view = gridView1;

            // Obtain information on the pointed cell or the grid element using the CalcHitInfo method 

            GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);


            // Check whether the cell belongs to the grid's data row 

            if (info.InRowCell)
            {

                ICommandInfo command = view.GetRow(info.RowHandle) as ICommandInfo;
                if (command == null) return;

                if (info.Column != colEdit)
                {                    
                    CommandHelper.CreateTooltipForCommand(e, command, _imgCollection);                    
                    return;
                }

                e.Info = new ToolTipControlInfo();
                // Assign a unique object that identifies a tooltip.
                e.Info.Object = command.Id;

                e.Info.ToolTipType = ToolTipType.SuperTip;


                SuperToolTip superTip = new SuperToolTip();
                e.Info.SuperTip = superTip;

                //add items and row to the super tip
                ToolTipItem item = e.Info.SuperTip.Items.Add("Double click to invoke phrase!");
            }

        }

        /// <summary>
        /// Fills the unbound icon column from _imgCollection at the command's ImageIndex; a
        /// negative index leaves the cell empty.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (_imgCollection == null) return;
            if (colIcon == null) return;

            if (e.Column == colIcon)
            {
                var gridView = sender as GridView; 
                if (gridView != null)
                {
                    var command = e.Row as ICommandInfo;
                    if (command != null)
                    {
                        if (command.ImageIndex > -1)
                        {
                            e.Value = _imgCollection.Images[command.ImageIndex];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops the refresh timer and releases the bold font made in the constructor.
        /// </summary>
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            _timer.Stop();
            _defaultFont.Dispose();
        }

        /// <summary>
        /// Ticks every second while the combo has focus. It does nothing while values are being set
        /// or no edit is pending; when a retrieval is busy the flag stays set and the next tick
        /// tries again.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (_isSettingValue)
            {
                return;
            }

            if (_shouldRefresh == false)
            {
                return;
            }

            if (bgwRetrieve.IsBusy == false)
            {
                RetrieveCommand();
                _shouldRefresh = false;
            }
        }

        /// <summary>
        /// The timer runs only while the combo has focus; after leaving it, a pending edit waits
        /// until the combo is entered again.
        /// </summary>
        private void cboPhraseShortName_Enter(object sender, EventArgs e)
        {
            _timer.Start();
        }

        private void cboPhraseShortName_Leave(object sender, EventArgs e)
        {
            _timer.Stop();
        }

        /// <summary>
        /// Wired to the edit button. DialogResult is set to Cancel first, so OnClosing skips
        /// validation and _mc is not updated; the selected command then goes to RequestCommandEdit
        /// before the dialog closes.
        /// </summary>
        private void OnRowDoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetSelectedRows().Count() > 0)
            {
                int iRowhandle = gridView1.GetSelectedRows()[0];
                ICommandInfo cmdInfo = gridView1.GetRow(iRowhandle) as ICommandInfo;

                this.DialogResult = DialogResult.Cancel;
                this.Hide();
                RequestCommandEdit(cmdInfo);
                this.Close();
            }
        }
    }
}
