namespace Cydemex.DirectAccess.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Paint;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;

    using Cydemex.DirectAccess.DataLayer;
    using Cydemex.DirectAccess.Helpers;
    using Cydemex.DirectAccess.Configuration;
    using Cydemex.DirectAccess.UI.GridBorder;

    public class AutosuggestMatchControl : UserControl
    {
        #region Constants
        private const int MAX_AUTOSUGGEST_WIDTH = 400;
        private const int MAXROWNUMBER = 10;
        private const int INVALIDROW = -1;
        #endregion

        #region Data Members
        private string _REPLACE_FLAG_;
        private string _wordHighlightTarget;
        private string _punctuationStringLeft = string.Empty;

        protected DevExpress.Utils.ImageCollection _imgCommandCollection;

        private bool _mustConfirm;
        private bool _keyReadyForShift;
        private bool _isSelectedMenu;
        private int _padding = 20;
        private int _indMenuWidth = 10;
        private Font _fontSelected;
        private Font _fontHotkey;
        private Font _fontBoldItalic;
        private SuggestionFormAppearance _appearance = SuggestionFormAppearance.DefaultAppearance;
        private Dictionary<int, ToolTipControlInfo> _toolTipCache;
        private bool _acceleratorKeysEnabled;
        private int _indicatorCoord;
        private int _confirmButtonWidth;

        #endregion
        #region Components
        private System.ComponentModel.IContainer components;

        private ToolTipController tipcontroller;
        private CustomGrid.MyGridControl gridMatches;
        private GridBorder.MyGridView viewMatches;
        private GridColumn colImage;
        private GridColumn colAbbreviation;
        private GridColumn bandHint;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colConfirm;
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public AutosuggestMatchControl()
            : base()
        {
            InitializeComponent();
            this.HightlightMatch = true;         
            // This forces the grid to build its view now, so width and row-height measurements
            // work before the control is shown.
            gridMatches.ForceInitialize();
        }

        #region Properties
        private FormAutosuggest _parentForm;
        /// <summary>
        /// Parent (main) form
        /// </summary>
        public FormAutosuggest MyParent
        {
            get { return _parentForm; }
            set { _parentForm = value; }
        }

        /// <summary>
        /// Indicates whether numbered shortcuts are used or not
        /// </summary>
        public Boolean AcceleratorKeysEnabled
        {
            get { return _acceleratorKeysEnabled; }
            set 
            { 
                _acceleratorKeysEnabled = value;
                SetAcceleratorKeyStore( value );
            }
        }

        private bool _executionFromMacro;
        /// <summary>
        /// Indicates whether the command was executed from a macro key or stays in a suggestion window
        /// </summary>
        public bool ExecutionFromMacro
        {
            get { return _executionFromMacro; }
            set { _executionFromMacro = value; }
        }

        public void AppearanceChanged( SuggestionFormAppearance appearance )
        {
            _appearance = (SuggestionFormAppearance) appearance;

            #region Grid.viewMatches
            viewMatches.Appearance.Row.Font = appearance.TextFont;
             
            // set up highlighting               
            SetupHighlightingFonts();

            #region focused rows
            viewMatches.Appearance.HideSelectionRow.BackColor = appearance.SelectedColor;
            viewMatches.Appearance.HideSelectionRow.Options.UseBackColor = true;

            viewMatches.Appearance.SelectedRow.BackColor = appearance.SelectedColor;
            viewMatches.Appearance.SelectedRow.Options.UseBackColor = true;

            //these rows only stay focused as long as suggestion form is selected
            viewMatches.Appearance.FocusedRow.BackColor = appearance.SelectedColor;
            viewMatches.Appearance.FocusedRow.Options.UseBackColor = true;
            #endregion

            #endregion

            #region Phrase Hint Column:Formatting
            this.colAbbreviation.AppearanceCell.Font = new Font(appearance.TextFont, FontStyle.Bold);
            #endregion

            #region Widths
            //Determine the extra width needed for the accelerator key indicators
            SizeF biggestString;
            using (Graphics grfx = this.CreateGraphics())
            {
                biggestString = grfx.MeasureString( global::A.DL.B(45001), appearance.TextFont );
            }

            // The new width applies only the next time SetAcceleratorKeyStore runs, either from
            // setting AcceleratorKeysEnabled or from SetMatch.
            _indMenuWidth = (int)System.Math.Round( biggestString.Width );
            #endregion
        }

        /// <summary>
        /// Sets up fonts to be used in highlighting
        /// </summary>
        private void SetupHighlightingFonts()
        {
            // This reads _appearance, so AppearanceChanged stores the new appearance before
            // calling here.
            _fontSelected = new Font( _appearance.TextFont, FontStyle.Bold );
            
            //italics
            _fontHotkey = new Font( _appearance.TextFont, FontStyle.Italic );

            //bold-italics
            _fontBoldItalic = new Font( _appearance.TextFont, FontStyle.Bold | FontStyle.Italic );

            this.colConfirm.AppearanceCell.Font = _fontSelected;
            SizeF confirmSize;
            using (Graphics grfx = this.CreateGraphics())
            {
                confirmSize = grfx.MeasureString(_REPLACE_FLAG_, _fontSelected);
            }
            // The measured text width plus 12 pixels of padding. A measurement of 20.4 gives 20 +
            // 12 = 32, which becomes the column's fixed min, max and width.
            _confirmButtonWidth = (int)System.Math.Round(confirmSize.Width) + 2 + 5 + 5;
            colConfirm.MaxWidth = _confirmButtonWidth;
            colConfirm.MinWidth = _confirmButtonWidth;
            colConfirm.Width = _confirmButtonWidth;
        }

        /// <summary>
        /// Gets/sets the string used to indicated that text will be confirmed.
        /// <para/>Formats the column width if needed to display the text.
        /// </summary>
        public string ConfirmKey
        {
            get{ return _REPLACE_FLAG_;}
            set
            {
                _REPLACE_FLAG_ = value;

                //format the column width if needed
                SetupHighlightingFonts();
            }
        }

        private int _maxRows;
        /// <summary>
        /// Gets or sets the number of results to show in the autosuggest dialog
        /// </summary>
        public int MaxRowsToDisplay
        {
            get
            {
                return _maxRows;
            }
            set
            {
                _maxRows = value;
            }
        }

        private bool _highlightMatch;
        /// <summary>
        /// Gets or sets whether to displayed highlighted results
        /// </summary>
        public bool HightlightMatch
        {
            get
            {
                return _highlightMatch;
            }
            set
            {
                _highlightMatch = value;
            }
        }

        private PopupMenu _contextMenu;
        /// <summary>
        /// Gets or sets a popup context menu for the autosuggest grid
        /// </summary>
        public PopupMenu CommandContextMenu
        {
            get { return _contextMenu; }
            set { _contextMenu = value; }
        }

        #endregion

        /// <summary>
        /// Removes the given command from the grid
        /// </summary>
        /// <param name="cmd">command to remove from list</param>
        public void RemoveCommandFromList( ICommandInfo cmd )
        {
            // The grid must be bound to a List<ICommandInfo> from SetMatch. List.Remove drops only
            // the first equal item and returns false if none is found.
            List<ICommandInfo> commandList = gridMatches.DataSource as List<ICommandInfo>;
            bool success = commandList.Remove( cmd );
            gridMatches.RefreshDataSource();
            return;
        }

        /// <summary>
        /// Sets visibility and width for the accelerator key column
        /// </summary>
        /// <param name="setVisible"></param>
        private void SetAcceleratorKeyStore( bool setVisible )
        {

            // Visible markers need _padding plus the measured marker width. With the default
            // _indMenuWidth of 10 this gives 30, the designer width.
            int acceleratorWidth = ( setVisible ) ? _padding + _indMenuWidth : _padding;

            colImage.MinWidth = acceleratorWidth;
            colImage.MaxWidth = acceleratorWidth;
            colImage.Width = acceleratorWidth;            
        }

        /// <summary>
        /// Clears all suggested commands
        /// </summary>
        public void ClearData()
        {
            gridMatches.DataSource = null;

            // _toolTipCache is created in the Load handler. Calling ClearData or SetMatch before
            // the control has loaded throws a NullReferenceException.
            _toolTipCache.Clear();

            //WRITE TO DEBUG LOG
            LogLibrary.Logger.Main.LogMessage( global::A.DL.B(82038) );
        }

        /// <summary>
        /// Sets which commands are suggested
        /// </summary>
        /// <param name="matches">commands</param>
        /// <param name="typedAbbreviation">string typed</param>
        /// <param name="rowNumbers">number of rows</param>
        public void SetMatch(List<ICommandInfo> matches, string typedAbbreviation, int rowNumbers)
        {
            //clear our tool tip cache
            _toolTipCache.Clear();
            
            //WRITE TO DEBUG LOG
            LogLibrary.Logger.Main.LogMessage( global::A.DL.B(82135) );

            _isSelectedMenu = false;
            _punctuationStringLeft = ConfigurationManager.Instance().GeneralConfigInfo.LeadingDelimiters;

            //determine if we need to display the visible hints            
            bool displayHints = ( matches.FirstOrDefault( ( ICommandInfo cmd ) => !CommandHelper.IsNullOrEmpty( cmd.Short ) ) != null );
            colAbbreviation.Visible = displayHints;

            _indicatorCoord = rowNumbers;

            //need to set the match list first, for accurate sizing calculations
            gridMatches.DataSource = matches;
            // This stays false until the first SetMatch and is set only after the data source is
            // bound. Focus changes raised while the first list binds are therefore not sent to the
            // parent.
            _mustConfirm = true;
            _wordHighlightTarget = typedAbbreviation;

            // Measure the size of the text column using the best for content behavior and then use
            // the measured width as the minimum width. This is done to remove the horizontal scroll
            // bar and not cut off word-abbreviation text display when it is long.
            int bestSize = viewMatches.CalcColumnBestWidth( colAbbreviation );
            colAbbreviation.MaxWidth = colAbbreviation.Width;
            colAbbreviation.MinWidth = colAbbreviation.Width;
            colAbbreviation.MaxWidth = bestSize;
            colAbbreviation.MinWidth = bestSize;
            colAbbreviation.Width = bestSize;

            //determine if the formatted column is needed
            int formattedWidth;
            // When every match is plain text whose Short equals its DisplayedHint, the hint column
            // collapses to 1 pixel. An empty list also meets this test. The draw handler blanks
            // those same cells.
            if( matches.Count( ( ICommandInfo cmd ) => cmd.IsPlainText && cmd.Short == cmd.DisplayedHint ) == matches.Count )
            {
                //the entire formatted column can be removed in this case.
                bandHint.MinWidth = 0;
                formattedWidth = 1;
                bandHint.Width = 1;
                formattedWidth = 1;
            }
            else
            {
                //the formatted column needs to be calculated
                bandHint.MinWidth = 40;
                formattedWidth = viewMatches.CalcColumnBestWidth( bandHint );
                
                // This adds 10 percent with Convert rounding, so a best width of 100 becomes 110.
                // Values beyond the Int16 range would throw an OverflowException.
                formattedWidth = Convert.ToInt16( formattedWidth*1.1 );
            }

            //the accelerator key column is only widened if there is more than one result
            if( matches.Count == 1 )
            {
                SetAcceleratorKeyStore( false );
            }
            else if( AcceleratorKeysEnabled )
            {
                SetAcceleratorKeyStore( true );
            }

            // Pad the total width with the width calculated from the number of accelerator keys as well
            // as the width of the icon column and a delta for safety.
            int totalMatchDisplayWidth = formattedWidth
                                        + bestSize
                                        + colImage.MinWidth
                                        + colConfirm.MaxWidth
                                        + 15;   // 15 to accomodate for the padding between columns, number is specific to current styling and will need to be updated if the grid's padding changes.
            if( totalMatchDisplayWidth > MAX_AUTOSUGGEST_WIDTH )
            {
                totalMatchDisplayWidth = MAX_AUTOSUGGEST_WIDTH;
            }

            colConfirm.MaxWidth = _confirmButtonWidth;
            colConfirm.MinWidth = _confirmButtonWidth;
            colConfirm.Width = _confirmButtonWidth;

            // MyParent must be set before SetMatch. The mouse, key and focus handlers also call
            // it.
            MyParent.ResizeWidth( totalMatchDisplayWidth );

            return;
        }

        /// <summary>
        /// Calculates which row number was selected
        /// </summary>
        /// <param name="pressed">keyboard row</param>
        /// <returns>returns the datagrid row number</returns>
        private int CurrentRowHandle( int pressed )
        {
            //if user hit zero, we need to translate this to max row handle = 9
            if (pressed==0)
            {
                pressed = MAXROWNUMBER;
            }

            //grid appears to be 0-based
            int rowTopOfScreen = viewMatches.TopRowIndex;
            // Digits map to rows relative to the first visible row, not the start of the list.
            // With TopRowIndex 5, pressing 3 gives row 7 and pressing 0 gives row 14.
            int selectedRow = rowTopOfScreen + pressed - 1;
            return selectedRow;
        }

        /// <summary>
        /// Determines if the row is visible to the user, and thereby receive a keyboard shortcut
        /// </summary>
        /// <param name="handle">the row number to check</param>
        /// <returns></returns>
        private int ShowImportKey(int handle)
        {
            int handleOfTopRow = viewMatches.TopRowIndex;

            //we only want to create shortcut indicators for the 1..0 visible rows.
            if (handle < handleOfTopRow || handle > handleOfTopRow + MAXROWNUMBER)
            {
                return 0;
            }
            else
            {
                // The position is 1-based from the top visible row. With TopRowIndex 4, handle 6
                // gets indicator 3.
                int indicatorValue = handle - handleOfTopRow + 1;
                return indicatorValue;
            }
        }

        /// <summary>
        /// Event handler for double-click on a row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleDoubleClick(object sender, EventArgs e)
        {
            ExecuteCommandInViewer();
        }

        /// <summary>
        /// Determines if the row of data with the current focus.
        /// </summary>
        /// <returns></returns>
        public ICommandInfo GetFocusedItem()
        {
            ICommandInfo item = viewMatches.GetFocusedRow() as ICommandInfo;
            
            return item;
        }

        /// <summary>
        /// Executes the currently focused item, which should be confirmed immediately.
        /// </summary>
        /// <remarks>
        /// Two event types are needed to handle confirming an action:  Confirmation Mode, where the row has to be selected a second time, and Instant Confirmation.
        /// If the field IsInstantConfirmation, then the command associated will be confirmed immediately... but it has to be the focused row when a user hits enter.
        /// </remarks>
        private void ExecuteCommandInViewer()
        {
            if (!_mustConfirm)
            {
                return;
            }

            //which command is highlighted
            ICommandInfo matchItem = GetFocusedItem();

            // An empty list has no focused row, so nothing is sent.
            if (matchItem != null)
            {
                //tell parent to update itself
                MyParent.NotifyGroupAutosuggestAction( matchItem, GroupWindowEventTypes.CommandExecute );
            }
        }

        /// <summary>
        /// Moves between autosuggestes result rows with either the arrow keys or the Page up/down keys
        /// </summary>
        /// <param name="op"></param>
        public void NavigateByKey(MenuNavigationTypes op)
        {
            int val = (int) op;

            // Enum values 1 to MAXROWNUMBER are treated as number keys. Every other value is a
            // movement command.
            if (val > 0 && val <= MAXROWNUMBER)
            {
                if (AcceleratorKeysEnabled)
                {
                    NumberChosen(val);
                }
                //else do nothing
            }
            else
            {
                switch (op)
                {
                    case MenuNavigationTypes.MoveUp:
                        viewMatches.MovePrev();
                        break;

                    case MenuNavigationTypes.MoveDown:
                        viewMatches.MoveNext();
                        break;

                    case MenuNavigationTypes.PageUp:
                        viewMatches.MovePrevPage();
                        break;

                    case MenuNavigationTypes.PageDown:
                        viewMatches.MoveNextPage();
                        break;
                    
                    case MenuNavigationTypes.None:
                    /* do nothing */
                    default:
                        break;
                }
            }

            // This refresh redraws the number markers and the confirm marker for the new focus and
            // top row.
            viewMatches.RefreshData();
        }
        
        /// <summary>
        /// Removes the current highlighting, typically happens when the user is scrolling up or down a page at a time.
        /// </summary>
        public void RemoveHightlighting()
        {
            _isSelectedMenu = true;
            // While no SetMatch has run, the target is null, which also differs from empty and
            // triggers a redraw.
            if( _wordHighlightTarget != string.Empty )
            {
                _wordHighlightTarget = string.Empty;
                viewMatches.InvalidateRows();
            }
        }
                

        /// <summary>
        /// Handles action when number keys are pressed - this could be Accelerator keys to move the highlighted row or just numbers if they are chosing an index option.
        /// </summary>
        /// <param name="selectedRow">Number pressed by the user.</param>
        private void NumberChosen(int selectedRow)
        {
            //this only applies to accelerator key functionality
            if (AcceleratorKeysEnabled)
            {
                // With accelerator keys on, a digit above the configured row count hides the popup
                // and never moves focus.
                if (selectedRow > MaxRowsToDisplay)
                {
                    MyParent.RequestHide();
                    return;
                }
            }
            
            //something here redraws the highlited letter if it has been removed
            RemoveHightlighting();

            //row number that selection corresponds to
            int rowNumber = CurrentRowHandle(selectedRow);
            
            //need to do some scrolling
            if (selectedRow == _indicatorCoord || (selectedRow == 0 && _indicatorCoord == MAXROWNUMBER))
            {
                viewMatches.TopRowIndex = rowNumber;
            }
            else if (selectedRow == 1)
            {
                // Pressing 1 scrolls back so the target row becomes the last of _indicatorCoord
                // visible rows. With top row 8 and _indicatorCoord 5, rowNumber is 8 and moveTo is
                // 1 + (8 - 5) = 4, so rows 4 to 8 are shown. The result is clamped at 0 near the
                // start of the list.
                int moveTo = 1 + (rowNumber - _indicatorCoord);

                //don't scroll to a negative coordinate
                if (moveTo < 0)
                { 
                    moveTo = 0;
                }
                viewMatches.TopRowIndex = moveTo;
            }

            if (rowNumber >= viewMatches.RowCount)
            {
                MyParent.Close();
            }
            
            //handles moving down if 1-9 is pressed
            viewMatches.FocusedRowHandle = rowNumber;
        }

        #region Event Handlers

        /// <summary>
        /// Handles event of pressing Enter or Confirmation Key on data row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains pressed key information</param>
        private void HandleKeyDownEvent( object sender, KeyEventArgs e )
        {
            // This is true only when Shift is pressed on its own. Any other key-down, including
            // Shift combined with another key, clears it, so a Shift confirm on key-up fires only
            // for a bare Shift press and release.
            _keyReadyForShift = e.KeyData == ( Keys.ShiftKey | Keys.Shift );

            char charPressed = (char) e.KeyValue;

            // Key codes 48 to 57 are the top-row digit keys 0 to 9. Numeric keypad digits have
            // other codes and are not caught here.
            if (charPressed >=48 && charPressed<=57)
            {                
                // wait to process the key press.
                e.SuppressKeyPress = true;
                                
                if (AcceleratorKeysEnabled)
                {
                    NumberChosen( int.Parse( charPressed.ToString() ) );
                }
            }
        }

        /// <summary>
        /// Handles event on releasing a key being pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleKeyUpEvent(object sender, KeyEventArgs e)
        {
            //we can't forget what keyboard hotkey happened before this key release, so.....
            if (ExecutionFromMacro)
            {
                Keys confirmKey = ConfigurationManager.Instance().GeneralConfigInfo.ConfirmKeycode;

                // The Shift confirm relies on the KeyDown flag set on viewMatches. This handler
                // runs on gridMatches, and the flag is always cleared at its end.
                if ( _keyReadyForShift && confirmKey == Keys.Shift )
                {
                    MyParent.NotifyGroupAutosuggestAction( GetFocusedItem(), GroupWindowEventTypes.CommandExecute );
                }
                else if ( confirmKey == e.KeyData && e.KeyData != Keys.Return )
                {
                    ExecuteCommandInViewer();
                }
            }

            // Escape and Return are handled only after a macro launch, or once RemoveHightlighting
            // has marked the menu as selected.
            if( ExecutionFromMacro || _isSelectedMenu )
            {
                //these appear to be default keys for cancelling and confirming actions
                if( e.KeyData == Keys.Escape )
                {
                    MyParent.RequestHide();                    
                }
                else if( e.KeyData == Keys.Return )
                {
                    ExecuteCommandInViewer();
                }
            }
            _keyReadyForShift = false;
        }

        /// <summary>
        /// Event handler when a different hotkey row is focused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleSelectedCommandChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if( !_mustConfirm )
            {
                return;
            }

            ICommandInfo matchItem = GetFocusedItem();
            if (matchItem != null)
            {
                // The parent receives this as a FocusedRowChanged action, separate from
                // CommandExecute.
                MyParent.NotifyGroupAutosuggestAction( matchItem, GroupWindowEventTypes.FocusedRowChanged );
            }
        }

        /// <summary>
        /// Handles key down on the control itself
        /// </summary>
        private void HandleKeyPressEvent( object eventSender, KeyEventArgs e )
        {
        }

        /// <summary>
        /// Handles displaying hotkeys in the menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void viewMatches_CustomUnboundColumnData( object sender, CustomColumnDataEventArgs e )
        {
            if( e.Column == colImage )
            {
                ICommandInfo image = e.Row as ICommandInfo;
                if( image != null && image.ImageIndex > -1 )
                {
                    // An index past the end of the image collection leaves the cell empty.
                    // SetImageCollection must run before rows with an index of 0 or more are
                    // shown.
                    if( image.ImageIndex < _imgCommandCollection.Images.Count )
                    {
                        e.Value = _imgCommandCollection.Images[image.ImageIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Sets the image collection used for both groups and phrases and has the added benefit of 
        /// setting the images collection for our gridview as well (groupview inherits this setting
        /// from the gridview).
        /// </summary>
        /// <param name="imgColl"></param>
        public void SetImageCollection( DevExpress.Utils.ImageCollection imgColl )
        {
            //this class actually pays attention to the images for the image column it inherits.
            viewMatches.Images = imgColl;
            _imgCommandCollection = imgColl;
        }

        #endregion


        #region MeasureMethods

        /// <summary>
        /// Gets the estimated size of for the height of the number of rows provided
        /// </summary>
        /// <param name="numrows">number of rows desired</param>
        /// <returns></returns>
        public int GetHeightForRows(int numrows)
        {
            int rowHeight = GetRowHeight(viewMatches, 0);
            // All rows are assumed to be as tall as row 0. With a row height of 20, five rows give
            // 3 + 100 = 103.
            return 3 + (rowHeight * numrows);
        }

        /// <summary>
        /// Gets a row's visible height from a specified GridView.
        /// </summary>
        /// <param name="view">The grid view.</param>
        /// <param name="rowHandle">The row handle.</param>
        /// <returns>The row's visible height from the specified GridView.</returns>
        public int GetRowHeight(GridView view, int rowHandle )
        {
            GraphicsInfo ginfo = new GraphicsInfo();
            // Passing null here asks the graphics helper for a temporary surface. It is released
            // again before returning.
            ginfo.AddGraphics( null );

            GridViewInfo viewInfo = view.GetViewInfo() as GridViewInfo;
            int rowHeight = viewInfo.CalcRowHeight( ginfo.Graphics, rowHandle, ( view as GridView ).GetRowLevel( rowHandle ) );

            ginfo.ReleaseGraphics();
            return rowHeight;
        }


        #endregion

        /// <summary>
        /// Gets any sort of starting punctuation in front of the text
        /// </summary>
        /// <param name="abbreviation"></param>
        /// <returns></returns>
        private string GetPrecedingPunctuation(string abbreviation)
        {
            if (CommandHelper.IsNullOrEmpty(abbreviation))
            {
                return string.Empty;
            }

            // The scan stops at the first character not in LeadingDelimiters. With "(" configured,
            // "((ab" returns "((", and a string made entirely of delimiters is returned whole.
            char[] charArray = abbreviation.ToCharArray();
            int i = 0;
            for( i = 0; i < charArray.Count(); i++ )
            {
                if( !_punctuationStringLeft.Contains(charArray[i]) )
                {
                    break;
                }
            }

            if( i == 0 )
            {
                return string.Empty;
            }

            return abbreviation.Substring( 0, i );
        }

        /// <summary>
        /// Event handler for drawing in the grid columns.
        /// <para/>This allows for the creation of individualized colors in a single column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleRowViewDrawing(object sender, RowCellCustomDrawEventArgs e)
        {

            bool isFocusedRow = (e.RowHandle == viewMatches.FocusedRowHandle);

            e.Appearance.ForeColor = _appearance.TextColor;         
            e.Appearance.Font = _appearance.TextFont;               
            
            #region Formatted Phrase Column Info
            if (e.Column == bandHint)   //Formatted column
            {
                ICommandInfo row = viewMatches.GetRow(e.RowHandle) as ICommandInfo;
                if (row != null)
                {
                    //text field of formatted column
                    if (!row.IsPlainText)
                    {
                        e.Appearance.ForeColor = GeneralSettings.DEFAULT_COLOR_FORMATTED_PHRASE;
                    }

                    //make sure the selected rows are formatted in bold
                    if (isFocusedRow)
                    {
                        e.Appearance.Font = _fontSelected;
                    }

                    // This hides hints that only repeat Short, using the same rule SetMatch
                    // applies to collapse the column.
                    if (row.IsPlainText)    //text field of formatted column, not showing formatting
                    {
                        if (row.Short == row.DisplayedHint)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            }
                #endregion
            
            #region Confirmation Button Formatting Info
            else if (e.Column == colConfirm)   //Confirmation Button Column
            {
                // Only the focused row shows the confirm key text. Other rows draw an empty cell.
                e.DisplayText = (isFocusedRow) ? ConfirmKey : string.Empty;
                e.Appearance.Font = _fontSelected;
            }
                #endregion
           
            #region Accelerator Key Formatting Info
            else if (e.Column == colImage)      //accelerator key column
            {            
                // Markers are drawn only when there are several rows, matching the narrowed column
                // SetMatch uses for a single match.
                if (viewMatches.RowCount >1)
                {
                    if ( AcceleratorKeysEnabled )
                    {                       
                        //which index should be drawn in this row
                        int keypos = ShowImportKey( e.RowHandle );

                        #region Draw the Accelerator Key
                        if( keypos != INVALIDROW )
                        {
                            //1..9 have indexes 1..9, but 0 should show up as #10 after the 9.
                            keypos = keypos == 10 ? 0 : keypos;
                            Rectangle r = e.Bounds;
                            r.Inflate( -2, -2 );
                            Font f = _appearance.TextFont;
                            Brush color = new SolidBrush( _appearance.TextColor );
                            e.Appearance.DrawString( e.Cache, keypos.ToString(), r, f, color, StringFormat.GenericDefault );
                        }
                        #endregion
                    }
                }
            }
                #endregion

            #region Standard Hint Formatting - Column Background and Text Highlighting

            if (e.Column != this.colAbbreviation )
            {
                return;
            }

            //set background color
            e.Appearance.Font = _fontSelected;
            // The background is filled by hand because setting Handled below skips the grid's own
            // cell painting.
            e.Appearance.FillRectangle( e.Cache, e.Bounds );
            Color foreColor = _appearance.HighlightColor;
            
            ICommandInfo match = viewMatches.GetRow( e.RowHandle ) as ICommandInfo;

            #region Color Instant Confirmations
            if (match != null && match.InstantConfirmation)
            {
                e.Appearance.ForeColor = GeneralSettings.DEFAULT_COLOR_INSTANT_EXECUTION;
            }
            #endregion

            #region Match Highlighting

            //leading punctuation of the cell value is included in the highlighted text
            string cellValue = e.CellValue as string;
            String preceding = GetPrecedingPunctuation( cellValue );
            String targetPlusPreceding;

            if( !CommandHelper.IsNullOrEmpty( preceding ) )
            {
                targetPlusPreceding = preceding + this._wordHighlightTarget;
            }
            else
            {
                targetPlusPreceding = this._wordHighlightTarget;
            }

            #region Hint Needs Highlighting
            if (HightlightMatch)
            {
                int targetSubstringIndex = CommandHelper.GetLastMatchIndex(e.DisplayText, targetPlusPreceding);
                // A one-character target is highlighted wherever it appears in the text, not by
                // prefix length.
                if( !CommandHelper.IsNullOrEmpty( targetPlusPreceding ) )
                {
                    if( targetPlusPreceding.Length == 1 )
                    {
                        XPaint.Graphics.DrawMultiColorString( e.Cache, e.Bounds, e.DisplayText, targetPlusPreceding, e.Appearance, foreColor, e.Appearance.BackColor, false );
                        e.Handled = true;
                        return;
                    }
                }
                //highlight the text
                if (targetSubstringIndex > 0 && targetSubstringIndex <= e.DisplayText.Length)
                {
                    String substr = e.DisplayText.Substring(0, targetSubstringIndex);

                    // Draw on the graphics directly to prevent the text from being altered.
                    XPaint.Graphics.DrawMultiColorString( e.Cache , e.Bounds, e.DisplayText, substr, e.Appearance, foreColor, e.Appearance.BackColor, false );

                    e.Handled = true;
                }
            }
            #endregion

            #endregion

            #endregion
        }


        /// <summary>
        /// Event handler for a change of the top visible row, refreshes accelerator keys so that 
        /// the shown values match the visible rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleTopRowChangedEvent( object sender, EventArgs e )
        {
            RefreshAcceleratorKeys();
        }

        /// <summary>
        /// Event handler when tooltip control asks for new information to display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            GridView viewer =  this.viewMatches;
            if (viewer == null)
            {
                return;
            }
                        
            GridHitInfo hit = viewer.CalcHitInfo( e.ControlMousePosition );
            
            //do absolutely nothing if there is no further information.
            if( !hit.InRowCell ) return;
            
            ICommandInfo data = viewer.GetRow( hit.RowHandle ) as ICommandInfo;
            if( data == null )
            {
                return;
            }
            else
            {
                // Commands that share an Id reuse the first tooltip built for that Id until the
                // cache is cleared.
                if(_toolTipCache.ContainsKey(data.Id))
                {
                    e.Info = _toolTipCache[ data.Id ];
                }
                else
                {
                    CommandHelper.CreateTooltipForCommand( e, data, _imgCommandCollection );
                    _toolTipCache.Add( data.Id , e.Info );
                }
            }
        }

        /// <summary>
        /// Event handler for when mouse is clicked during the autosuggest phase.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleMouseUp( object sender, MouseEventArgs e )
        {
            GridHitInfo hit = viewMatches.CalcHitInfo( e.Location );
            if (e.Button == MouseButtons.Right)
            {
                // Focus the clicked row, unless several rows are selected.
                if (hit.HitTest == GridHitTest.RowCell)
                {
                    if (viewMatches.SelectedRowsCount <= 1)
                    {
                        viewMatches.FocusedRowHandle = hit.RowHandle;
                    }
                }
                
                if (CommandContextMenu != null)
                {
                    CommandContextMenu.ShowPopup(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Navigates to the first suggestion available
        /// </summary>
        public void SelectFirstRow()
        {
            // The top row is reset first so that focusing row 0 does not leave the list scrolled.
            viewMatches.TopRowIndex = 0;
            viewMatches.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Sets the indicators for the hotkeys
        /// </summary>
        public void RefreshAcceleratorKeys()
        {
            viewMatches.Invalidate();
        }

        /// <summary>
        /// Prevents user from closing the form if mouse is over form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleMouseEnter( object sender, EventArgs e )
        {
            MyParent.ChangePicCloseStatus( true );
        }

        /// <summary>
        /// Allows the form to close if not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleMouseLeave( object sender, EventArgs e )
        {
            MyParent.ChangePicCloseStatus( false );
        }

		/// <summary>
		/// Handles tool tip control's before show event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandleBeforeToolTipShow( object sender, ToolTipControllerShowEventArgs e )
		{
		}

        /// <summary>
        /// Prepares data for autosuggest results display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleFormLoad( object sender, EventArgs e )
        {            
            _toolTipCache = new Dictionary<int, ToolTipControlInfo>();
        }

        /// <summary>
        /// dispose over the rideen method
        /// </summary>
        /// <param name="disposing">dispose bool</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.tipcontroller = new DevExpress.Utils.ToolTipController( this.components );
            this.gridMatches = new CustomGrid.MyGridControl();
            this.viewMatches = new Cydemex.DirectAccess.UI.GridBorder.MyGridView();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colAbbreviation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandHint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConfirm = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tipcontroller
            // 
            this.tipcontroller.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler( this.HandleGetActiveObjectInfo );
            this.tipcontroller.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler( this.HandleBeforeToolTipShow );
            // 
            // gridMatches
            // 
            this.gridMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMatches.LevelTree.Nodes.AddRange( new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1} );
            this.gridMatches.Location = new System.Drawing.Point( 0, 0 );
            this.gridMatches.MainView = this.viewMatches;
            this.gridMatches.Name = global::A.DL.B(82230);
            this.gridMatches.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1} );
            this.gridMatches.Size = new System.Drawing.Size( 402, 338 );
            this.gridMatches.TabIndex = 4;
            this.gridMatches.ToolTipController = this.tipcontroller;
            this.gridMatches.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMatches} );
            this.gridMatches.KeyUp += new KeyEventHandler( HandleKeyUpEvent );
            // 
            // viewMatches
            // 
            this.viewMatches.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewMatches.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage,
            this.colAbbreviation,
            this.bandHint,
            this.colConfirm} );
            this.viewMatches.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMatches.GridControl = this.gridMatches;
            this.viewMatches.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.viewMatches.IndicatorWidth = 35;
            this.viewMatches.Name = global::A.DL.B(82253);
            this.viewMatches.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.viewMatches.OptionsBehavior.Editable = false;
            this.viewMatches.OptionsCustomization.AllowColumnMoving = false;
            this.viewMatches.OptionsCustomization.AllowFilter = false;
            this.viewMatches.OptionsCustomization.AllowGroup = false;
            this.viewMatches.OptionsCustomization.AllowQuickHideColumns = false;
            this.viewMatches.OptionsCustomization.AllowSort = false;
            this.viewMatches.OptionsMenu.EnableColumnMenu = false;
            this.viewMatches.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMatches.OptionsSelection.UseIndicatorForSelection = false;
            this.viewMatches.OptionsView.ShowColumnHeaders = false;
            this.viewMatches.OptionsView.ShowGroupPanel = false;
            this.viewMatches.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMatches.OptionsView.ShowIndicator = false;
            this.viewMatches.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMatches.RowHeight = 20;
            this.viewMatches.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            this.viewMatches.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.viewMatches.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.viewMatches.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler( this.HandleRowViewDrawing );
            this.viewMatches.TopRowChanged += new EventHandler( this.HandleTopRowChangedEvent );
            this.viewMatches.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( HandleSelectedCommandChanged );
            this.viewMatches.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler( viewMatches_CustomUnboundColumnData );
            this.viewMatches.KeyDown += new KeyEventHandler( HandleKeyDownEvent );
            this.viewMatches.MouseUp += new MouseEventHandler( HandleMouseUp );
            this.viewMatches.MouseEnter += new EventHandler( HandleMouseEnter );
            this.viewMatches.MouseLeave += new EventHandler( HandleMouseLeave );
            this.viewMatches.DoubleClick += new EventHandler( HandleDoubleClick );
            // 
            // colImage
            // 
            this.colImage.Caption = global::A.DL.B(5061);
            this.colImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImage.FieldName = global::A.DL.B(61867);
            this.colImage.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colImage.MaxWidth = 30;
            this.colImage.MinWidth = 30;
            this.colImage.Name = global::A.DL.B(61867);
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.AllowFocus = false;
            this.colImage.OptionsColumn.ShowCaption = false;
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 30;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = global::A.DL.B(82276);
            this.repositoryItemPictureEdit1.PictureAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colAbbreviation
            // 
            this.colAbbreviation.Caption = global::A.DL.B(5018);
            this.colAbbreviation.FieldName = global::A.DL.B(5018);
            this.colAbbreviation.MinWidth = 50;
            this.colAbbreviation.Name = global::A.DL.B(82297);
            this.colAbbreviation.OptionsColumn.AllowEdit = false;
            this.colAbbreviation.OptionsColumn.AllowFocus = false;
            this.colAbbreviation.OptionsColumn.AllowMove = false;
            this.colAbbreviation.OptionsFilter.AllowAutoFilter = false;
            this.colAbbreviation.OptionsFilter.AllowFilter = false;
            this.colAbbreviation.Visible = true;
            this.colAbbreviation.VisibleIndex = 1;
            this.colAbbreviation.Width = 50;
            // 
            // bandHint
            // 
            this.bandHint.Caption = global::A.DL.B(4875);
            this.bandHint.FieldName = global::A.DL.B(82328);
            this.bandHint.Name = global::A.DL.B(61897);
            this.bandHint.OptionsColumn.AllowEdit = false;
            this.bandHint.OptionsColumn.AllowFocus = false;
            this.bandHint.OptionsFilter.AllowAutoFilter = false;
            this.bandHint.OptionsFilter.AllowFilter = false;
            this.bandHint.Visible = true;
            this.bandHint.VisibleIndex = 2;
            this.bandHint.Width = 581;
            // 
            // colConfirm
            // 
            this.colConfirm.AppearanceCell.Font = new System.Drawing.Font( global::A.DL.B(3460) , 8.25F , System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.colConfirm.Caption = global::A.DL.B(82355);
            this.colConfirm.MaxWidth = 40;
            this.colConfirm.MinWidth = 40;
            this.colConfirm.Name = global::A.DL.B(82376);
            this.colConfirm.OptionsColumn.AllowEdit = false;
            this.colConfirm.OptionsColumn.AllowFocus = false;
            this.colConfirm.OptionsColumn.AllowIncrementalSearch = false;
            this.colConfirm.OptionsColumn.AllowMove = false;
            this.colConfirm.OptionsColumn.AllowShowHide = false;
            this.colConfirm.OptionsColumn.AllowSize = false;
            this.colConfirm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colConfirm.OptionsColumn.FixedWidth = true;
            this.colConfirm.OptionsColumn.ShowCaption = false;
            this.colConfirm.OptionsColumn.ShowInCustomizationForm = false;
            this.colConfirm.OptionsColumn.TabStop = false;
            this.colConfirm.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colConfirm.Visible = true;
            this.colConfirm.VisibleIndex = 3;
            this.colConfirm.Width = 40;
            // 
            // AutosuggestMatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.gridMatches );
            this.Name = global::A.DL.B(82403);
            this.Size = new System.Drawing.Size( 402, 338 );
            this.Load += new EventHandler( HandleFormLoad );
            this.KeyDown += new KeyEventHandler( HandleKeyPressEvent );
            ((System.ComponentModel.ISupportInitialize)(this.gridMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout( false );
        }
        #endregion
    }
}
