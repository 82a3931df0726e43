/*
 * Provides a dialog for editing a date-insertion macro: a format string, an optional fixed date,
 * and a shift in years, months, weeks and days. On load it reads the macro's argument and its two
 * date parameters from _mc. It splits the stored month and day totals across the four spin edits
 * and fills the format list with samples rendered at one shared moment. Each change to the format,
 * date, checkbox or shifts re-runs ValidateInput, which renders a preview through
 * InsertDateTimeMacro.GetDateText. On an OK close, ValidateForm writes everything back to _mc, and
 * the close is cancelled if the preview cannot be rendered. DateFormatItem pairs a format string
 * with the sample text the list displays.
 */
namespace Cydemex.DirectAccess.Execution.Macro.Dialog {
  #region Usings directives

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Resources;
  using System.Windows.Forms;

  using DevExpress.Data;
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;

  using LogLibrary;

  using A;

  using Cydemex.DirectAccess.Configuration;
  using Cydemex.DirectAccess.Execution.Macro;
  using Cydemex.DirectAccess.Helpers;

  #endregion Usings directives

  /// <summary>Form for choosing the date to insert</summary>
  /// <seealso cref="Cydemex.DirectAccess.Execution.Macro.Dialog.FormMacroAbstract" />
  public class FormChooseDate : FormMacroAbstract {

    #region Constructors

    /// <summary>Initializes a new instance of the
    /// <see cref="FormChooseDate" /> class.</summary>
    public FormChooseDate() {

      /* Required for Windows Form Designer support */
      InitializeComponent();

      /* Initializing error message. */
      ErrorMessage  = GB.ValidationFailMessageChooseDateTime;
      // Anchor inside the help file that the base form opens for this dialog.
      HelpArgument  = "_man_insert_date_time.htm#choose_date";

    } /* FormChooseDate() */

    #endregion Constructors

    #region Class members

    /// <summary>Custom date format</summary>
    private string CustomDateFormat;

    /// <summary>Disposal</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>The date format edit</summary>
    private DevExpress.XtraEditors.TextEdit textEditFormat;

    private DevExpress.XtraEditors.LabelControl labelControl1;

    private DevExpress.XtraEditors.LabelControl labelControl2;

    /// <summary>
    /// Holds the four shift spin edits and their captions, as built in InitializeComponent.
    /// </summary>
    private System.Windows.Forms.GroupBox groupBoxShift;

    /// <summary>The label the preview is shown in</summary>
    private DevExpress.XtraEditors.LabelControl labelPreview;

    private DevExpress.XtraEditors.LabelControl labelControl8;

    private DevExpress.XtraEditors.LabelControl labelControl7;

    private DevExpress.XtraEditors.LabelControl labelControl5;

    private DevExpress.XtraEditors.LabelControl labelControl6;

    private DevExpress.XtraEditors.LabelControl labelControl4;

    private DevExpress.XtraEditors.LabelControl labelControl3;

    /// <summary>Whether a fixed date is used instead of the current one</summary>
    private DevExpress.XtraEditors.CheckEdit checkEditFixedDate;

    /// <summary>Shift in weeks</summary>
    private DevExpress.XtraEditors.SpinEdit spinEditWeeks;

    /// <summary>Shift in years</summary>
    private DevExpress.XtraEditors.SpinEdit spinEditYears;

    /// <summary>Shift in months</summary>
    private DevExpress.XtraEditors.SpinEdit spinEditMonths;

    /// <summary>Shift in days</summary>
    private DevExpress.XtraEditors.SpinEdit spinEditDays;

    /// <summary>The date edit where the user will choose his date</summary>
    private DevExpress.XtraEditors.DateEdit dateEdit;

    /// <summary>The list of available date formats</summary>
    private DevExpress.XtraEditors.ListBoxControl listBoxFormats;

    /// <summary>Format strings for available date formats</summary>
    private readonly string[] dateFormats = new string[] {

      "dd/MM/yyyy",
      "d/M/yyyy",
      "dd/MM/yy",
      "M",
      "dd.MM.yyyy",
      "d.M.yyyy",
      "dd.MM.yy",
      "dddd, dd MMMM, yyyy",
      "dddd, dd MMMM, yyyy",
      "yyyy MMMM, dd dddd",
      "dd MMMM, yyyy",
      "yyyy yyyy, dddd, MMMM dd, yyyy dddd",

    };

    #endregion Class members

    #region Methods

    /// <summary>Get parameter 1 - fixed date string</summary>
    /// <returns>Fixed date, or empty if none is set</returns>
    private string GetFixedDateParameter() {
      // An empty parameter means no fixed date, so the macro works from the current date;
      // ValidateInput likewise previews with DateTime.Now when the box is cleared.
      if (!checkEditFixedDate.Checked) {
        return string.Empty;
      }
      DateTime date = dateEdit.DateTime;
      // Time of day is dropped, and the invariant yyyy-MM-dd text is exactly the pattern
      // FormChooseDate_Load parses back with TryParseExact, so the value round-trips regardless of
      // the user's culture.
      return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    } /* GetFixedDateParameter() */

    // ***************************************************************************

    /// <summary>Get parameter 2 - date shift string</summary>
    /// <returns>Shift format</returns>
    private string GetDateShiftParameter() {

      string s = string.Empty;
      // With no shift at all the parameter is stored empty rather than as "0M0d"-style text.
      if (spinEditYears.Value == 0 && spinEditMonths.Value == 0 && spinEditWeeks.Value == 0 && spinEditDays.Value == 0) {
        return string.Empty;
      }

      // The spin edits hold whole numbers only, so these casts drop nothing. The date macro reads
      // months and days: a year is written as 12 months and a week as 7 days, months first.
      int j = (int)spinEditMonths.Value + 12 * (int)spinEditYears.Value;
      int m = (int)spinEditDays.Value + 7 * (int)spinEditWeeks.Value;

      // A separator goes only before positive parts; a negative part is joined by its own minus
      // sign. For example, years 2, months -1, days 5 gives GB.Comma + "23M" + GB.Comma + "5d".
      if (j != 0) {
        // A negative total such as -3 months is appended with no separator, giving "-3" followed
        // by SHIFT_MONTH.
        if (j > 0) {
          s += GB.Comma;
        }
        s += j + InsertDateTimeMacro.SHIFT_MONTH;
      }

      if (m != 0) {
        if (m > 0) {
          s += GB.Comma;
        }
        s += m + InsertDateTimeMacro.SHIFT_DAY;
      }

      return s;

    } /* GetDateShiftParameter() */

    // ***************************************************************************

    /// <summary>Validates input</summary>
    /// <returns>Valid status</returns>
    private bool ValidateInput() {

      try {

        // With no fixed date the preview uses the current moment, including its time of day, so
        // formats with time fields show live values.
        DateTime date = checkEditFixedDate.Checked ? dateEdit.DateTime : DateTime.Now;

        int      d  = (int)spinEditYears.Value,
                 c = (int)spinEditMonths.Value,
                 i = (int)spinEditWeeks.Value,
                 m = (int)spinEditDays.Value;

        // Hours and minutes are always zero here. The shift is passed as the same totals
        // GetDateShiftParameter stores; for example, 1 year 2 months and 1 week 3 days become 14
        // months and 10 days.
        string   dateText = InsertDateTimeMacro.GetDateText(
                      date,
                      textEditFormat.Text,
                      12 * d + c, 7 * i + m, 0, 0);

        labelPreview.Text = dateText;

        return true;

      } catch (FormatException b) {

        // A rendering failure replaces the preview with the invalid-format text, and the false
        // result lets FormChooseDate_FormClosing block an OK close.
        labelPreview.Text = GB.InvalidDateFormat;
        Logger.Main.LogException(b);

        return false;

      } catch (ArgumentOutOfRangeException a) {

        // Only FormatException and ArgumentOutOfRangeException are handled; any other exception
        // from GetDateText propagates to the caller.
        labelPreview.Text = GB.InvalidDateFormat;
        Logger.Main.LogException(a);

        return false;

      }

    } /* ValidateInput() */

    // ***************************************************************************

    /// <summary>Listens to the form load event, loads initial values</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void FormChooseDate_Load(object sender, EventArgs e) {

      // Starts with no list selection and today's date in the picker; a stored fixed date below
      // overrides the picker.
      listBoxFormats.SelectedIndex  = -1;
      dateEdit.DateTime             = DateTime.Today;

      DateTime          now = DateTime.Now;

      // The macro argument is the format string, as ValidateForm writes it back.
      textEditFormat.Text       = _mc.Argument;

      string        fixedDateValue = _mc.GetParameterValue(
                        ParameterType.IsDateParameter.ToString());

      DateTime      fixedDate;

      if (!string.IsNullOrEmpty(fixedDateValue)) {

        // Only exact invariant yyyy-MM-dd text is accepted. Missing or malformed text leaves the
        // box unchecked and today in the picker, which means no fixed date.
        if (DateTime.TryParseExact(fixedDateValue, "yyyy-MM-dd",
            CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces,
            out fixedDate) == true) {

          // Checking the box runs CheckEditFixedDate_CheckedChanged, which enables the date
          // picker.
          checkEditFixedDate.Checked = true;
          dateEdit.DateTime = fixedDate;

        }

      }

      // A single captured moment is passed in, so every sample in the list is rendered from the
      // same time.
      FillDateFormats(now);

      string    shiftValue = _mc.GetParameterValue(
                    ParameterType.DateShiftParameter.ToString());

      int       months, days, hours, minutes;

      // Hours and minutes are parsed but not used by this dialog, which edits only months and
      // days.
      InsertDateTimeMacro.ParseDateShift(shiftValue,
        out months, out days, out hours, out minutes);

      // Integer division and remainder split the totals back, so 14 months gives 1 year and 2
      // months, and 10 days gives 1 week and 3 days. C# truncates toward zero, so -14 months gives
      // -1 year and -2 months; both parts share a sign and recombine to the same total.
      spinEditYears.Value   = months / 12;
      spinEditMonths.Value  = months % 12;
      spinEditWeeks.Value   = days / 7;
      spinEditDays.Value    = days % 7;

    } /* FormChooseDate_Load() */

    // ***************************************************************************

    /// <summary>Fills the date formats list box</summary>
    /// <param name="now">Current date/time</param>
    private void FillDateFormats(DateTime now) {

      // This is the format saved by FormChooseDate_FormClosing on the last OK close, so it is
      // listed first.
      CustomDateFormat      = ConfigurationManager.Instance().GeneralConfigInfo.CustomDateFormat;

      if (
        !CommandHelper.IsNullOrEmpty(CustomDateFormat)) {

        // Rendering a sample with the custom format can throw. In that case the custom entry is
        // skipped and logged, and the built-in formats are still listed.
        try {

          listBoxFormats.Items.Add(new DateFormatItem {

            FormatString    = CustomDateFormat,
            FormattedDate   = "format \"" + CustomDateFormat
                                + "\": " + now.ToString(CustomDateFormat)
                                + " (custom)",

          });

        } catch (FormatException ex) {

          Logger.Main.LogException("bad custom format", ex);

        }

      }

      // Each built-in format is rendered at the same moment; the list shows the sample through
      // DateFormatItem.ToString.
      foreach (string k in dateFormats) {

        int i = listBoxFormats.Items.Add(new DateFormatItem {

          FormatString    = k,
          FormattedDate   = "format \"" + k + "\": "
                            + now.ToString(k),

        });

      }

    } /* FillDateFormats(DateTime) */

    // ***************************************************************************

    /// <summary>Listens to the date format edit text change event</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void TextEditFormat_TextChanged(object sender, EventArgs e) {

      // Refreshes the preview only; validity is decided again when the dialog is closed with OK.
      bool          valid = ValidateInput();

    } /* TextEditFormat_TextChanged() */

    // ***************************************************************************

    /// <summary>Listens to the shift value change event</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void SpinEdit_EditValueChanged(object sender, EventArgs e) {
      // Each of the four spin edits is wired to this handler, so any shift change refreshes the
      // preview.
      bool  valid = ValidateInput();
    } /* SpinEdit_EditValueChanged() */

    // ***************************************************************************
    /// <summary>Listens to the date change event</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void DateEdit_EditValueChanged(object sender, EventArgs e) {
      bool  valid = ValidateInput();
    } /* DateEdit_EditValueChanged() */

    // ***************************************************************************

    /// <summary>Listens to the checkbox toggle event</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void CheckEditFixedDate_CheckedChanged(object sender, EventArgs e) {
      // The picker is usable only while a fixed date is chosen, and the preview switches between
      // the picked date and the current moment.
      dateEdit.Enabled    = checkEditFixedDate.Checked;
      bool  valid         = ValidateInput();
    } /* CheckEditFixedDate_CheckedChanged() */

    // ***************************************************************************

    /// <summary>Listens to closing form event.</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void FormChooseDate_FormClosing(object sender, FormClosingEventArgs e) {

      // Only an OK close writes values back; closing any other way leaves _mc as it was before the
      // dialog opened.
      if (DialogResult == DialogResult.OK) {

        // ValidateForm writes to _mc before it checks, so _mc already holds the entered values
        // even when the close is then cancelled.
        if (!ValidateForm()) {

          ShowErrorValidationMessage();
          // Keeps the dialog open so the user can correct the format.
          e.Cancel     = true;

        }

        // Stores the typed format as the configured custom format, which FillDateFormats lists
        // first the next time the dialog loads.
        ConfigurationManager.Instance().GeneralConfigInfo.CustomDateFormat = textEditFormat.Text;

      }

    } /* FormChooseDate_FormClosing(object, FormClosingEventArgs) */

    // ***************************************************************************

    /// <summary>Validates the forms' values</summary>
    /// <returns>Valid status</returns>
    private bool ValidateForm() {

      // Parameters are keyed by the ParameterType names, the same keys FormChooseDate_Load reads,
      // so reopening the dialog restores these values.
      _mc.Argument      = textEditFormat.Text;
      _mc.SetParameterValue(
        ParameterType.IsDateParameter.ToString(),
        GetFixedDateParameter());
      _mc.SetParameterValue(
        ParameterType.DateShiftParameter.ToString(),
        GetDateShiftParameter());

      // The result depends only on whether the preview renders; the shift and the fixed date are
      // stored whatever it returns.
      return ValidateInput();

    } /* ValidateForm() */

    // ***************************************************************************
    /// <summary>Listens to the date format list box selection event</summary>
    /// <param name="sender">The sender control</param>
    /// <param name="e">Event arguments</param>
    private void ListBoxFormats_SelectedIndexChanged(object sender, EventArgs e) {
      // The as-cast yields null when nothing is selected, for example at SelectedIndex -1, so the
      // typed format is then left unchanged.
      DateFormatItem item    = listBoxFormats.SelectedItem as DateFormatItem;
      if (item != null) {
        // Changing the text raises TextEditFormat_TextChanged, so picking an entry refreshes the
        // preview.
        textEditFormat.Text = item.FormatString;
      }
    } /* ListBoxFormats_SelectedIndexChanged() */

    // ***************************************************************************
    /// <summary>Performs application-defined tasks associated with freeing,
    /// releasing, or resetting unmanaged resources.</summary>
    protected override void Dispose(bool disposing) {
      // Designer components are released only on an explicit Dispose, not during finalization.
      if (disposing) {

        if (components   != null) {
          components.Dispose();
        }

      }
      base.Dispose(disposing);
    } /* Dispose() */

    // ***************************************************************************

    #region Component Designer generated code

    /// <summary>Required method for Designer support - do not modify
    /// the contents of this method with the code editor.</summary>
    private void InitializeComponent() {

      ComponentResourceManager  resources   = new ComponentResourceManager(typeof(FormChooseDate));

      textEditFormat                        = new DevExpress.XtraEditors.TextEdit();
      labelControl1                         = new DevExpress.XtraEditors.LabelControl();
      labelControl2                         = new DevExpress.XtraEditors.LabelControl();
      groupBoxShift                         = new System.Windows.Forms.GroupBox();
      spinEditWeeks                         = new DevExpress.XtraEditors.SpinEdit();
      spinEditYears                         = new DevExpress.XtraEditors.SpinEdit();
      spinEditMonths                        = new DevExpress.XtraEditors.SpinEdit();
      spinEditDays                          = new DevExpress.XtraEditors.SpinEdit();
      labelControl3                         = new DevExpress.XtraEditors.LabelControl();
      labelControl4                         = new DevExpress.XtraEditors.LabelControl();
      labelControl5                         = new DevExpress.XtraEditors.LabelControl();
      labelControl6                         = new DevExpress.XtraEditors.LabelControl();
      labelControl7                         = new DevExpress.XtraEditors.LabelControl();
      labelControl8                         = new DevExpress.XtraEditors.LabelControl();
      labelPreview                          = new DevExpress.XtraEditors.LabelControl();
      checkEditFixedDate                    = new DevExpress.XtraEditors.CheckEdit();
      dateEdit                              = new DevExpress.XtraEditors.DateEdit();
      listBoxFormats                        = new DevExpress.XtraEditors.ListBoxControl();

      ((System.ComponentModel.ISupportInitialize)pnlButtons).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditFormat.Properties)).BeginInit();
      groupBoxShift.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(spinEditWeeks.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditYears.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditMonths.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditDays.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditFixedDate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxFormats)).BeginInit();

      SuspendLayout();

      resources.ApplyResources(pnlButtons,     "pnlButtons");
      resources.ApplyResources(textEditFormat, "comboBoxEdit");
      textEditFormat.Name = "comboBoxEdit";
      textEditFormat.TextChanged += TextEditFormat_TextChanged;

      resources.ApplyResources(labelControl1,  "labelControl1");
      labelControl1.Name = "labelControl1";

      resources.ApplyResources(labelControl2,  "labelControl2");
      labelControl2.Name = "labelControl2";

      groupBoxShift.Controls.Add(spinEditWeeks);
      groupBoxShift.Controls.Add(spinEditYears);
      groupBoxShift.Controls.Add(spinEditMonths);
      groupBoxShift.Controls.Add(spinEditDays);
      groupBoxShift.Controls.Add(labelControl3);
      groupBoxShift.Controls.Add(labelControl4);
      groupBoxShift.Controls.Add(labelControl5);
      groupBoxShift.Controls.Add(labelControl6);
      groupBoxShift.Controls.Add(labelControl7);
      groupBoxShift.Controls.Add(labelControl8);

      resources.ApplyResources(groupBoxShift,  "groupBox1");
      groupBoxShift.Name = "groupBox1";
      groupBoxShift.TabStop = false;

      resources.ApplyResources(spinEditWeeks,  "spinEdit1");
      spinEditWeeks.Name = "spinEdit1";
      spinEditWeeks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton()});
      spinEditWeeks.Properties.IsFloatValue = false;
      spinEditWeeks.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
      spinEditWeeks.Properties.MaxValue = new decimal(new int[] {100, 0, 0, 0});
      spinEditWeeks.Properties.MinValue = new decimal(new int[] {100, 0, 0, int.MinValue});
      spinEditWeeks.EditValueChanged += SpinEdit_EditValueChanged;

      resources.ApplyResources(spinEditYears,  "spinEdit2");
      spinEditYears.Name = "spinEdit2";
      spinEditYears.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton()});
      spinEditYears.Properties.IsFloatValue = false;
      spinEditYears.Properties.Mask.EditMask = resources.GetString("spinEdit2.Properties.Mask.EditMask");
      spinEditYears.Properties.MaxValue = new decimal(new int[] {100, 0, 0, 0});
      spinEditYears.Properties.MinValue = new decimal(new int[] {100, 0, 0, int.MinValue});
      spinEditYears.EditValueChanged += SpinEdit_EditValueChanged;

      resources.ApplyResources(spinEditMonths, "spinEdit3");
      spinEditMonths.Name = "spinEdit3";
      spinEditMonths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton()});
      spinEditMonths.Properties.IsFloatValue = false;
      spinEditMonths.Properties.Mask.EditMask = resources.GetString("spinEdit3.Properties.Mask.EditMask");
      spinEditMonths.Properties.MaxValue = new decimal(new int[] {365, 0, 0, 0});
      spinEditMonths.Properties.MinValue = new decimal(new int[] {365, 0, 0, int.MinValue});
      spinEditMonths.EditValueChanged += SpinEdit_EditValueChanged;

      resources.ApplyResources(spinEditDays,   "spinEdit4");
      spinEditDays.Name = "spinEdit4";
      spinEditDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton()});
      spinEditDays.Properties.IsFloatValue = false;
      spinEditDays.Properties.Mask.EditMask = resources.GetString("spinEdit4.Properties.Mask.EditMask");
      spinEditDays.Properties.MaxValue = new decimal(new int[] {1000, 0, 0, 0});
      spinEditDays.Properties.MinValue = new decimal(new int[] {1000, 0, 0, int.MinValue});
      spinEditDays.EditValueChanged += SpinEdit_EditValueChanged;

      resources.ApplyResources(labelControl3,  "labelControl3");
      labelControl3.Name = "labelControl3";

      resources.ApplyResources(labelControl4,  "labelControl4");
      labelControl4.Name = "labelControl4";

      resources.ApplyResources(labelControl5,  "labelControl5");
      labelControl5.Name = "labelControl5";

      resources.ApplyResources(labelControl6,  "labelControl6");
      labelControl6.Name = "labelControl6";

      resources.ApplyResources(labelControl7,  "labelControl7");
      labelControl7.Name = "labelControl7";

      resources.ApplyResources(labelControl8,  "labelControl8");
      labelControl8.Name = "labelControl8";

      labelPreview.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
      resources.ApplyResources(labelPreview,   "labelControl9");
      labelPreview.Name = "labelControl9";

      resources.ApplyResources(checkEditFixedDate, "checkEdit1");
      checkEditFixedDate.Name = "checkEdit1";
      checkEditFixedDate.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
      checkEditFixedDate.CheckedChanged += CheckEditFixedDate_CheckedChanged;

      resources.ApplyResources(dateEdit,       "dateEdit1");
      dateEdit.Name = "dateEdit1";
      dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons")))),
      });
      dateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton()});
      dateEdit.EditValueChanged += DateEdit_EditValueChanged;

      resources.ApplyResources(listBoxFormats, "listBoxControl1");
      listBoxFormats.Name = "listBoxControl1";
      listBoxFormats.SelectedIndexChanged += ListBoxFormats_SelectedIndexChanged;

      resources.ApplyResources(this,           "$this");
      AutoScaleMode   = AutoScaleMode.Font;
      Controls.Add(listBoxFormats);
      Controls.Add(dateEdit);
      Controls.Add(checkEditFixedDate);
      Controls.Add(labelPreview);
      Controls.Add(groupBoxShift);
      Controls.Add(labelControl2);
      Controls.Add(labelControl1);
      Controls.Add(textEditFormat);
      Name = "FormChooseDate";
      ShowButtonsPanel = true;

      FormClosing     += FormChooseDate_FormClosing;
      Load            += FormChooseDate_Load;

      Controls.SetChildIndex(pnlButtons,          0);
      Controls.SetChildIndex(textEditFormat,      0);
      Controls.SetChildIndex(labelControl1,       0);
      Controls.SetChildIndex(labelControl2,       0);
      Controls.SetChildIndex(groupBoxShift,       0);
      Controls.SetChildIndex(labelPreview,        0);
      Controls.SetChildIndex(checkEditFixedDate,  0);
      Controls.SetChildIndex(dateEdit,            0);
      Controls.SetChildIndex(listBoxFormats,      0);

      ((System.ComponentModel.ISupportInitialize)pnlButtons).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditFormat.Properties)).EndInit();
      groupBoxShift.ResumeLayout(false);
      groupBoxShift.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(spinEditWeeks.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditYears.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditMonths.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditDays.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditFixedDate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxFormats)).EndInit();

      ResumeLayout(false);
      PerformLayout();

    } /* InitializeComponent() */

    // ***************************************************************************

    #endregion Component Designer generated code

    #endregion Methods

  } /* class FormChooseDate */

} /* namespace Cydemex.DirectAccess.Execution.Macro.Dialog */

namespace Cydemex.DirectAccess.Execution.Macro.Dialog {

  /// <summary>Class representing an date/time item in list</summary>
  internal class DateFormatItem {

    #region Constructors

    /// <summary>Initializes a new instance of class
    /// <see cref="DateFormatItem" />.</summary>
    public DateFormatItem() { }

    #endregion Constructors

    #region Properties

    private string formattedDate;
    /// <summary>Gets or sets the formatted date string</summary>
    public string FormattedDate {
      get { return this.formattedDate; }
      set { this.formattedDate = value; }
    }

    // ***********************

    private string formatString;
    /// <summary>Gets or sets the format string</summary>
    public string FormatString {
      get { return formatString; }
      set { formatString = value; }
    }

    #endregion Properties

    // ***************************************************************************

    /// <summary>Text shown in the list</summary>
    /// <returns>The formatted date</returns>
    public override string ToString() {
      // The list box displays this sample text rather than the bare format string.
      return FormattedDate;
    }

  } /* class DateFormatItem */

} /* namespace Cydemex.DirectAccess.Execution.Macro.Dialog */
