/*
 * Settings dialog that edits copies of the general configuration and of five system hotkeys, and
 * writes them back only when the dialog closes with OK. Load_Handler clones GeneralConfigInfo into
 * changedData, narrows the editor ranges, then calls CheckAdminButton, which fills the controls
 * that are not data-bound (confirmation key, paste mode, hotkeys, fonts, colors) and makes the
 * hotkey clones. Only after that is bindingSource1 pointed at changedData, so the bound
 * checkboxes, spins and sliders edit the clone directly. On OK, Form_OnClosing calls Commit, which
 * copies the unbound values and the hotkey clones back and then swaps changedData in as the live
 * configuration. Cancelling discards every clone, but the static selectedTab and a few direct
 * calls (autostart install, log folder) act immediately.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using LogLibrary;

using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.Utils;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormOptions : FormDialogBase
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Configuration singleton read on load and written on commit; it also formats hotkey codes
		/// into button captions.
		/// </summary>
		ConfigurationManager CmInstance;
		/// <summary>
		/// Working clones of the live hotkeys, made in CheckAdminButton; buttons and checkboxes
		/// edit these, and Commit copies them onto the live hotkeys with CopyTo.
		/// </summary>
		SystemHotkey changedHkConfigRtf;
		SystemHotkey changedHkConfigEditLastCommand;
		SystemHotkey changedHkConfigCommandApp;
		SystemHotkey changedHkConfigCommandText;
		SystemHotkey changedHkConfigKeystroke;
		private BindingSource bindingSource1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private BarManager barManager1;
		private PopupMenu popupMenu1;
		private BarButtonItem barButtonItem1;
		/// <summary>
		/// Clone of GeneralConfigInfo that every binding and handler edits; it replaces the live
		/// settings only in Form_OnClosing.
		/// </summary>
		GeneralSettings changedData;
		private XtraTabControl xtraTabControl1;
		private XtraTabPage xtraTabPageGeneral;
		private CheckEdit chkPlaySound;
		private GroupBox groupBox1;
		private LabelControl label18;
		private SpinEdit spinEditAbbreviationDiscoveryLongPause;
		private CheckEdit chkShowInStatusBar;
		private CheckEdit chkAutostart;
		private CheckEdit chkShowTray;
		private CheckEdit chkShowAddPopup;
		private CheckEdit chkTraceLog;
		private XtraTabPage xtraTabPagePopup;
		private GroupBox groupBox3;
		private CheckEdit chkShowTooltip;
		private CheckEdit chkShowWindow;
		private CheckEdit chkDetectWord;
		private CheckEdit chkDetectParagraph;
		private GroupBox groupBox5;
		private CheckEdit chkDisableCorrection;
		private CheckEdit chkDisableDiscovery;
		private GroupBox groupBox15;
		private CheckEdit chkEditLastCommand;
		private SimpleButton cmdEditLastCommand;
		private SimpleButton cmdCommandsListedInApps;
		private SimpleButton cmdCommandFromText;
		private CheckEdit chkCommandFromText;
		private CheckEdit chkCommandsListedInApps;
		private CheckEdit chkCloseOnPaste;
		private XtraTabPage xtraTabPageDictionaries;
		private GroupBox groupBox2;
		private CheckEdit chkGeneralPhraseList;
		private CheckEdit chkGeneralTemporaryPhrases;
		private CheckEdit chkRestoreTextProVar;
		private ComboBoxEdit cmbConfirmationKeyCa;
		private SimpleButton cmdResetWordDelimiters;
		private SimpleButton cmdResetConfirmation;
		private TextEdit txtWordDelimiters;
		private TextEdit txtConfirmationCharacters;
		private LabelControl label3;
		private LabelControl label21;
		private LabelControl label5;
		private CheckEdit chkDisableReplacement;
		private CheckEdit chkEditRtf;
		private CheckEdit chkAbbreviationLearning;
		private GroupBox groupBox9;
		private CheckEdit chkAbbreviationDiscovery;
		private SpinEdit txtAbbreviationDiscoveryPause;
		private LabelControl label1;
		private CheckEdit chkKeyStrokes;
		private GroupBox groupBox4;
		private SpinEdit spinEdit1;
		private LabelControl label2;
		private CheckEdit chkShortcutKeystrokeCapture;
		private CheckEdit chkAbbreviationCaseSensitive;
		private XtraTabPage xtraTabPageInput;
		private SimpleButton cmdNameEditor;
		private SpinEdit spinEditAbbreviationDiscoveryShortPause;
		private ComboBoxEdit cmbCombinationAddCommand;
		private SpinEdit spinEdit5;
		private CheckEdit chkCharacterDelay;
		private CheckEdit chkChunkPause;
		private CheckEdit chkSendUnicode;
		private CheckEdit chkKeystrokeFallback;
		private CheckEdit chkAddContent;
		private CheckEdit chkClipboardPaste;
		private XtraTabPage xtraTabPageShortcuts;
		private SpinEdit spinEditClipboardHistory;
		private LabelControl label16;
		private SimpleButton cmdClipboardPaste;
		private CheckEdit chkHotkeyClipboardPaste;
		private CheckEdit chkClipboardHistory;
		private CheckEdit chkClipboardIgnoreDuplicates;
		private CheckEdit chkClipboardTrim;
		private XtraTabPage xtraTabPageAppearance;
		private GroupBox groupBox13;
		private SimpleButton cmdResetRtf;
		private ChooseFontControl selRtfFontName;
		private GroupBox groupBox11;
		private LabelControl label19;
		private LabelControl label7;
		private ColorEdit selColorText;
		private DevExpress.XtraEditors.LabelControl label6;
		private ColorEdit selColorBorder;
		private ColorEdit selColorSelected;
		private LabelControl label8;
		private LabelControl label4;
		private ColorEdit selColorHighlight;
		private ChooseFontControl selSuggestionsFontName;
		private SimpleButton cmdResetColors;
		private XtraTabPage xtraTabPageAdvanced;
		private SimpleButton cmdOpenLogFolder;
		private CheckEdit chkKillScreensaver;
		private DropDownButton dropDownButtonMenuPopup;
		private MemoEdit txtListOfScreensavers;
		private CheckEdit chkDiagnosticMode;
		private CheckEdit chkFreezeScreensaver;
		private GroupBox groupBox14;
		private CheckEdit chkIntervalIE;
		private SimpleButton btnResetIntervalTimes;
		private LabelControl lblTimeDown;
		private LabelControl lblTimeCharacterDown;
		private LabelControl lblTimeLongCorrection;
		private LabelControl lblTimeCharacter;
		private LabelControl lblTimeThrottle;
		private LabelControl lblTimeFunctions;
		private TrackBarControl sldPauseCorrection;
		private TrackBarControl sldPauseAbbreviationLearning;
		private TrackBarControl sldPauseAbbrevDiscovery;
		private TrackBarControl sldPauseAbbrevReplacement;
		private TrackBarControl sldPauseIntervals;
		private TrackBarControl sldPauseFunctions;
		private LabelControl lblIntervals;
		private LabelControl labelControl1;
		private LabelControl label11;
		private LabelControl label12;
		private LabelControl label13;
		private XtraTabPage xtraTabPageManualInput;
		private GroupBox groupBox7;
		private CheckEdit chkExportToSqlExpress;
		private ColorEdit selColorBackground;
		private TextEdit txtDictionaryFontSize;
		private TextEdit txtDictionaryFontName;
		private LabelControl label9;
		private LabelControl label10;
		private GroupBox groupBox12;
		private SimpleButton cmdResetManualInputFont;
		private ChooseFontControl selManualInputFontName;
		private SimpleButton cmdResetManualInput;
		private GroupBox groupBox10;
		private LabelControl label20;
		private ComboBoxEdit cmbActionAddingPhraseInRich;
		private CheckEdit chkStartWhenStarting;
		private System.Windows.Forms.Button cmdInstallAutostart;
		private ToolTipController toolTipController1;
		private SimpleButton cmdKeystrokeDetection;
		private CheckEdit chkKeystrokeDetection;
		private CheckEdit chkShowPreview;
		private LabelControl label15;
		private CheckEdit chkStandardMode;
		/// <summary>
		/// Static, so the tab index saved by Commit is reopened by the next instance of the dialog
		/// in the same process.
		/// </summary>
		private static  int selectedTab;

		/// <summary>
		/// Items are added in a fixed order, Ctrl+V at index 0 and Ctrl+Insert at index 1; Commit
		/// and CheckAdminButton both rely on index 0 meaning Ctrl+V.
		/// </summary>
		public FormOptions()
		{
			InitializeComponent();
			CmInstance = ConfigurationManager.Instance();
			TabOrderManager mgrTabOrder = new TabOrderManager (this);
			// Reassigns TabIndex values across the form's controls; the returned next index is not
			// used further.
			int nextTabIndex = mgrTabOrder.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
			int hotkeyCtrlInsert = (int) (Keys.Control | Keys.Insert);
			int hotkeyCtrlV = (int) (Keys.Control | Keys.V);
			int indexA = this.cmbCombinationAddCommand.Properties.Items.Add(this.CmInstance.GetHotkeyDescription(hotkeyCtrlV, null));
			int indexB = this.cmbCombinationAddCommand.Properties.Items.Add(this.CmInstance.GetHotkeyDescription(hotkeyCtrlInsert, null));
			// In the standard edition the RTF-edit and abbreviation-learning checkboxes are
			// hidden, but their bindings stay, so their stored values still round-trip unchanged.
			if( Start.IsStandardEditionCached() )
			{
				this.chkAbbreviationLearning.Visible = false;
				this.chkEditRtf.Visible = false;
			}
		}
		/// <summary>
		/// Disposes the designer container, which owns the binding source, bar manager, popup menu,
		/// image collection and tooltip controller.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabPageManualInput = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmdResetManualInput = new DevExpress.XtraEditors.SimpleButton();
            this.chkExportToSqlExpress = new DevExpress.XtraEditors.CheckEdit();
            this.selColorBackground = new DevExpress.XtraEditors.ColorEdit();
            this.txtDictionaryFontSize = new DevExpress.XtraEditors.TextEdit();
            this.txtDictionaryFontName = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cmdResetManualInputFont = new DevExpress.XtraEditors.SimpleButton();
            this.selManualInputFontName = new Cydemex.DirectAccess.UI.Forms.ChooseFontControl();
            this.xtraTabPageAdvanced = new DevExpress.XtraTab.XtraTabPage();
            this.chkStandardMode = new DevExpress.XtraEditors.CheckEdit();
            this.cmdOpenLogFolder = new DevExpress.XtraEditors.SimpleButton();
            this.chkKillScreensaver = new DevExpress.XtraEditors.CheckEdit();
            this.dropDownButtonMenuPopup = new DevExpress.XtraEditors.DropDownButton();
            this.txtListOfScreensavers = new DevExpress.XtraEditors.MemoEdit();
            this.chkDiagnosticMode = new DevExpress.XtraEditors.CheckEdit();
            this.chkFreezeScreensaver = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.chkIntervalIE = new DevExpress.XtraEditors.CheckEdit();
            this.btnResetIntervalTimes = new DevExpress.XtraEditors.SimpleButton();
            this.lblTimeDown = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeCharacterDown = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeLongCorrection = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeCharacter = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeThrottle = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeFunctions = new DevExpress.XtraEditors.LabelControl();
            this.sldPauseCorrection = new DevExpress.XtraEditors.TrackBarControl();
            this.sldPauseAbbreviationLearning = new DevExpress.XtraEditors.TrackBarControl();
            this.sldPauseAbbrevDiscovery = new DevExpress.XtraEditors.TrackBarControl();
            this.sldPauseAbbrevReplacement = new DevExpress.XtraEditors.TrackBarControl();
            this.sldPauseIntervals = new DevExpress.XtraEditors.TrackBarControl();
            this.sldPauseFunctions = new DevExpress.XtraEditors.TrackBarControl();
            this.lblIntervals = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cmdResetRtf = new DevExpress.XtraEditors.SimpleButton();
            this.selRtfFontName = new Cydemex.DirectAccess.UI.Forms.ChooseFontControl();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label19 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.selColorText = new DevExpress.XtraEditors.ColorEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.selColorBorder = new DevExpress.XtraEditors.ColorEdit();
            this.selColorSelected = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.selColorHighlight = new DevExpress.XtraEditors.ColorEdit();
            this.selSuggestionsFontName = new Cydemex.DirectAccess.UI.Forms.ChooseFontControl();
            this.cmdResetColors = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageShortcuts = new DevExpress.XtraTab.XtraTabPage();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditClipboardHistory = new DevExpress.XtraEditors.SpinEdit();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.cmdClipboardPaste = new DevExpress.XtraEditors.SimpleButton();
            this.chkHotkeyClipboardPaste = new DevExpress.XtraEditors.CheckEdit();
            this.chkClipboardHistory = new DevExpress.XtraEditors.CheckEdit();
            this.chkClipboardIgnoreDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.chkClipboardTrim = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.cmdNameEditor = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditAbbreviationDiscoveryShortPause = new DevExpress.XtraEditors.SpinEdit();
            this.cmbCombinationAddCommand = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit5 = new DevExpress.XtraEditors.SpinEdit();
            this.chkCharacterDelay = new DevExpress.XtraEditors.CheckEdit();
            this.chkChunkPause = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendUnicode = new DevExpress.XtraEditors.CheckEdit();
            this.chkKeystrokeFallback = new DevExpress.XtraEditors.CheckEdit();
            this.chkAddContent = new DevExpress.XtraEditors.CheckEdit();
            this.chkClipboardPaste = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageDictionaries = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkGeneralPhraseList = new DevExpress.XtraEditors.CheckEdit();
            this.chkGeneralTemporaryPhrases = new DevExpress.XtraEditors.CheckEdit();
            this.chkRestoreTextProVar = new DevExpress.XtraEditors.CheckEdit();
            this.cmbConfirmationKeyCa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdResetWordDelimiters = new DevExpress.XtraEditors.SimpleButton();
            this.cmdResetConfirmation = new DevExpress.XtraEditors.SimpleButton();
            this.txtWordDelimiters = new DevExpress.XtraEditors.TextEdit();
            this.txtConfirmationCharacters = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label21 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisableReplacement = new DevExpress.XtraEditors.CheckEdit();
            this.chkEditRtf = new DevExpress.XtraEditors.CheckEdit();
            this.chkAbbreviationLearning = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkAbbreviationDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.txtAbbreviationDiscoveryPause = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.chkKeyStrokes = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.chkShortcutKeystrokeCapture = new DevExpress.XtraEditors.CheckEdit();
            this.chkAbbreviationCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPagePopup = new DevExpress.XtraTab.XtraTabPage();
            this.chkShowPreview = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.cmbActionAddingPhraseInRich = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkShowTooltip = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowWindow = new DevExpress.XtraEditors.CheckEdit();
            this.chkDetectWord = new DevExpress.XtraEditors.CheckEdit();
            this.chkDetectParagraph = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkDisableCorrection = new DevExpress.XtraEditors.CheckEdit();
            this.chkDisableDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cmdKeystrokeDetection = new DevExpress.XtraEditors.SimpleButton();
            this.chkKeystrokeDetection = new DevExpress.XtraEditors.CheckEdit();
            this.chkEditLastCommand = new DevExpress.XtraEditors.CheckEdit();
            this.cmdEditLastCommand = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCommandsListedInApps = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCommandFromText = new DevExpress.XtraEditors.SimpleButton();
            this.chkCommandFromText = new DevExpress.XtraEditors.CheckEdit();
            this.chkCommandsListedInApps = new DevExpress.XtraEditors.CheckEdit();
            this.chkCloseOnPaste = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.cmdInstallAutostart = new System.Windows.Forms.Button();
            this.chkStartWhenStarting = new DevExpress.XtraEditors.CheckEdit();
            this.chkPlaySound = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAbbreviationDiscoveryLongPause = new DevExpress.XtraEditors.SpinEdit();
            this.chkShowInStatusBar = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutostart = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowTray = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowAddPopup = new DevExpress.XtraEditors.CheckEdit();
            this.chkTraceLog = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.xtraTabPageManualInput.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToSqlExpress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDictionaryFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDictionaryFontName.Properties)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.xtraTabPageAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStandardMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillScreensaver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListOfScreensavers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiagnosticMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFreezeScreensaver.Properties)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIntervalIE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbreviationLearning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbreviationLearning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevDiscovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevDiscovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevReplacement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevReplacement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseIntervals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseIntervals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseFunctions.Properties)).BeginInit();
            this.xtraTabPageAppearance.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selColorText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorHighlight.Properties)).BeginInit();
            this.xtraTabPageShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditClipboardHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHotkeyClipboardPaste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardIgnoreDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardTrim.Properties)).BeginInit();
            this.xtraTabPageInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAbbreviationDiscoveryShortPause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCombinationAddCommand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCharacterDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChunkPause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendUnicode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeystrokeFallback.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardPaste.Properties)).BeginInit();
            this.xtraTabPageDictionaries.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeneralPhraseList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeneralTemporaryPhrases.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreTextProVar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConfirmationKeyCa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWordDelimiters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmationCharacters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableReplacement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditRtf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationLearning.Properties)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationDiscovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbbreviationDiscoveryPause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeyStrokes.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortcutKeystrokeCapture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationCaseSensitive.Properties)).BeginInit();
            this.xtraTabPagePopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPreview.Properties)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActionAddingPhraseInRich.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTooltip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWindow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetectWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetectParagraph.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableDiscovery.Properties)).BeginInit();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeystrokeDetection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditLastCommand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommandFromText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommandsListedInApps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnPaste.Properties)).BeginInit();
            this.xtraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartWhenStarting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlaySound.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAbbreviationDiscoveryLongPause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInStatusBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutostart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTray.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAddPopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTraceLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Cydemex.DirectAccess.Configuration.GeneralSettings);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.menuPopup_OnBeforePopup);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Glyph = global::DirectAccess.Resources.delete;
            this.barButtonItem1.Id = 14;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPopupClear_OnClick);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.DockingEnabled = false;
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1});
            this.barManager1.MaxItemId = 15;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "navigate_minus.png");
            this.imageCollection1.Images.SetKeyName(1, "navigate_plus.png");
            this.imageCollection1.Images.SetKeyName(2, "navigate_close.png");
            // 
            // xtraTabPageManualInput
            // 
            this.xtraTabPageManualInput.Controls.Add(this.groupBox7);
            this.xtraTabPageManualInput.Controls.Add(this.groupBox12);
            this.xtraTabPageManualInput.Name = "xtraTabPageManualInput";
            resources.ApplyResources(this.xtraTabPageManualInput, "xtraTabPageManualInput");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmdResetManualInput);
            this.groupBox7.Controls.Add(this.chkExportToSqlExpress);
            this.groupBox7.Controls.Add(this.selColorBackground);
            this.groupBox7.Controls.Add(this.txtDictionaryFontSize);
            this.groupBox7.Controls.Add(this.txtDictionaryFontName);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // cmdResetManualInput
            // 
            resources.ApplyResources(this.cmdResetManualInput, "cmdResetManualInput");
            this.cmdResetManualInput.Name = "cmdResetManualInput";
            this.cmdResetManualInput.Click += new System.EventHandler(this.cmdResetManualInput_OnClick);
            // 
            // chkExportToSqlExpress
            // 
            this.chkExportToSqlExpress.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ExportToSqlExpress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkExportToSqlExpress, "chkExportToSqlExpress");
            this.chkExportToSqlExpress.MenuManager = this.barManager1;
            this.chkExportToSqlExpress.Name = "chkExportToSqlExpress";
            this.chkExportToSqlExpress.Properties.Caption = resources.GetString("chkExportToSqlExpress.Properties.Caption");
            // 
            // selColorBackground
            // 
            resources.ApplyResources(this.selColorBackground, "selColorBackground");
            this.selColorBackground.MenuManager = this.barManager1;
            this.selColorBackground.Name = "selColorBackground";
            this.selColorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selColorBackground.Properties.Buttons"))))});
            // 
            // txtDictionaryFontSize
            // 
            this.txtDictionaryFontSize.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SuggestionsFontSize", true));
            resources.ApplyResources(this.txtDictionaryFontSize, "txtDictionaryFontSize");
            this.txtDictionaryFontSize.Name = "txtDictionaryFontSize";
            // 
            // txtDictionaryFontName
            // 
            this.txtDictionaryFontName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SuggestionsFontName", true));
            resources.ApplyResources(this.txtDictionaryFontName, "txtDictionaryFontName");
            this.txtDictionaryFontName.MenuManager = this.barManager1;
            this.txtDictionaryFontName.Name = "txtDictionaryFontName";
            // 
            // label9
            // 
            this.label9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            this.label10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cmdResetManualInputFont);
            this.groupBox12.Controls.Add(this.selManualInputFontName);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // cmdResetManualInputFont
            // 
            resources.ApplyResources(this.cmdResetManualInputFont, "cmdResetManualInputFont");
            this.cmdResetManualInputFont.Name = "cmdResetManualInputFont";
            this.cmdResetManualInputFont.Click += new System.EventHandler(this.cmdResetManualInputFont_OnClick);
            // 
            // selManualInputFontName
            // 
            this.selManualInputFontName.ItemDescription = "selRtfFontName";
            resources.ApplyResources(this.selManualInputFontName, "selManualInputFontName");
            this.selManualInputFontName.Name = "selManualInputFontName";
            this.selManualInputFontName.SelectedFont = null;
            this.selManualInputFontName.TextColor = System.Drawing.Color.Black;
            // 
            // xtraTabPageAdvanced
            // 
            this.xtraTabPageAdvanced.Controls.Add(this.chkStandardMode);
            this.xtraTabPageAdvanced.Controls.Add(this.cmdOpenLogFolder);
            this.xtraTabPageAdvanced.Controls.Add(this.chkKillScreensaver);
            this.xtraTabPageAdvanced.Controls.Add(this.dropDownButtonMenuPopup);
            this.xtraTabPageAdvanced.Controls.Add(this.txtListOfScreensavers);
            this.xtraTabPageAdvanced.Controls.Add(this.chkDiagnosticMode);
            this.xtraTabPageAdvanced.Controls.Add(this.chkFreezeScreensaver);
            this.xtraTabPageAdvanced.Controls.Add(this.groupBox14);
            this.xtraTabPageAdvanced.Name = "xtraTabPageAdvanced";
            resources.ApplyResources(this.xtraTabPageAdvanced, "xtraTabPageAdvanced");
            // 
            // chkStandardMode
            // 
            this.chkStandardMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StandardKeepAlive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkStandardMode, "chkStandardMode");
            this.chkStandardMode.Name = "chkStandardMode";
            this.chkStandardMode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkStandardMode.Properties.Appearance.BackColor")));
            this.chkStandardMode.Properties.Appearance.Options.UseBackColor = true;
            this.chkStandardMode.Properties.AutoWidth = true;
            this.chkStandardMode.Properties.Caption = resources.GetString("chkStandardMode.Properties.Caption");
            // 
            // cmdOpenLogFolder
            // 
            resources.ApplyResources(this.cmdOpenLogFolder, "cmdOpenLogFolder");
            this.cmdOpenLogFolder.Name = "cmdOpenLogFolder";
            this.cmdOpenLogFolder.Click += new System.EventHandler(this.cmdOpenLogFolder_OnClick);
            // 
            // chkKillScreensaver
            // 
            this.chkKillScreensaver.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableScreensaverTermination", true));
            resources.ApplyResources(this.chkKillScreensaver, "chkKillScreensaver");
            this.chkKillScreensaver.Name = "chkKillScreensaver";
            this.chkKillScreensaver.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkKillScreensaver.Properties.Appearance.BackColor")));
            this.chkKillScreensaver.Properties.Appearance.Options.UseBackColor = true;
            this.chkKillScreensaver.Properties.AutoWidth = true;
            this.chkKillScreensaver.Properties.Caption = resources.GetString("chkKillScreensaver.Properties.Caption");
            this.chkKillScreensaver.CheckedChanged += new System.EventHandler(this.chkKillScreensaver_CheckChanged);
            // 
            // dropDownButtonMenuPopup
            // 
            this.dropDownButtonMenuPopup.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButtonMenuPopup.DropDownControl = this.popupMenu1;
            resources.ApplyResources(this.dropDownButtonMenuPopup, "dropDownButtonMenuPopup");
            this.dropDownButtonMenuPopup.Image = global::DirectAccess.Resources.navigate_close;
            this.dropDownButtonMenuPopup.Name = "dropDownButtonMenuPopup";
            // 
            // txtListOfScreensavers
            // 
            this.txtListOfScreensavers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ListOfScreensavers", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.txtListOfScreensavers, "txtListOfScreensavers");
            this.txtListOfScreensavers.Name = "txtListOfScreensavers";
            // 
            // chkDiagnosticMode
            // 
            resources.ApplyResources(this.chkDiagnosticMode, "chkDiagnosticMode");
            this.chkDiagnosticMode.Name = "chkDiagnosticMode";
            this.chkDiagnosticMode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkDiagnosticMode.Properties.Appearance.BackColor")));
            this.chkDiagnosticMode.Properties.Appearance.Options.UseBackColor = true;
            this.chkDiagnosticMode.Properties.AutoWidth = true;
            this.chkDiagnosticMode.Properties.Caption = resources.GetString("chkDiagnosticMode.Properties.Caption");
            // 
            // chkFreezeScreensaver
            // 
            this.chkFreezeScreensaver.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableScreensaverFreeze", true));
            resources.ApplyResources(this.chkFreezeScreensaver, "chkFreezeScreensaver");
            this.chkFreezeScreensaver.Name = "chkFreezeScreensaver";
            this.chkFreezeScreensaver.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkFreezeScreensaver.Properties.Appearance.BackColor")));
            this.chkFreezeScreensaver.Properties.Appearance.Options.UseBackColor = true;
            this.chkFreezeScreensaver.Properties.AutoWidth = true;
            this.chkFreezeScreensaver.Properties.Caption = resources.GetString("chkFreezeScreensaver.Properties.Caption");
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkIntervalIE);
            this.groupBox14.Controls.Add(this.btnResetIntervalTimes);
            this.groupBox14.Controls.Add(this.lblTimeDown);
            this.groupBox14.Controls.Add(this.lblTimeCharacterDown);
            this.groupBox14.Controls.Add(this.lblTimeLongCorrection);
            this.groupBox14.Controls.Add(this.lblTimeCharacter);
            this.groupBox14.Controls.Add(this.lblTimeThrottle);
            this.groupBox14.Controls.Add(this.lblTimeFunctions);
            this.groupBox14.Controls.Add(this.sldPauseCorrection);
            this.groupBox14.Controls.Add(this.sldPauseAbbreviationLearning);
            this.groupBox14.Controls.Add(this.sldPauseAbbrevDiscovery);
            this.groupBox14.Controls.Add(this.sldPauseAbbrevReplacement);
            this.groupBox14.Controls.Add(this.sldPauseIntervals);
            this.groupBox14.Controls.Add(this.sldPauseFunctions);
            this.groupBox14.Controls.Add(this.lblIntervals);
            this.groupBox14.Controls.Add(this.labelControl1);
            this.groupBox14.Controls.Add(this.label11);
            this.groupBox14.Controls.Add(this.label12);
            this.groupBox14.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // chkIntervalIE
            // 
            this.chkIntervalIE.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IntervalInBrowser", true));
            resources.ApplyResources(this.chkIntervalIE, "chkIntervalIE");
            this.chkIntervalIE.Name = "chkIntervalIE";
            this.chkIntervalIE.Properties.AutoWidth = true;
            this.chkIntervalIE.Properties.Caption = resources.GetString("chkIntervalIE.Properties.Caption");
            this.chkIntervalIE.CheckedChanged += new System.EventHandler(this.chkIntervalIE_CheckedChanged);
            // 
            // btnResetIntervalTimes
            // 
            resources.ApplyResources(this.btnResetIntervalTimes, "btnResetIntervalTimes");
            this.btnResetIntervalTimes.Name = "btnResetIntervalTimes";
            this.btnResetIntervalTimes.Click += new System.EventHandler(this.btnResetIntervalTimes_OnClick);
            // 
            // lblTimeDown
            // 
            resources.ApplyResources(this.lblTimeDown, "lblTimeDown");
            this.lblTimeDown.Name = "lblTimeDown";
            // 
            // lblTimeCharacterDown
            // 
            resources.ApplyResources(this.lblTimeCharacterDown, "lblTimeCharacterDown");
            this.lblTimeCharacterDown.Name = "lblTimeCharacterDown";
            // 
            // lblTimeLongCorrection
            // 
            resources.ApplyResources(this.lblTimeLongCorrection, "lblTimeLongCorrection");
            this.lblTimeLongCorrection.Name = "lblTimeLongCorrection";
            // 
            // lblTimeCharacter
            // 
            resources.ApplyResources(this.lblTimeCharacter, "lblTimeCharacter");
            this.lblTimeCharacter.Name = "lblTimeCharacter";
            // 
            // lblTimeThrottle
            // 
            resources.ApplyResources(this.lblTimeThrottle, "lblTimeThrottle");
            this.lblTimeThrottle.Name = "lblTimeThrottle";
            // 
            // lblTimeFunctions
            // 
            resources.ApplyResources(this.lblTimeFunctions, "lblTimeFunctions");
            this.lblTimeFunctions.Name = "lblTimeFunctions";
            // 
            // sldPauseCorrection
            // 
            this.sldPauseCorrection.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CorrectionPause", true));
            resources.ApplyResources(this.sldPauseCorrection, "sldPauseCorrection");
            this.sldPauseCorrection.Name = "sldPauseCorrection";
            this.sldPauseCorrection.Properties.AutoSize = false;
            this.sldPauseCorrection.Properties.LargeChange = 50;
            this.sldPauseCorrection.Properties.Maximum = 3000;
            this.sldPauseCorrection.Properties.ShowValueToolTip = true;
            this.sldPauseCorrection.Properties.SmallChange = 10;
            this.sldPauseCorrection.Properties.TickFrequency = 200;
            this.sldPauseCorrection.Value = 5;
            this.sldPauseCorrection.EditValueChanged += new System.EventHandler(this.sldPauseCorrection_EditValueChanged);
            // 
            // sldPauseAbbreviationLearning
            // 
            this.sldPauseAbbreviationLearning.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationLearningPause", true));
            resources.ApplyResources(this.sldPauseAbbreviationLearning, "sldPauseAbbreviationLearning");
            this.sldPauseAbbreviationLearning.Name = "sldPauseAbbreviationLearning";
            this.sldPauseAbbreviationLearning.Properties.AutoSize = false;
            this.sldPauseAbbreviationLearning.Properties.LargeChange = 20;
            this.sldPauseAbbreviationLearning.Properties.Maximum = 500;
            this.sldPauseAbbreviationLearning.Properties.ShowValueToolTip = true;
            this.sldPauseAbbreviationLearning.Properties.SmallChange = 5;
            this.sldPauseAbbreviationLearning.Properties.TickFrequency = 30;
            this.sldPauseAbbreviationLearning.Value = 5;
            this.sldPauseAbbreviationLearning.EditValueChanged += new System.EventHandler(this.sldPauseAbbreviationLearning_EditValueChanged);
            // 
            // sldPauseAbbrevDiscovery
            // 
            this.sldPauseAbbrevDiscovery.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationDiscoveryPause", true));
            resources.ApplyResources(this.sldPauseAbbrevDiscovery, "sldPauseAbbrevDiscovery");
            this.sldPauseAbbrevDiscovery.Name = "sldPauseAbbrevDiscovery";
            this.sldPauseAbbrevDiscovery.Properties.AutoSize = false;
            this.sldPauseAbbrevDiscovery.Properties.LargeChange = 20;
            this.sldPauseAbbrevDiscovery.Properties.Maximum = 500;
            this.sldPauseAbbrevDiscovery.Properties.ShowValueToolTip = true;
            this.sldPauseAbbrevDiscovery.Properties.SmallChange = 5;
            this.sldPauseAbbrevDiscovery.Properties.TickFrequency = 30;
            this.sldPauseAbbrevDiscovery.Value = 5;
            this.sldPauseAbbrevDiscovery.EditValueChanged += new System.EventHandler(this.sldAbbrevDiscovery_EditValueChanged);
            // 
            // sldPauseAbbrevReplacement
            // 
            this.sldPauseAbbrevReplacement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationReplacement", true));
            resources.ApplyResources(this.sldPauseAbbrevReplacement, "sldPauseAbbrevReplacement");
            this.sldPauseAbbrevReplacement.Name = "sldPauseAbbrevReplacement";
            this.sldPauseAbbrevReplacement.Properties.AutoSize = false;
            this.sldPauseAbbrevReplacement.Properties.LargeChange = 20;
            this.sldPauseAbbrevReplacement.Properties.Maximum = 500;
            this.sldPauseAbbrevReplacement.Properties.ShowValueToolTip = true;
            this.sldPauseAbbrevReplacement.Properties.SmallChange = 5;
            this.sldPauseAbbrevReplacement.Properties.TickFrequency = 30;
            this.sldPauseAbbrevReplacement.Value = 5;
            this.sldPauseAbbrevReplacement.EditValueChanged += new System.EventHandler(this.sldAbbrevReplacement_EditValueChanged);
            // 
            // sldPauseIntervals
            // 
            this.sldPauseIntervals.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "IntervalsInterval", true));
            resources.ApplyResources(this.sldPauseIntervals, "sldPauseIntervals");
            this.sldPauseIntervals.Name = "sldPauseIntervals";
            this.sldPauseIntervals.Properties.AutoSize = false;
            this.sldPauseIntervals.Properties.LargeChange = 20;
            this.sldPauseIntervals.Properties.Maximum = 500;
            this.sldPauseIntervals.Properties.ShowValueToolTip = true;
            this.sldPauseIntervals.Properties.SmallChange = 5;
            this.sldPauseIntervals.Properties.TickFrequency = 30;
            this.sldPauseIntervals.EditValueChanged += new System.EventHandler(this.sldPauseShow_EditValueChanged);
            // 
            // sldPauseFunctions
            // 
            this.sldPauseFunctions.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "FunctionsInterval", true));
            resources.ApplyResources(this.sldPauseFunctions, "sldPauseFunctions");
            this.sldPauseFunctions.MenuManager = this.barManager1;
            this.sldPauseFunctions.Name = "sldPauseFunctions";
            this.sldPauseFunctions.Properties.AutoSize = false;
            this.sldPauseFunctions.Properties.LargeChange = 20;
            this.sldPauseFunctions.Properties.Maximum = 500;
            this.sldPauseFunctions.Properties.ShowValueToolTip = true;
            this.sldPauseFunctions.Properties.SmallChange = 5;
            this.sldPauseFunctions.Properties.TickFrequency = 30;
            this.sldPauseFunctions.Value = 5;
            this.sldPauseFunctions.EditValueChanged += new System.EventHandler(this.sldPauseGeneral_EditValueChanged);
            // 
            // lblIntervals
            // 
            resources.ApplyResources(this.lblIntervals, "lblIntervals");
            this.lblIntervals.Name = "lblIntervals";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.groupBox13);
            this.xtraTabPageAppearance.Controls.Add(this.groupBox11);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            resources.ApplyResources(this.xtraTabPageAppearance, "xtraTabPageAppearance");
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.cmdResetRtf);
            this.groupBox13.Controls.Add(this.selRtfFontName);
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // cmdResetRtf
            // 
            resources.ApplyResources(this.cmdResetRtf, "cmdResetRtf");
            this.cmdResetRtf.Name = "cmdResetRtf";
            this.cmdResetRtf.Click += new System.EventHandler(this.cmdResetRtf_OnClick);
            // 
            // selRtfFontName
            // 
            this.selRtfFontName.ItemDescription = "selRtfFontName";
            resources.ApplyResources(this.selRtfFontName, "selRtfFontName");
            this.selRtfFontName.Name = "selRtfFontName";
            this.selRtfFontName.SelectedFont = null;
            this.selRtfFontName.TextColor = System.Drawing.Color.Black;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label19);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.selColorText);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.selColorBorder);
            this.groupBox11.Controls.Add(this.selColorSelected);
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.label4);
            this.groupBox11.Controls.Add(this.selColorHighlight);
            this.groupBox11.Controls.Add(this.selSuggestionsFontName);
            this.groupBox11.Controls.Add(this.cmdResetColors);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label7
            // 
            this.label7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // selColorText
            // 
            resources.ApplyResources(this.selColorText, "selColorText");
            this.selColorText.Name = "selColorText";
            this.selColorText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selColorText.Properties.Buttons"))))});
            this.selColorText.ColorChanged += new System.EventHandler(this.selColorText_ColorChanged);
            // 
            // label6
            // 
            this.label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // selColorBorder
            // 
            resources.ApplyResources(this.selColorBorder, "selColorBorder");
            this.selColorBorder.Name = "selColorBorder";
            this.selColorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selColorBorder.Properties.Buttons"))))});
            // 
            // selColorSelected
            // 
            resources.ApplyResources(this.selColorSelected, "selColorSelected");
            this.selColorSelected.Name = "selColorSelected";
            this.selColorSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selColorSelected.Properties.Buttons"))))});
            // 
            // label8
            // 
            this.label8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label4
            // 
            this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // selColorHighlight
            // 
            resources.ApplyResources(this.selColorHighlight, "selColorHighlight");
            this.selColorHighlight.Name = "selColorHighlight";
            this.selColorHighlight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selColorHighlight.Properties.Buttons"))))});
            // 
            // selSuggestionsFontName
            // 
            this.selSuggestionsFontName.ItemDescription = "selSuggestionsFontName";
            resources.ApplyResources(this.selSuggestionsFontName, "selSuggestionsFontName");
            this.selSuggestionsFontName.Name = "selSuggestionsFontName";
            this.selSuggestionsFontName.SelectedFont = null;
            this.selSuggestionsFontName.TextColor = System.Drawing.Color.Black;
            // 
            // cmdResetColors
            // 
            resources.ApplyResources(this.cmdResetColors, "cmdResetColors");
            this.cmdResetColors.Name = "cmdResetColors";
            this.cmdResetColors.Click += new System.EventHandler(this.cmdResetColors_OnClick);
            // 
            // xtraTabPageShortcuts
            // 
            this.xtraTabPageShortcuts.Controls.Add(this.label15);
            this.xtraTabPageShortcuts.Controls.Add(this.spinEditClipboardHistory);
            this.xtraTabPageShortcuts.Controls.Add(this.label16);
            this.xtraTabPageShortcuts.Controls.Add(this.cmdClipboardPaste);
            this.xtraTabPageShortcuts.Controls.Add(this.chkHotkeyClipboardPaste);
            this.xtraTabPageShortcuts.Controls.Add(this.chkClipboardHistory);
            this.xtraTabPageShortcuts.Controls.Add(this.chkClipboardIgnoreDuplicates);
            this.xtraTabPageShortcuts.Controls.Add(this.chkClipboardTrim);
            this.xtraTabPageShortcuts.Name = "xtraTabPageShortcuts";
            resources.ApplyResources(this.xtraTabPageShortcuts, "xtraTabPageShortcuts");
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // spinEditClipboardHistory
            // 
            this.spinEditClipboardHistory.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ClipboardHistorySize", true));
            resources.ApplyResources(this.spinEditClipboardHistory, "spinEditClipboardHistory");
            this.spinEditClipboardHistory.Name = "spinEditClipboardHistory";
            this.spinEditClipboardHistory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditClipboardHistory.Properties.Mask.EditMask = resources.GetString("spinEditClipboardHistory.Properties.Mask.EditMask");
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmdClipboardPaste
            // 
            this.cmdClipboardPaste.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdClipboardPaste, "cmdClipboardPaste");
            this.cmdClipboardPaste.Name = "cmdClipboardPaste";
            this.cmdClipboardPaste.Click += new System.EventHandler(this.cmdHotKey_Click);
            // 
            // chkHotkeyClipboardPaste
            // 
            resources.ApplyResources(this.chkHotkeyClipboardPaste, "chkHotkeyClipboardPaste");
            this.chkHotkeyClipboardPaste.Name = "chkHotkeyClipboardPaste";
            this.chkHotkeyClipboardPaste.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkHotkeyClipboardPaste.Properties.Appearance.BackColor")));
            this.chkHotkeyClipboardPaste.Properties.Appearance.Options.UseBackColor = true;
            this.chkHotkeyClipboardPaste.Properties.AutoWidth = true;
            this.chkHotkeyClipboardPaste.Properties.Caption = resources.GetString("chkHotkeyClipboardPaste.Properties.Caption");
            // 
            // chkClipboardHistory
            // 
            this.chkClipboardHistory.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableClipboardHistory", true));
            resources.ApplyResources(this.chkClipboardHistory, "chkClipboardHistory");
            this.chkClipboardHistory.Name = "chkClipboardHistory";
            this.chkClipboardHistory.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkClipboardHistory.Properties.Appearance.BackColor")));
            this.chkClipboardHistory.Properties.Appearance.Options.UseBackColor = true;
            this.chkClipboardHistory.Properties.AutoWidth = true;
            this.chkClipboardHistory.Properties.Caption = resources.GetString("chkClipboardHistory.Properties.Caption");
            // 
            // chkClipboardIgnoreDuplicates
            // 
            this.chkClipboardIgnoreDuplicates.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ClipboardIgnoreDuplicates", true));
            resources.ApplyResources(this.chkClipboardIgnoreDuplicates, "chkClipboardIgnoreDuplicates");
            this.chkClipboardIgnoreDuplicates.Name = "chkClipboardIgnoreDuplicates";
            this.chkClipboardIgnoreDuplicates.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkClipboardIgnoreDuplicates.Properties.Appearance.BackColor")));
            this.chkClipboardIgnoreDuplicates.Properties.Appearance.Options.UseBackColor = true;
            this.chkClipboardIgnoreDuplicates.Properties.AutoWidth = true;
            this.chkClipboardIgnoreDuplicates.Properties.Caption = resources.GetString("chkClipboardIgnoreDuplicates.Properties.Caption");
            // 
            // chkClipboardTrim
            // 
            this.chkClipboardTrim.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ClipboardTrimText", true));
            resources.ApplyResources(this.chkClipboardTrim, "chkClipboardTrim");
            this.chkClipboardTrim.Name = "chkClipboardTrim";
            this.chkClipboardTrim.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkClipboardTrim.Properties.Appearance.BackColor")));
            this.chkClipboardTrim.Properties.Appearance.Options.UseBackColor = true;
            this.chkClipboardTrim.Properties.AutoWidth = true;
            this.chkClipboardTrim.Properties.Caption = resources.GetString("chkClipboardTrim.Properties.Caption");
            // 
            // xtraTabPageInput
            // 
            this.xtraTabPageInput.Controls.Add(this.cmdNameEditor);
            this.xtraTabPageInput.Controls.Add(this.spinEditAbbreviationDiscoveryShortPause);
            this.xtraTabPageInput.Controls.Add(this.cmbCombinationAddCommand);
            this.xtraTabPageInput.Controls.Add(this.spinEdit5);
            this.xtraTabPageInput.Controls.Add(this.chkCharacterDelay);
            this.xtraTabPageInput.Controls.Add(this.chkChunkPause);
            this.xtraTabPageInput.Controls.Add(this.chkSendUnicode);
            this.xtraTabPageInput.Controls.Add(this.chkKeystrokeFallback);
            this.xtraTabPageInput.Controls.Add(this.chkAddContent);
            this.xtraTabPageInput.Controls.Add(this.chkClipboardPaste);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            resources.ApplyResources(this.xtraTabPageInput, "xtraTabPageInput");
            // 
            // cmdNameEditor
            // 
            resources.ApplyResources(this.cmdNameEditor, "cmdNameEditor");
            this.cmdNameEditor.Name = "cmdNameEditor";
            // 
            // spinEditAbbreviationDiscoveryShortPause
            // 
            this.spinEditAbbreviationDiscoveryShortPause.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationDiscoveryShortPause", true));
            resources.ApplyResources(this.spinEditAbbreviationDiscoveryShortPause, "spinEditAbbreviationDiscoveryShortPause");
            this.spinEditAbbreviationDiscoveryShortPause.Name = "spinEditAbbreviationDiscoveryShortPause";
            this.spinEditAbbreviationDiscoveryShortPause.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spinEditAbbreviationDiscoveryShortPause.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAbbreviationDiscoveryShortPause.Properties.Mask.EditMask = resources.GetString("spinEditAbbreviationDiscoveryShortPause.Properties.Mask.EditMask");
            this.spinEditAbbreviationDiscoveryShortPause.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditAbbreviationDiscoveryShortPause.Properties.MinValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cmbCombinationAddCommand
            // 
            resources.ApplyResources(this.cmbCombinationAddCommand, "cmbCombinationAddCommand");
            this.cmbCombinationAddCommand.Name = "cmbCombinationAddCommand";
            this.cmbCombinationAddCommand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbCombinationAddCommand.Properties.Buttons"))))});
            this.cmbCombinationAddCommand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // spinEdit5
            // 
            this.spinEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PasteDelay", true));
            resources.ApplyResources(this.spinEdit5, "spinEdit5");
            this.spinEdit5.Name = "spinEdit5";
            this.spinEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit5.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit5.Properties.Mask.EditMask = resources.GetString("spinEdit5.Properties.Mask.EditMask");
            this.spinEdit5.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEdit5.Properties.MinValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // chkCharacterDelay
            // 
            this.chkCharacterDelay.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableCharacterDelay", true));
            resources.ApplyResources(this.chkCharacterDelay, "chkCharacterDelay");
            this.chkCharacterDelay.Name = "chkCharacterDelay";
            this.chkCharacterDelay.Properties.AutoWidth = true;
            this.chkCharacterDelay.Properties.Caption = resources.GetString("chkCharacterDelay.Properties.Caption");
            this.chkCharacterDelay.CheckedChanged += new System.EventHandler(this.chkCharacterDelay_CheckedChanged);
            // 
            // chkChunkPause
            // 
            this.chkChunkPause.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableChunkPause", true));
            resources.ApplyResources(this.chkChunkPause, "chkChunkPause");
            this.chkChunkPause.Name = "chkChunkPause";
            this.chkChunkPause.Properties.AutoWidth = true;
            this.chkChunkPause.Properties.Caption = resources.GetString("chkChunkPause.Properties.Caption");
            this.chkChunkPause.CheckedChanged += new System.EventHandler(this.chkChunkPause_CheckedChanged);
            // 
            // chkSendUnicode
            // 
            this.chkSendUnicode.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "SendUnicodeState", true));
            resources.ApplyResources(this.chkSendUnicode, "chkSendUnicode");
            this.chkSendUnicode.Name = "chkSendUnicode";
            this.chkSendUnicode.Properties.AutoWidth = true;
            this.chkSendUnicode.Properties.Caption = resources.GetString("chkSendUnicode.Properties.Caption");
            // 
            // chkKeystrokeFallback
            // 
            this.chkKeystrokeFallback.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "KeystrokeFallback", true));
            resources.ApplyResources(this.chkKeystrokeFallback, "chkKeystrokeFallback");
            this.chkKeystrokeFallback.Name = "chkKeystrokeFallback";
            this.chkKeystrokeFallback.Properties.AutoWidth = true;
            this.chkKeystrokeFallback.Properties.Caption = resources.GetString("chkKeystrokeFallback.Properties.Caption");
            // 
            // chkAddContent
            // 
            resources.ApplyResources(this.chkAddContent, "chkAddContent");
            this.chkAddContent.Name = "chkAddContent";
            this.chkAddContent.Properties.AutoWidth = true;
            this.chkAddContent.Properties.Caption = resources.GetString("chkAddContent.Properties.Caption");
            this.chkAddContent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAddContent.Properties.RadioGroupIndex = 3;
            this.chkAddContent.TabStop = false;
            this.chkAddContent.CheckedChanged += new System.EventHandler(this.chkAddContent_CheckedChanged);
            // 
            // chkClipboardPaste
            // 
            resources.ApplyResources(this.chkClipboardPaste, "chkClipboardPaste");
            this.chkClipboardPaste.Name = "chkClipboardPaste";
            this.chkClipboardPaste.Properties.Caption = resources.GetString("chkClipboardPaste.Properties.Caption");
            this.chkClipboardPaste.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkClipboardPaste.Properties.RadioGroupIndex = 3;
            this.chkClipboardPaste.TabStop = false;
            this.chkClipboardPaste.CheckedChanged += new System.EventHandler(this.chkClipboardPaste_CheckedChanged);
            // 
            // xtraTabPageDictionaries
            // 
            this.xtraTabPageDictionaries.Controls.Add(this.groupBox2);
            this.xtraTabPageDictionaries.Controls.Add(this.chkDisableReplacement);
            this.xtraTabPageDictionaries.Controls.Add(this.chkEditRtf);
            this.xtraTabPageDictionaries.Controls.Add(this.chkAbbreviationLearning);
            this.xtraTabPageDictionaries.Controls.Add(this.groupBox9);
            this.xtraTabPageDictionaries.Controls.Add(this.groupBox4);
            this.xtraTabPageDictionaries.Name = "xtraTabPageDictionaries";
            resources.ApplyResources(this.xtraTabPageDictionaries, "xtraTabPageDictionaries");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkGeneralPhraseList);
            this.groupBox2.Controls.Add(this.chkGeneralTemporaryPhrases);
            this.groupBox2.Controls.Add(this.chkRestoreTextProVar);
            this.groupBox2.Controls.Add(this.cmbConfirmationKeyCa);
            this.groupBox2.Controls.Add(this.cmdResetWordDelimiters);
            this.groupBox2.Controls.Add(this.cmdResetConfirmation);
            this.groupBox2.Controls.Add(this.txtWordDelimiters);
            this.groupBox2.Controls.Add(this.txtConfirmationCharacters);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkGeneralPhraseList
            // 
            this.chkGeneralPhraseList.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EditInPhraseList", true));
            resources.ApplyResources(this.chkGeneralPhraseList, "chkGeneralPhraseList");
            this.chkGeneralPhraseList.Name = "chkGeneralPhraseList";
            this.chkGeneralPhraseList.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkGeneralPhraseList.Properties.Appearance.BackColor")));
            this.chkGeneralPhraseList.Properties.Appearance.Options.UseBackColor = true;
            this.chkGeneralPhraseList.Properties.AutoWidth = true;
            this.chkGeneralPhraseList.Properties.Caption = resources.GetString("chkGeneralPhraseList.Properties.Caption");
            // 
            // chkGeneralTemporaryPhrases
            // 
            this.chkGeneralTemporaryPhrases.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "NoWarningsWithStandard", true));
            resources.ApplyResources(this.chkGeneralTemporaryPhrases, "chkGeneralTemporaryPhrases");
            this.chkGeneralTemporaryPhrases.Name = "chkGeneralTemporaryPhrases";
            this.chkGeneralTemporaryPhrases.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkGeneralTemporaryPhrases.Properties.Appearance.BackColor")));
            this.chkGeneralTemporaryPhrases.Properties.Appearance.Options.UseBackColor = true;
            this.chkGeneralTemporaryPhrases.Properties.AutoWidth = true;
            this.chkGeneralTemporaryPhrases.Properties.Caption = resources.GetString("chkGeneralTemporaryPhrases.Properties.Caption");
            // 
            // chkRestoreTextProVar
            // 
            this.chkRestoreTextProVar.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "RestoreInvalidVariableValue", true));
            resources.ApplyResources(this.chkRestoreTextProVar, "chkRestoreTextProVar");
            this.chkRestoreTextProVar.Name = "chkRestoreTextProVar";
            this.chkRestoreTextProVar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkRestoreTextProVar.Properties.Appearance.BackColor")));
            this.chkRestoreTextProVar.Properties.Appearance.Options.UseBackColor = true;
            this.chkRestoreTextProVar.Properties.AutoWidth = true;
            this.chkRestoreTextProVar.Properties.Caption = resources.GetString("chkRestoreTextProVar.Properties.Caption");
            // 
            // cmbConfirmationKeyCa
            // 
            resources.ApplyResources(this.cmbConfirmationKeyCa, "cmbConfirmationKeyCa");
            this.cmbConfirmationKeyCa.Name = "cmbConfirmationKeyCa";
            this.cmbConfirmationKeyCa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbConfirmationKeyCa.Properties.Buttons"))))});
            this.cmbConfirmationKeyCa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cmdResetWordDelimiters
            // 
            this.cmdResetWordDelimiters.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdResetWordDelimiters, "cmdResetWordDelimiters");
            this.cmdResetWordDelimiters.Name = "cmdResetWordDelimiters";
            this.cmdResetWordDelimiters.Click += new System.EventHandler(this.cmdResetWordDelimiters_OnClick);
            // 
            // cmdResetConfirmation
            // 
            this.cmdResetConfirmation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdResetConfirmation, "cmdResetConfirmation");
            this.cmdResetConfirmation.Name = "cmdResetConfirmation";
            this.cmdResetConfirmation.Click += new System.EventHandler(this.cmdResetConfirmation_OnClick);
            // 
            // txtWordDelimiters
            // 
            this.txtWordDelimiters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "WordDelimiters", true));
            resources.ApplyResources(this.txtWordDelimiters, "txtWordDelimiters");
            this.txtWordDelimiters.Name = "txtWordDelimiters";
            this.txtWordDelimiters.Properties.Mask.EditMask = resources.GetString("txtWordDelimiters.Properties.Mask.EditMask");
            this.txtWordDelimiters.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtWordDelimiters.Properties.Mask.MaskType")));
            // 
            // txtConfirmationCharacters
            // 
            this.txtConfirmationCharacters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ConfirmationCharacters", true));
            resources.ApplyResources(this.txtConfirmationCharacters, "txtConfirmationCharacters");
            this.txtConfirmationCharacters.Name = "txtConfirmationCharacters";
            this.txtConfirmationCharacters.Properties.Mask.EditMask = resources.GetString("txtConfirmationCharacters.Properties.Mask.EditMask");
            this.txtConfirmationCharacters.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtConfirmationCharacters.Properties.Mask.MaskType")));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkDisableReplacement
            // 
            this.chkDisableReplacement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "DisableReplacement", true));
            resources.ApplyResources(this.chkDisableReplacement, "chkDisableReplacement");
            this.chkDisableReplacement.Name = "chkDisableReplacement";
            this.chkDisableReplacement.Properties.AutoWidth = true;
            this.chkDisableReplacement.Properties.Caption = resources.GetString("chkDisableReplacement.Properties.Caption");
            // 
            // chkEditRtf
            // 
            this.chkEditRtf.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EditInRtf", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEditRtf, "chkEditRtf");
            this.chkEditRtf.Name = "chkEditRtf";
            this.chkEditRtf.Properties.AutoWidth = true;
            this.chkEditRtf.Properties.Caption = resources.GetString("chkEditRtf.Properties.Caption");
            // 
            // chkAbbreviationLearning
            // 
            this.chkAbbreviationLearning.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableAbbreviationLearning", true));
            resources.ApplyResources(this.chkAbbreviationLearning, "chkAbbreviationLearning");
            this.chkAbbreviationLearning.Name = "chkAbbreviationLearning";
            this.chkAbbreviationLearning.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkAbbreviationLearning.Properties.Appearance.BackColor")));
            this.chkAbbreviationLearning.Properties.Appearance.Options.UseBackColor = true;
            this.chkAbbreviationLearning.Properties.AutoWidth = true;
            this.chkAbbreviationLearning.Properties.Caption = resources.GetString("chkAbbreviationLearning.Properties.Caption");
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkAbbreviationDiscovery);
            this.groupBox9.Controls.Add(this.txtAbbreviationDiscoveryPause);
            this.groupBox9.Controls.Add(this.label1);
            this.groupBox9.Controls.Add(this.chkKeyStrokes);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // chkAbbreviationDiscovery
            // 
            this.chkAbbreviationDiscovery.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableAbbreviationDiscovery", true));
            resources.ApplyResources(this.chkAbbreviationDiscovery, "chkAbbreviationDiscovery");
            this.chkAbbreviationDiscovery.Name = "chkAbbreviationDiscovery";
            this.chkAbbreviationDiscovery.Properties.AutoWidth = true;
            this.chkAbbreviationDiscovery.Properties.Caption = resources.GetString("chkAbbreviationDiscovery.Properties.Caption");
            // 
            // txtAbbreviationDiscoveryPause
            // 
            this.txtAbbreviationDiscoveryPause.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationDiscoveryThreshold", true));
            resources.ApplyResources(this.txtAbbreviationDiscoveryPause, "txtAbbreviationDiscoveryPause");
            this.txtAbbreviationDiscoveryPause.Name = "txtAbbreviationDiscoveryPause";
            this.txtAbbreviationDiscoveryPause.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAbbreviationDiscoveryPause.Properties.Mask.EditMask = resources.GetString("txtAbbreviationDiscoveryPause.Properties.Mask.EditMask");
            this.txtAbbreviationDiscoveryPause.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtAbbreviationDiscoveryPause.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkKeyStrokes
            // 
            this.chkKeyStrokes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableKeystrokeDetection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkKeyStrokes, "chkKeyStrokes");
            this.chkKeyStrokes.Name = "chkKeyStrokes";
            this.chkKeyStrokes.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkKeyStrokes.Properties.Appearance.BackColor")));
            this.chkKeyStrokes.Properties.Appearance.Options.UseBackColor = true;
            this.chkKeyStrokes.Properties.AutoWidth = true;
            this.chkKeyStrokes.Properties.Caption = resources.GetString("chkKeyStrokes.Properties.Caption");
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.spinEdit1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.chkShortcutKeystrokeCapture);
            this.groupBox4.Controls.Add(this.chkAbbreviationCaseSensitive);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // spinEdit1
            // 
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationLearningThreshold", true));
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkShortcutKeystrokeCapture
            // 
            this.chkShortcutKeystrokeCapture.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableShortcutKeystrokeCapture", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkShortcutKeystrokeCapture, "chkShortcutKeystrokeCapture");
            this.chkShortcutKeystrokeCapture.Name = "chkShortcutKeystrokeCapture";
            this.chkShortcutKeystrokeCapture.Properties.AutoWidth = true;
            this.chkShortcutKeystrokeCapture.Properties.Caption = resources.GetString("chkShortcutKeystrokeCapture.Properties.Caption");
            // 
            // chkAbbreviationCaseSensitive
            // 
            this.chkAbbreviationCaseSensitive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "AbbreviationCaseSensitive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAbbreviationCaseSensitive, "chkAbbreviationCaseSensitive");
            this.chkAbbreviationCaseSensitive.Name = "chkAbbreviationCaseSensitive";
            this.chkAbbreviationCaseSensitive.Properties.AutoWidth = true;
            this.chkAbbreviationCaseSensitive.Properties.Caption = resources.GetString("chkAbbreviationCaseSensitive.Properties.Caption");
            // 
            // xtraTabPagePopup
            // 
            this.xtraTabPagePopup.Controls.Add(this.chkShowPreview);
            this.xtraTabPagePopup.Controls.Add(this.groupBox10);
            this.xtraTabPagePopup.Controls.Add(this.groupBox3);
            this.xtraTabPagePopup.Controls.Add(this.chkDetectWord);
            this.xtraTabPagePopup.Controls.Add(this.chkDetectParagraph);
            this.xtraTabPagePopup.Controls.Add(this.groupBox5);
            this.xtraTabPagePopup.Controls.Add(this.groupBox15);
            this.xtraTabPagePopup.Controls.Add(this.chkCloseOnPaste);
            this.xtraTabPagePopup.Name = "xtraTabPagePopup";
            resources.ApplyResources(this.xtraTabPagePopup, "xtraTabPagePopup");
            // 
            // chkShowPreview
            // 
            this.chkShowPreview.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowPreview", true));
            resources.ApplyResources(this.chkShowPreview, "chkShowPreview");
            this.chkShowPreview.Name = "chkShowPreview";
            this.chkShowPreview.Properties.AutoWidth = true;
            this.chkShowPreview.Properties.Caption = resources.GetString("chkShowPreview.Properties.Caption");
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label20);
            this.groupBox10.Controls.Add(this.cmbActionAddingPhraseInRich);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmbActionAddingPhraseInRich
            // 
            resources.ApplyResources(this.cmbActionAddingPhraseInRich, "cmbActionAddingPhraseInRich");
            this.cmbActionAddingPhraseInRich.MenuManager = this.barManager1;
            this.cmbActionAddingPhraseInRich.Name = "cmbActionAddingPhraseInRich";
            this.cmbActionAddingPhraseInRich.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbActionAddingPhraseInRich.Properties.Buttons"))))});
            this.cmbActionAddingPhraseInRich.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbActionAddingPhraseInRich.Properties.Items"),
            resources.GetString("cmbActionAddingPhraseInRich.Properties.Items1"),
            resources.GetString("cmbActionAddingPhraseInRich.Properties.Items2")});
            this.cmbActionAddingPhraseInRich.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkShowTooltip);
            this.groupBox3.Controls.Add(this.chkShowWindow);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkShowTooltip
            // 
            this.chkShowTooltip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowTooltip", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkShowTooltip, "chkShowTooltip");
            this.chkShowTooltip.Name = "chkShowTooltip";
            this.chkShowTooltip.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkShowTooltip.Properties.Appearance.BackColor")));
            this.chkShowTooltip.Properties.Appearance.Options.UseBackColor = true;
            this.chkShowTooltip.Properties.AutoWidth = true;
            this.chkShowTooltip.Properties.Caption = resources.GetString("chkShowTooltip.Properties.Caption");
            // 
            // chkShowWindow
            // 
            this.chkShowWindow.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "SuggestionsInPopup", true));
            resources.ApplyResources(this.chkShowWindow, "chkShowWindow");
            this.chkShowWindow.Name = "chkShowWindow";
            this.chkShowWindow.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkShowWindow.Properties.Appearance.BackColor")));
            this.chkShowWindow.Properties.Appearance.Options.UseBackColor = true;
            this.chkShowWindow.Properties.AutoWidth = true;
            this.chkShowWindow.Properties.Caption = resources.GetString("chkShowWindow.Properties.Caption");
            // 
            // chkDetectWord
            // 
            this.chkDetectWord.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "DisableDetectWords", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkDetectWord, "chkDetectWord");
            this.chkDetectWord.Name = "chkDetectWord";
            this.chkDetectWord.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkDetectWord.Properties.Appearance.BackColor")));
            this.chkDetectWord.Properties.Appearance.Options.UseBackColor = true;
            this.chkDetectWord.Properties.AutoWidth = true;
            this.chkDetectWord.Properties.Caption = resources.GetString("chkDetectWord.Properties.Caption");
            // 
            // chkDetectParagraph
            // 
            this.chkDetectParagraph.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "DisableDetectParagraphs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkDetectParagraph, "chkDetectParagraph");
            this.chkDetectParagraph.Name = "chkDetectParagraph";
            this.chkDetectParagraph.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkDetectParagraph.Properties.Appearance.BackColor")));
            this.chkDetectParagraph.Properties.Appearance.Options.UseBackColor = true;
            this.chkDetectParagraph.Properties.AutoWidth = true;
            this.chkDetectParagraph.Properties.Caption = resources.GetString("chkDetectParagraph.Properties.Caption");
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkDisableCorrection);
            this.groupBox5.Controls.Add(this.chkDisableDiscovery);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // chkDisableCorrection
            // 
            this.chkDisableCorrection.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "DisableCorrection", true));
            resources.ApplyResources(this.chkDisableCorrection, "chkDisableCorrection");
            this.chkDisableCorrection.Name = "chkDisableCorrection";
            this.chkDisableCorrection.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkDisableCorrection.Properties.Appearance.BackColor")));
            this.chkDisableCorrection.Properties.Appearance.Options.UseBackColor = true;
            this.chkDisableCorrection.Properties.Caption = resources.GetString("chkDisableCorrection.Properties.Caption");
            // 
            // chkDisableDiscovery
            // 
            this.chkDisableDiscovery.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "DisableDiscovery", true));
            resources.ApplyResources(this.chkDisableDiscovery, "chkDisableDiscovery");
            this.chkDisableDiscovery.Name = "chkDisableDiscovery";
            this.chkDisableDiscovery.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkDisableDiscovery.Properties.Appearance.BackColor")));
            this.chkDisableDiscovery.Properties.Appearance.Options.UseBackColor = true;
            this.chkDisableDiscovery.Properties.Caption = resources.GetString("chkDisableDiscovery.Properties.Caption");
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cmdKeystrokeDetection);
            this.groupBox15.Controls.Add(this.chkKeystrokeDetection);
            this.groupBox15.Controls.Add(this.chkEditLastCommand);
            this.groupBox15.Controls.Add(this.cmdEditLastCommand);
            this.groupBox15.Controls.Add(this.cmdCommandsListedInApps);
            this.groupBox15.Controls.Add(this.cmdCommandFromText);
            this.groupBox15.Controls.Add(this.chkCommandFromText);
            this.groupBox15.Controls.Add(this.chkCommandsListedInApps);
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // cmdKeystrokeDetection
            // 
            this.cmdKeystrokeDetection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdKeystrokeDetection, "cmdKeystrokeDetection");
            this.cmdKeystrokeDetection.Name = "cmdKeystrokeDetection";
            this.cmdKeystrokeDetection.Click += new System.EventHandler(this.cmdHotKey_Click);
            // 
            // chkKeystrokeDetection
            // 
            resources.ApplyResources(this.chkKeystrokeDetection, "chkKeystrokeDetection");
            this.chkKeystrokeDetection.Name = "chkKeystrokeDetection";
            this.chkKeystrokeDetection.Properties.AutoWidth = true;
            this.chkKeystrokeDetection.Properties.Caption = resources.GetString("chkKeystrokeDetection.Properties.Caption");
            // 
            // chkEditLastCommand
            // 
            resources.ApplyResources(this.chkEditLastCommand, "chkEditLastCommand");
            this.chkEditLastCommand.Name = "chkEditLastCommand";
            this.chkEditLastCommand.Properties.AutoWidth = true;
            this.chkEditLastCommand.Properties.Caption = resources.GetString("chkEditLastCommand.Properties.Caption");
            // 
            // cmdEditLastCommand
            // 
            this.cmdEditLastCommand.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdEditLastCommand, "cmdEditLastCommand");
            this.cmdEditLastCommand.Name = "cmdEditLastCommand";
            this.cmdEditLastCommand.Click += new System.EventHandler(this.cmdHotKey_Click);
            // 
            // cmdCommandsListedInApps
            // 
            this.cmdCommandsListedInApps.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdCommandsListedInApps, "cmdCommandsListedInApps");
            this.cmdCommandsListedInApps.Name = "cmdCommandsListedInApps";
            this.cmdCommandsListedInApps.Click += new System.EventHandler(this.cmdHotKey_Click);
            // 
            // cmdCommandFromText
            // 
            this.cmdCommandFromText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdCommandFromText, "cmdCommandFromText");
            this.cmdCommandFromText.Name = "cmdCommandFromText";
            this.cmdCommandFromText.Click += new System.EventHandler(this.cmdHotKey_Click);
            // 
            // chkCommandFromText
            // 
            resources.ApplyResources(this.chkCommandFromText, "chkCommandFromText");
            this.chkCommandFromText.Name = "chkCommandFromText";
            this.chkCommandFromText.Properties.AutoWidth = true;
            this.chkCommandFromText.Properties.Caption = resources.GetString("chkCommandFromText.Properties.Caption");
            // 
            // chkCommandsListedInApps
            // 
            resources.ApplyResources(this.chkCommandsListedInApps, "chkCommandsListedInApps");
            this.chkCommandsListedInApps.Name = "chkCommandsListedInApps";
            this.chkCommandsListedInApps.Properties.AutoWidth = true;
            this.chkCommandsListedInApps.Properties.Caption = resources.GetString("chkCommandsListedInApps.Properties.Caption");
            // 
            // chkCloseOnPaste
            // 
            this.chkCloseOnPaste.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "CloseOnPaste", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkCloseOnPaste, "chkCloseOnPaste");
            this.chkCloseOnPaste.Name = "chkCloseOnPaste";
            this.chkCloseOnPaste.Properties.AutoWidth = true;
            this.chkCloseOnPaste.Properties.Caption = resources.GetString("chkCloseOnPaste.Properties.Caption");
            // 
            // xtraTabPageGeneral
            // 
            this.xtraTabPageGeneral.Controls.Add(this.cmdInstallAutostart);
            this.xtraTabPageGeneral.Controls.Add(this.chkStartWhenStarting);
            this.xtraTabPageGeneral.Controls.Add(this.chkPlaySound);
            this.xtraTabPageGeneral.Controls.Add(this.groupBox1);
            this.xtraTabPageGeneral.Controls.Add(this.chkAutostart);
            this.xtraTabPageGeneral.Controls.Add(this.chkShowTray);
            this.xtraTabPageGeneral.Controls.Add(this.chkShowAddPopup);
            this.xtraTabPageGeneral.Controls.Add(this.chkTraceLog);
            this.xtraTabPageGeneral.Name = "xtraTabPageGeneral";
            resources.ApplyResources(this.xtraTabPageGeneral, "xtraTabPageGeneral");
            // 
            // cmdInstallAutostart
            // 
            resources.ApplyResources(this.cmdInstallAutostart, "cmdInstallAutostart");
            this.cmdInstallAutostart.Name = "cmdInstallAutostart";
            this.cmdInstallAutostart.UseVisualStyleBackColor = true;
            this.cmdInstallAutostart.Click += new System.EventHandler(this.cmdInstallAutostart_OnClick);
            // 
            // chkStartWhenStarting
            // 
            this.chkStartWhenStarting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StartWhenStarting", true));
            resources.ApplyResources(this.chkStartWhenStarting, "chkStartWhenStarting");
            this.chkStartWhenStarting.Name = "chkStartWhenStarting";
            this.chkStartWhenStarting.Properties.AutoWidth = true;
            this.chkStartWhenStarting.Properties.Caption = resources.GetString("chkStartWhenStarting.Properties.Caption");
            // 
            // chkPlaySound
            // 
            this.chkPlaySound.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "PlaySoundInConsole", true));
            resources.ApplyResources(this.chkPlaySound, "chkPlaySound");
            this.chkPlaySound.Name = "chkPlaySound";
            this.chkPlaySound.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkPlaySound.Properties.Appearance.BackColor")));
            this.chkPlaySound.Properties.Appearance.Options.UseBackColor = true;
            this.chkPlaySound.Properties.AutoWidth = true;
            this.chkPlaySound.Properties.Caption = resources.GetString("chkPlaySound.Properties.Caption");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.spinEditAbbreviationDiscoveryLongPause);
            this.groupBox1.Controls.Add(this.chkShowInStatusBar);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // spinEditAbbreviationDiscoveryLongPause
            // 
            this.spinEditAbbreviationDiscoveryLongPause.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AbbreviationDiscoveryLongPause", true));
            resources.ApplyResources(this.spinEditAbbreviationDiscoveryLongPause, "spinEditAbbreviationDiscoveryLongPause");
            this.spinEditAbbreviationDiscoveryLongPause.Name = "spinEditAbbreviationDiscoveryLongPause";
            this.spinEditAbbreviationDiscoveryLongPause.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAbbreviationDiscoveryLongPause.Properties.Mask.EditMask = resources.GetString("spinEditAbbreviationDiscoveryLongPause.Properties.Mask.EditMask");
            this.spinEditAbbreviationDiscoveryLongPause.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditAbbreviationDiscoveryLongPause.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditAbbreviationDiscoveryLongPause.EditValueChanged += new System.EventHandler(this.spinEditAbbreviationDiscoveryLongPause_EditValueChanged);
            // 
            // chkShowInStatusBar
            // 
            this.chkShowInStatusBar.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowInStatusBar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkShowInStatusBar, "chkShowInStatusBar");
            this.chkShowInStatusBar.Name = "chkShowInStatusBar";
            this.chkShowInStatusBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkShowInStatusBar.Properties.Appearance.BackColor")));
            this.chkShowInStatusBar.Properties.Appearance.Options.UseBackColor = true;
            this.chkShowInStatusBar.Properties.AutoWidth = true;
            this.chkShowInStatusBar.Properties.Caption = resources.GetString("chkShowInStatusBar.Properties.Caption");
            // 
            // chkAutostart
            // 
            resources.ApplyResources(this.chkAutostart, "chkAutostart");
            this.chkAutostart.Name = "chkAutostart";
            this.chkAutostart.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkAutostart.Properties.Appearance.BackColor")));
            this.chkAutostart.Properties.Appearance.Options.UseBackColor = true;
            this.chkAutostart.Properties.AutoWidth = true;
            this.chkAutostart.Properties.Caption = resources.GetString("chkAutostart.Properties.Caption");
            // 
            // chkShowTray
            // 
            this.chkShowTray.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowInTray", true));
            resources.ApplyResources(this.chkShowTray, "chkShowTray");
            this.chkShowTray.Name = "chkShowTray";
            this.chkShowTray.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkShowTray.Properties.Appearance.BackColor")));
            this.chkShowTray.Properties.Appearance.Options.UseBackColor = true;
            this.chkShowTray.Properties.AutoWidth = true;
            this.chkShowTray.Properties.Caption = resources.GetString("chkShowTray.Properties.Caption");
            // 
            // chkShowAddPopup
            // 
            this.chkShowAddPopup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowPopupWhenCreating", true));
            resources.ApplyResources(this.chkShowAddPopup, "chkShowAddPopup");
            this.chkShowAddPopup.Name = "chkShowAddPopup";
            this.chkShowAddPopup.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkShowAddPopup.Properties.Appearance.BackColor")));
            this.chkShowAddPopup.Properties.Appearance.Options.UseBackColor = true;
            this.chkShowAddPopup.Properties.AutoWidth = true;
            this.chkShowAddPopup.Properties.Caption = resources.GetString("chkShowAddPopup.Properties.Caption");
            // 
            // chkTraceLog
            // 
            this.chkTraceLog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EnableTraceLog", true));
            resources.ApplyResources(this.chkTraceLog, "chkTraceLog");
            this.chkTraceLog.Name = "chkTraceLog";
            this.chkTraceLog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkTraceLog.Properties.Appearance.BackColor")));
            this.chkTraceLog.Properties.Appearance.Options.UseBackColor = true;
            this.chkTraceLog.Properties.AutoWidth = true;
            this.chkTraceLog.Properties.Caption = resources.GetString("chkTraceLog.Properties.Caption");
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageGeneral;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPagePopup,
            this.xtraTabPageDictionaries,
            this.xtraTabPageInput,
            this.xtraTabPageManualInput,
            this.xtraTabPageShortcuts,
            this.xtraTabPageAppearance,
            this.xtraTabPageAdvanced});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // FormOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_OnClosing);
            this.Load += new System.EventHandler(this.Load_Handler);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.xtraTabPageManualInput.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToSqlExpress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDictionaryFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDictionaryFontName.Properties)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.xtraTabPageAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkStandardMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillScreensaver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListOfScreensavers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiagnosticMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFreezeScreensaver.Properties)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIntervalIE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbreviationLearning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbreviationLearning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevDiscovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevDiscovery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevReplacement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseAbbrevReplacement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseIntervals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseIntervals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseFunctions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPauseFunctions)).EndInit();
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selColorText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selColorHighlight.Properties)).EndInit();
            this.xtraTabPageShortcuts.ResumeLayout(false);
            this.xtraTabPageShortcuts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditClipboardHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHotkeyClipboardPaste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardIgnoreDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardTrim.Properties)).EndInit();
            this.xtraTabPageInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAbbreviationDiscoveryShortPause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCombinationAddCommand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCharacterDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChunkPause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendUnicode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeystrokeFallback.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClipboardPaste.Properties)).EndInit();
            this.xtraTabPageDictionaries.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeneralPhraseList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeneralTemporaryPhrases.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreTextProVar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConfirmationKeyCa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWordDelimiters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmationCharacters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableReplacement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditRtf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationLearning.Properties)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationDiscovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbbreviationDiscoveryPause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeyStrokes.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortcutKeystrokeCapture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbbreviationCaseSensitive.Properties)).EndInit();
            this.xtraTabPagePopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPreview.Properties)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActionAddingPhraseInRich.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTooltip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWindow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetectWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetectParagraph.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableDiscovery.Properties)).EndInit();
            this.groupBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkKeystrokeDetection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditLastCommand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommandFromText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommandsListedInApps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnPaste.Properties)).EndInit();
            this.xtraTabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkStartWhenStarting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlaySound.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAbbreviationDiscoveryLongPause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInStatusBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutostart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTray.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAddPopup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTraceLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Order matters: changedData must exist before CheckAdminButton reads it, and the binding
		/// source is attached last so bound controls show the clone's values rather than designer
		/// defaults.
		/// </summary>
		private void Load_Handler(object sender, System.EventArgs e)
		{
			// data
			changedData = CmInstance.GeneralConfigInfo.Clone() as GeneralSettings;
			// edits
			spinEdit5.Properties.MinValue = 20;
			// These limits replace the ones set in InitializeComponent, e.g. the short-pause spin
			// goes from 20..1000 to 2..15, so the values here are the ones in force.
			spinEdit5.Properties.MaxValue= 1000;
			spinEditAbbreviationDiscoveryShortPause.Properties.MinValue = 2;
			spinEditAbbreviationDiscoveryShortPause.Properties.MaxValue = 15;
			spinEditClipboardHistory.Properties.MinValue = 1;
			spinEditClipboardHistory.Properties.MaxValue = 30;
			sldPauseFunctions.Properties.Minimum = 0;
			sldPauseFunctions.Properties.Maximum = 200;
			sldPauseIntervals.Properties.Minimum = 20;
			sldPauseIntervals.Properties.Maximum = 1000;
			sldPauseAbbrevDiscovery.Properties.Minimum = 0;
			sldPauseAbbrevDiscovery.Properties.Maximum = 500;
			sldPauseAbbreviationLearning.Properties.Minimum = 0;
			sldPauseAbbreviationLearning.Properties.Maximum = 500;
			sldPauseAbbrevReplacement.Properties.Minimum = 0;
			sldPauseAbbrevReplacement.Properties.Maximum = 500;
			sldPauseCorrection.Properties.Minimum = 50;
			sldPauseCorrection.Properties.Maximum = 3000;
			txtAbbreviationDiscoveryPause.Properties.MinValue = 1;
			txtAbbreviationDiscoveryPause.Properties.MaxValue = 10;
			spinEditAbbreviationDiscoveryLongPause.Properties.MinValue = 0;
			spinEditAbbreviationDiscoveryLongPause.Properties.MaxValue = 9;
			spinEdit1.Properties.MinValue = 2;
			spinEdit1.Properties.MaxValue = 20;
			// Despite its name this also loads every unbound control and creates the hotkey
			// clones; see CheckAdminButton.
			CheckAdminButton();
			// binding source
			bindingSource1.DataSource = changedData;
			// Called directly because SelectedPageChanged does not fire for the page already
			// selected, so HelpArgument would otherwise stay unset.
			xtraTabControl1_Selected(xtraTabControl1.SelectedTabPage);
			// special input
			if( chkClipboardPaste.Checked )
			{
				// Repeats the clipboard-paste handler's effect, because that handler may have run
				// before the spins were re-enabled by other state during load.
				spinEditAbbreviationDiscoveryShortPause.Enabled = false;
				spinEdit5.Enabled = false;
			}
			// default tab
            xtraTabControl1.SelectedTabPageIndex = selectedTab;

            // In read-only mode the three hotkey-disable checkboxes are locked; their hotkey
            // buttons stay usable.
            if (CmInstance.IsReadOnlyMode)
            {
                chkEditLastCommand.Enabled = false;
                chkCommandsListedInApps.Enabled = false;
                chkCommandFromText.Enabled = false;
            }
		}
		/// <summary>
		/// Copies everything the bindings do not cover into changedData and the live hotkeys;
		/// returning false makes Form_OnClosing keep the dialog open.
		/// </summary>
		private bool Commit()
		{
			bool ret = true;
			// The checkbox is disabled when CheckAdminButton finds uninstall restricted, and in
			// that case the stored diagnostic mode is left untouched.
			if(chkDiagnosticMode.Enabled)
			{
				Start.SaveDiagnosticMode(chkDiagnosticMode.Checked);
			}

			changedData.UseClipboard = chkClipboardPaste.Checked;
			// The item is one of ListConfirmationKeys added in CheckAdminButton; the key is set on
			// the configuration manager at once, before changedData is swapped in.
			ConfirmKeyData item = (ConfirmKeyData) cmbConfirmationKeyCa.SelectedItem;
			this.CmInstance.ConfirmKey = item;
			changedData.ConfirmKeycode = item.Keycode;
			// Index 0 is Ctrl+V per the constructor's item order; index 1 (Ctrl+Insert) stores
			// false.
			changedData.PasteWithCtrlV = cmbCombinationAddCommand.SelectedIndex == 0;

			// Acts immediately on the autostart shortcut, independent of the settings swap that
			// follows in Form_OnClosing.
			CmInstance.SetupAutostartShortcut(this.chkAutostart.Checked);

			// global keys
			SystemHotkey configRtf = CmInstance.GetSystemHotkey(HotkeyTypes.ClipboardPaste);
			SystemHotkey configEditLastCommand = CmInstance.GetSystemHotkey(HotkeyTypes.EditLastCommand);
			SystemHotkey configCommandApp = CmInstance.GetSystemHotkey(HotkeyTypes.CommandFromApplication);
			SystemHotkey configCommandText = CmInstance.GetSystemHotkey(HotkeyTypes.CommandFromText);
			SystemHotkey configKeystroke = CmInstance.GetSystemHotkey(HotkeyTypes.KeystrokeDetection);
			// The Get calls return the live hotkey objects, and CopyTo overwrites them with the
			// edited clones, so hotkey changes take effect here rather than through changedData.
			changedHkConfigRtf.CopyTo(configRtf);
			changedHkConfigEditLastCommand.CopyTo(configEditLastCommand);
			changedHkConfigCommandApp.CopyTo(configCommandApp);
			changedHkConfigCommandText.CopyTo(configCommandText);
			changedHkConfigKeystroke.CopyTo(configKeystroke);

			// font
			changedData.RtfDefaultFont = selRtfFontName.SelectedFont;
			changedData.SuggestionsDefaultFont = selSuggestionsFontName.SelectedFont;
			changedData.ManualInputFont = selManualInputFontName.SelectedFont;
			changedData.ColorHighlight= selColorHighlight.Color ;
			changedData.ColorSelected= selColorSelected.Color;
			changedData.ColorBorder= selColorBorder.Color;
			changedData.ColorText= selColorText.Color;
			changedData.ColorManualInputSelection = selColorBackground.Color;
			// misc
			selectedTab = xtraTabControl1.SelectedTabPageIndex;
			// The combo's three items must be in the same order as the ActionOnRichTextPaste
			// values, since the index is cast straight to the enum.
			changedData.ActionAddingPhraseInRichText = (ActionOnRichTextPaste)this.cmbActionAddingPhraseInRich.SelectedIndex;
			return ret;
		}
		/// <summary>
		/// Treats the presence of a file named after the running executable plus ".Admin.exe" as
		/// "autostart installed" and sets the button caption and tooltip to offer uninstall or
		/// install; returns true when the file exists.
		/// </summary>
		private bool CheckCmdButton()
		{
			bool status;
			string phovetAdminPath = Application.ExecutablePath + @".Admin.exe";
			string toolTipCmd = String.Empty;
			// state
			if( File.Exists( phovetAdminPath ) )
			{
				this.cmdInstallAutostart.Text = Cydemex.DirectAccess.Resources.Properties.Resources.CaptionUninstallAutostart;
				toolTipCmd = Cydemex.DirectAccess.Resources.Properties.Resources.ToolTipUninstallAutoStart;
				status = true;
			}
			else
			{
				this.cmdInstallAutostart.Text = Cydemex.DirectAccess.Resources.Properties.Resources.CaptionInstallAutostart;
				toolTipCmd = Cydemex.DirectAccess.Resources.Properties.Resources.ToolTipInstallAutoStart;
				status = false;
			}
			toolTipController1.SetToolTip( this.cmdInstallAutostart, toolTipCmd );
			return status;
		}
		/// <summary>
		/// On Vista or later the autostart button is shown, with a shield icon when the process
		/// lacks admin rights; on older systems it is hidden.
		/// </summary>
		private void CheckAdminButton()
		{
			if( VistaSecurity.CheckIfVista() )
			{
				// check for permissions
				this.cmdInstallAutostart.Visible = true;
				if(!VistaSecurity.GetAdminPermissions())
				{
					VistaSecurity.AddShieldToButton(cmdInstallAutostart);
				}
			}
			else
			{
				// windows xp
				this.cmdInstallAutostart.Visible = false;
			}
			bool autostartInstalled = CheckCmdButton();
			int selectedItem = 0;
			int ctr = 0;
			// Each entry is appended, so this must run once per form load or the list would hold
			// duplicates.
			foreach (ConfirmKeyData item in this.CmInstance.ListConfirmationKeys)
			{
				ConfirmKeyData read = item;
				// Uses == against the current ConfirmKey; the last matching entry wins, and
				// selectedItem stays 0 when nothing matches.
				if ( read == this.CmInstance.ConfirmKey )
				{
					selectedItem = ctr;
				}
				int newItem = this.cmbConfirmationKeyCa.Properties.Items.Add( read );
				ctr ++;
			}

			this.cmbConfirmationKeyCa.SelectedIndex = selectedItem;
			// Maps the stored flag back to the constructor's order: true selects Ctrl+V at 0,
			// false selects Ctrl+Insert at 1.
			this.cmbCombinationAddCommand.SelectedIndex = changedData.PasteWithCtrlV ? 0 : 1;

			// configuration and format
			if( changedData.UseClipboard )
			{
				// The two radios share RadioGroupIndex 3, so checking one unchecks the other and
				// fires both CheckedChanged handlers, which set the dependent controls' enabled
				// state.
				chkClipboardPaste.Checked = true;
			}
			else 
			{
				chkAddContent.Checked = true;
			}
			//edits
			changedHkConfigRtf = CmInstance.GetSystemHotkey(HotkeyTypes.ClipboardPaste).Clone() as SystemHotkey;
			changedHkConfigEditLastCommand = CmInstance.GetSystemHotkey(HotkeyTypes.EditLastCommand).Clone() as SystemHotkey;
			changedHkConfigCommandApp = CmInstance.GetSystemHotkey(HotkeyTypes.CommandFromApplication).Clone() as SystemHotkey;
			changedHkConfigCommandText = CmInstance.GetSystemHotkey(HotkeyTypes.CommandFromText).Clone() as SystemHotkey;
			changedHkConfigKeystroke = CmInstance.GetSystemHotkey(HotkeyTypes.KeystrokeDetection).Clone() as SystemHotkey;
			// Each checkbox edits the clone's DisableHotkey flag with OnPropertyChanged, so the
			// clone updates on every click rather than on focus loss.
			chkCommandsListedInApps.DataBindings.Add("Checked", changedHkConfigCommandApp, "DisableHotkey", false, DataSourceUpdateMode.OnPropertyChanged  );
			chkCommandFromText.DataBindings.Add("Checked", changedHkConfigCommandText, "DisableHotkey", false, DataSourceUpdateMode.OnPropertyChanged  );
			this.chkEditLastCommand.DataBindings.Add("Checked", changedHkConfigEditLastCommand, "DisableHotkey", false, DataSourceUpdateMode.OnPropertyChanged  );
			this.chkHotkeyClipboardPaste.DataBindings.Add("Checked", changedHkConfigRtf, "DisableHotkey", false, DataSourceUpdateMode.OnPropertyChanged  );
			Binding check = this.chkKeystrokeDetection.DataBindings.Add("Checked", changedHkConfigKeystroke, "DisableHotkey", false, DataSourceUpdateMode.OnPropertyChanged  );
			// The Tag carries the clone to DefineHotkey, which uses it to read and store the
			// keycode for whichever button was clicked.
			this.cmdCommandFromText.Tag = changedHkConfigCommandText;
			this.cmdCommandFromText.Text = CmInstance.GetHotkeyDescription(changedHkConfigCommandText.CurrentValue, String.Empty);
			this.cmdCommandsListedInApps.Tag = changedHkConfigCommandApp;
			this.cmdCommandsListedInApps.Text = CmInstance.GetHotkeyDescription(changedHkConfigCommandApp.CurrentValue, String.Empty);
			this.cmdEditLastCommand.Tag = changedHkConfigEditLastCommand;
			this.cmdEditLastCommand.Text = CmInstance.GetHotkeyDescription(changedHkConfigEditLastCommand.CurrentValue, String.Empty);
			this.cmdClipboardPaste.Tag = changedHkConfigRtf;
			this.cmdClipboardPaste.Text = CmInstance.GetHotkeyDescription(changedHkConfigRtf.CurrentValue, String.Empty);
			this.cmdKeystrokeDetection.Tag = changedHkConfigKeystroke;
			this.cmdKeystrokeDetection.Text = CmInstance.GetHotkeyDescription(changedHkConfigKeystroke.CurrentValue, String.Empty);

			// diagnostic mode key
			bool isDiagnosticMode;
			bool uninstallRestricted;
			// The out flag uninstallRestricted both locks the diagnostic checkbox and decides
			// whether the standard-mode checkbox is shown.
			isDiagnosticMode = Start.GetDiagnosticMode( out uninstallRestricted );
			chkDiagnosticMode.Checked = isDiagnosticMode;
			if( uninstallRestricted )
			{
				chkDiagnosticMode.Enabled = false;
				chkDiagnosticMode.Text = Cydemex.DirectAccess.Resources.Properties.Resources.DiagnosticModeDisabled;
			}
			// Visible only when uninstall is restricted; its binding to StandardKeepAlive is
			// active either way.
			chkStandardMode.Visible = uninstallRestricted;
			chkAutostart.Checked = this.CmInstance.Autostart;
			// fonts
			selRtfFontName.SelectedFont =  changedData.RtfDefaultFont;
			selSuggestionsFontName.SelectedFont = changedData.SuggestionsDefaultFont;
			selManualInputFontName.SelectedFont = changedData.ManualInputFont;
			//text
			selColorText.Color = changedData.ColorText;
			selColorHighlight.Color = changedData.ColorHighlight;
            selColorSelected.Color = changedData.ColorSelected;
            selColorBorder.Color = changedData.ColorBorder;
			selColorBackground.Color = changedData.ColorManualInputSelection;
			// misc
			cmbActionAddingPhraseInRich.SelectedIndex = (int) changedData.ActionAddingPhraseInRichText;
		}
		#region Listeners
		/// <summary>
		/// Clipboard paste sends text in one step, so the per-keystroke options and both delay
		/// spins are disabled while it is selected.
		/// </summary>
		private void chkClipboardPaste_CheckedChanged(object sender, System.EventArgs e)
		{
            chkKeystrokeFallback.Enabled = ! chkClipboardPaste.Checked ;
			chkChunkPause.Enabled = ! chkClipboardPaste.Checked ;
			chkCharacterDelay.Enabled = ! chkClipboardPaste.Checked ;
			if ( chkClipboardPaste.Checked  )
			{
				spinEditAbbreviationDiscoveryShortPause.Enabled = false;
				spinEdit5.Enabled = false;
			}
		}
		/// <summary>
		/// Re-enables the per-keystroke options, and each delay spin follows its own checkbox:
		/// character delay drives the short-pause spin, chunk pause drives spinEdit5.
		/// </summary>
		private void chkAddContent_CheckedChanged(object sender, System.EventArgs e)
		{
			chkKeystrokeFallback.Enabled = chkAddContent.Checked ;
			chkChunkPause.Enabled = chkAddContent.Checked;
			chkCharacterDelay.Enabled = chkAddContent.Checked;
			if ( chkAddContent.Checked )
			{
				spinEditAbbreviationDiscoveryShortPause.Enabled = chkCharacterDelay.Checked;
				spinEdit5.Enabled = chkChunkPause.Checked;
			}
		}
		private void chkChunkPause_CheckedChanged(object sender, System.EventArgs e)
		{
			spinEdit5.Enabled = chkChunkPause.Checked ;
		}
		// hotkeys
		private void DefineHotkey(SimpleButton control )
		{
			// The form is disposed on leaving the using block, whether the user confirms or
			// cancels.
			using ( FormHotkey formHk = new FormHotkey() )
			{
				formHk.HideClearButton();
				// The current keycode comes from the clone in the button's Tag, so the dialog
				// opens on the pending value rather than the live one.
				int config = (control.Tag as SystemHotkey).CurrentValue;
				formHk.HotkeyKeycode = config;
				// Operation is chosen by button identity; a button not listed here leaves
				// Operation at FormHotkey's default.
				if ( control == cmdEditLastCommand )
				{
					formHk.Operation = HotkeyTypes.EditLastCommand;
				}
				else if( control == cmdClipboardPaste )
				{
					formHk.Operation = HotkeyTypes.ClipboardPaste;
				}
				else if( control == cmdCommandFromText )
				{
					formHk.Operation = HotkeyTypes.CommandFromText;
				}
				else if ( control == cmdCommandsListedInApps )
				{
					formHk.Operation = HotkeyTypes.CommandFromApplication;
				}
				else if ( control == this.cmdKeystrokeDetection )
				{
					formHk.Operation = HotkeyTypes.KeystrokeDetection;
				}
				
				DialogResult result = formHk.ShowDialog( this );
				// Only OK updates the clone and the button caption; the live hotkey changes later
				// in Commit.
				if ( result == DialogResult.OK )
				{
					SystemHotkey hk = control.Tag as SystemHotkey;
					hk.CurrentValue = formHk.HotkeyKeycode;
					control.Text = Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GetHotkeyDescription(formHk.HotkeyKeycode, String.Empty);
				}
			}
		}
		/// <summary>
		/// Shared Click handler for all five hotkey buttons; the sender identifies which hotkey to
		/// edit.
		/// </summary>
		private void cmdHotKey_Click(object sender, System.EventArgs e)
		{
			DefineHotkey( sender as SimpleButton );
		}
		#endregion
		/// <summary>
		/// Resets the confirmation group to its defaults; EndEdit pushes the new values into
		/// changedData through the binding source.
		/// </summary>
		private void cmdResetConfirmation_OnClick(object sender, EventArgs e)
		{
			chkGeneralPhraseList.Checked = true;
			chkRestoreTextProVar.Checked = true;
			chkGeneralTemporaryPhrases.Checked = true;
			txtConfirmationCharacters.Text = " .,;:!?";
			bindingSource1.EndEdit();
		}
		/// <summary>
		/// EndEdit is needed because setting Text alone does not push a value into the bound
		/// changedData property.
		/// </summary>
		private void cmdResetWordDelimiters_OnClick(object sender, EventArgs e)
		{
			txtWordDelimiters.Text = " .,;:!?()";
			bindingSource1.EndEdit();
		}
		/// <summary>
		/// Any result other than OK leaves the live configuration untouched, discarding changedData
		/// and the hotkey clones.
		/// </summary>
		private void Form_OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// hide window
			if ( DialogResult == DialogResult.OK )
			{
				bool status = Commit();
				if( status )
				{
                    // The clone becomes the live settings object itself; the dialog keeps no
                    // further reference after closing.
                    CmInstance.GeneralConfigInfo = changedData;
                }
				else
				{
					// Resetting DialogResult and cancelling the close keeps the dialog open when
					// Commit reports failure.
					DialogResult = DialogResult.None;
					e.Cancel = true;
				}
			}
		}
		#region Standard Menu buttons
		/// <summary>
		/// Rebuilds the popup on every open: drops old window entries, keeps the clear item at the
		/// top, then adds one entry per top-level window whose executable file name can be
		/// resolved.
		/// </summary>
		private void RefreshStandardMenu()
		{
			AppForegroundWindow[] windowList = AppForegroundWindow.GetTopWindowList(true, false);
			List<BarButtonItem> itemToDelete = new List<BarButtonItem>();
			foreach (BarItemLink read in popupMenu1.ItemLinks)
			{
				BarButtonItem folder = (read as BarItemLink).Item as BarButtonItem;
				if( folder != null )
				{
					if( folder != this.barButtonItem1 )
					{
						// Handlers are detached before disposal so the old items hold no reference
						// back to the form.
						folder.ItemClick -= new ItemClickEventHandler(this.menuPopup_OnItemClick);
						itemToDelete.Add(folder);
					}
				}
			}
			// Clearing the links removes the clear item as well, so it is added back first to stay
			// at the top.
			popupMenu1.ItemLinks.Clear();
			popupMenu1.AddItem(barButtonItem1);
			
			int ctr = 0;
			// ctr never changes, so each pass disposes and removes item 0 until the list is empty.
			while ( ctr < itemToDelete.Count )
			{
				itemToDelete[ctr].Dispose();
				itemToDelete.RemoveAt(ctr);
			}

			bool firstSeparator = true;
			foreach (AppForegroundWindow read in windowList)
			{
				string folder = Cydemex.DirectAccess.Helpers.FileSystemHelper.GetApplicationFromWinhandle( true, read.WinHandle, true );
				// Windows whose executable path cannot be resolved, or has no file name, get no
				// menu entry.
				if (!String.IsNullOrEmpty(folder))
				{
					string noPathItem = Path.GetFileName(folder).ToLower();
					if (!String.IsNullOrEmpty(noPathItem))
					{
						BarButtonItem remember = new BarButtonItem();
						remember.ItemClick +=new ItemClickEventHandler(menuPopup_OnItemClick);

						string caption = read.WindowCaption;
						// Long captions are cut: a 60-character title keeps its first 49
						// characters, loses trailing spaces, and gets "..." appended, 52
						// characters at most.
						if ( caption.Length > 50 )
						{
							caption = caption.Substring(0, 49);
							caption = caption.TrimEnd( ' ' );
							caption += "...";
						}

						caption = "- " + noPathItem + " (" + caption;
						remember.Caption = caption;
						// The lowercased executable name in Tag is what menuPopup_OnItemClick
						// appends to the screensaver list.
						remember.Tag = noPathItem;
						// add icon
						Icon icon = read.WindowIcon();
						// Only 16-pixel icons are used as glyphs; other sizes leave the item
						// without an image.
						if ( icon != null && icon.Width == 16)
						{
							remember.Glyph = icon.ToBitmap();
						}
						BarItemLink link = popupMenu1.AddItem( remember);
						// Only the first window entry starts a group, which draws a separator
						// below the clear item.
						link.BeginGroup = firstSeparator;
						firstSeparator = false;
					}
				}
			}

		}

		/// <summary>
		/// Appends the clicked executable name to the comma-separated screensaver list, e.g.
		/// "a.scr" plus "b.scr" gives "a.scr,b.scr".
		/// </summary>
		private void menuPopup_OnItemClick(object sender, ItemClickEventArgs e)
		{
            BarButtonItem bar = e.Item as BarButtonItem;
			if( bar != null )
			{
				// name
				string file = (string) bar.Tag;
				if (CommandHelper.IsNullOrEmpty(this.txtListOfScreensavers.Text))
				{
					this.txtListOfScreensavers.Text = file;
				}
				else if ( this.txtListOfScreensavers.Text.Contains( file ) )
				{
					return;
				}
				else
				{
					// No comma is added when the text already ends with one, so "a.scr," plus
					// "b.scr" gives "a.scr,b.scr".
					string delimiter = this.txtListOfScreensavers.Text.EndsWith(",") ? "" :",";
					this.txtListOfScreensavers.Text = this.txtListOfScreensavers.Text + delimiter + file;
				}
			}
		}

		#endregion
		private void menuPopup_OnBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RefreshStandardMenu();
		}

		/// <summary>
		/// Formats an interval as milliseconds, e.g. 140 becomes "140 ms"; each slider handler
		/// below updates its own label.
		/// </summary>
		private void UpdateIntervalLabel(LabelControl label, int value)
		{
			label.Text = String.Format("{0} ms", value);
		}

		private void sldPauseGeneral_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeFunctions, sldPauseFunctions.Value);
		}

		private void sldPauseShow_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeThrottle, sldPauseIntervals.Value);
		}

		private void sldAbbrevReplacement_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeCharacter, sldPauseAbbrevReplacement.Value);
		}

		private void sldAbbrevDiscovery_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeLongCorrection, sldPauseAbbrevDiscovery.Value);
		}

		private void sldPauseAbbreviationLearning_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeCharacterDown, sldPauseAbbreviationLearning.Value);
		}

		private void sldPauseCorrection_EditValueChanged(object sender, EventArgs e)
		{
			UpdateIntervalLabel(lblTimeDown, sldPauseCorrection.Value);
		}

		/// <summary>
		/// Values land inside the ranges set in Load_Handler (e.g. 140 within 20..1000, 300 within
		/// 50..3000); EndEdit commits them to changedData.
		/// </summary>
		private void btnResetIntervalTimes_OnClick(object sender, EventArgs e)
		{
			if (this.TwoChancesMessageBox())
			{
				sldPauseFunctions.Value = 0;
				sldPauseIntervals.Value = 140;
				sldPauseAbbrevReplacement.Value = 90;
				sldPauseAbbrevDiscovery.Value = 50;
				sldPauseAbbreviationLearning.Value = 200;
				sldPauseCorrection.Value = 300;
				bindingSource1.EndEdit();
			}
		}

		/// <summary>
		/// Clears the text box; the OnPropertyChanged binding copies the empty list into
		/// changedData.
		/// </summary>
		private void menuPopupClear_OnClick(object sender, ItemClickEventArgs e)
		{
			this.txtListOfScreensavers.Text = String.Empty;
		}

		/// <summary>
		/// The list and its picker button are usable only while screensaver termination is enabled.
		/// </summary>
		private void chkKillScreensaver_CheckChanged(object sender, EventArgs e)
		{
			this.txtListOfScreensavers.Enabled = this.chkKillScreensaver.Checked;
			this.dropDownButtonMenuPopup.Enabled = this.chkKillScreensaver.Checked;
		}

		private void label18_Click(object sender, EventArgs e)
		{
		}

		private void spinEditAbbreviationDiscoveryLongPause_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			xtraTabControl1_Selected(e.Page);
		}

		/// <summary>
		/// Maps the page to the help key stored in HelpArgument; a page not listed sets an empty
		/// string.
		/// </summary>
		private void xtraTabControl1_Selected(XtraTabPage page)
		{
			string helpArg = String.Empty;
			if (page == this.xtraTabPageGeneral)
			{
				helpArg = "1_general";
			}
			else if (page == this.xtraTabPageShortcuts)
			{
				helpArg = "5_shortcuts";
			}
			else if (page == this.xtraTabPagePopup)
			{
				helpArg = "2_popup";
			}
			else if (page == this.xtraTabPageInput)
			{
				helpArg = "6_input";
			}
			else if (page == this.xtraTabPageDictionaries)
			{
				helpArg = "7_dictionaries";
			}
			else if (page == this.xtraTabPageAppearance)
			{
				helpArg = "4_appearance";
			}
			else if (page == this.xtraTabPageAdvanced)
			{
				helpArg = "3_filter";
			}
			else if (page == this.xtraTabPageManualInput)
			{
				helpArg = "8_manual_input";
			}
			HelpArgument = helpArg;
		}

		/// <summary>
		/// The correction slider and its value label are enabled only when the browser interval
		/// option is checked.
		/// </summary>
		private void chkIntervalIE_CheckedChanged(object sender, EventArgs e)
		{
			this.sldPauseCorrection.Enabled = chkIntervalIE.Checked;
			this.lblTimeDown.Enabled = chkIntervalIE.Checked;
		}

		private void chkCharacterDelay_CheckedChanged(object sender, EventArgs e)
		{
			this.spinEditAbbreviationDiscoveryShortPause.Enabled = chkCharacterDelay.Checked;
		}

		private void cmdResetRtf_OnClick(object sender, EventArgs e)
		{
			if (this.TwoChancesMessageBox())
			{
				selRtfFontName.SelectedFont = new Font( "Verdana", 12, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Returns true only when the user answers Yes; closing the box or answering No returns
		/// false. Every reset button except the word-delimiter, confirmation and manual-input ones
		/// asks through this.
		/// </summary>
		private bool TwoChancesMessageBox()
		{
			string msg = "Are you sure?! You will loose your fonts and your color scheme to achieve high visibility!"; 
			DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show( this, msg, "Please select 'YES' if you want to revert back to factory settings!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if ( result == DialogResult.Yes )
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Keeps the suggestions font preview in the chosen text color.
		/// </summary>
		private void selColorText_ColorChanged(object sender, EventArgs e)
		{
			selSuggestionsFontName.TextColor = selColorText.Color;
		}

		/// <summary>
		/// Resets the suggestions font and four popup colors in the pickers only; they reach
		/// changedData in Commit. The manual-input background color is reset by
		/// cmdResetManualInput_OnClick instead.
		/// </summary>
		private void cmdResetColors_OnClick(object sender, System.EventArgs e)
		{
			if (this.TwoChancesMessageBox())
			{
				selSuggestionsFontName.SelectedFont = new Font("Tahoma", 8.25f, FontStyle.Regular);
				selColorText.Color = GeneralSettings.DEFAULT_COLOR_WINDOW_TEXT;
				selColorBorder.Color = GeneralSettings.DEFAULT_COLOR_BORDER;
				selColorSelected.Color =  GeneralSettings.DEFAULT_COLOR_SELECTED;
				selColorHighlight.Color = GeneralSettings.DEFAULT_COLOR_HIGHLIGHT;
			}
		}

		private void cmdResetManualInputFont_OnClick(object sender, EventArgs e)
		{
			if (this.TwoChancesMessageBox())
			{
				selManualInputFontName.SelectedFont = new Font("Verdana", 14, FontStyle.Regular);
			}
		}

		private void cmdOpenLogFolder_OnClick(object sender, EventArgs e)
		{
			Cydemex.DirectAccess.Helpers.FileSystemHelper.OpenLogFolder();
		}

		/// <summary>
		/// Empty text clears the bound suggestion font name and size; the background color has no
		/// binding and is applied in Commit.
		/// </summary>
		private void cmdResetManualInput_OnClick(object sender, EventArgs e)
		{
			txtDictionaryFontName.Text = String.Empty;
			txtDictionaryFontSize.Text = String.Empty;
			chkExportToSqlExpress.Checked = true;
			selColorBackground.Color = GeneralSettings.DEFAULT_COLOR_MANUAL_INPUT_SELECTION;
			bindingSource1.EndEdit();
		}

		/// <summary>
		/// Launches the admin helper with the "runas" verb so Windows requests elevation, passing
		/// the install parameter when CheckCmdButton reports no install and the uninstall parameter
		/// otherwise.
		/// </summary>
		private void cmdInstallAutostart_OnClick(object sender, EventArgs e)
		{
			string app = Path.Combine(Application.StartupPath, Cydemex.DirectAccess.Resources.Constants.WATCHER_ADMIN);
			bool isInstall = !CheckCmdButton();
			string param = isInstall ? Cydemex.DirectAccess.Resources.Constants.PARAM_ADMIN_INS_AUTOSTART : Cydemex.DirectAccess.Resources.Constants.PARAM_ADMIN_DEL_AUTOSTART;

			ProcessInfo info = new ProcessInfo();
			info.Param = param;
			info.Path = app;
			Process p = new Process();
			p.StartInfo.Arguments = param;
			p.StartInfo.Verb = "runas";
			p.StartInfo.FileName = app;
			try
			{
				// Any exception from Start, including a refused elevation prompt, is logged and
				// reported in the catch block instead of propagating.
				bool status = p.Start();
				DialogResult result = MessageBox.Show(this, Cydemex.DirectAccess.Resources.Properties.Resources.UACRequiresRestart, Cydemex.DirectAccess.Resources.Properties.Resources.UACExplanation, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				LogLibrary.Logger.Main.LogException( "Admin procedure start failed under unelevated mode", ex);
				DialogResult result = MessageBox.Show(this, String.Format( "Setup failed trying to start the administration procedure! You are likely not running with administration rights. Please open '{0}' in administration mode through starting from the appropriate binary (explorer context menu). PhraseExpander binary cannot be used for this purpose - autostart can only be installed through the Watcher binary!", Cydemex.DirectAccess.Resources.Constants.WATCHER_ADMIN ), Cydemex.DirectAccess.Resources.Properties.Resources.FailedUACBinary, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

	}
}
