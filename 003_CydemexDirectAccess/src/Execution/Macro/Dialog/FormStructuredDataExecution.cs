/*
 * Shows a dialog that builds a text result, either from rows of a delimited file or from free
 * text. LoadData must run first: it reads the macro parameters, parses the file when the source
 * type matches, builds the editors and sizes the window. In row mode the first column is a combo
 * box whose selection copies that row's other columns into text editors. Otherwise memoEdit1 holds
 * the input text, optionally taken from the clipboard. UpdateResult writes the outcome to
 * memoEdit2, GetResult returns it, and any load warning kept in m_Message is shown once the form
 * appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Microsoft.VisualBasic.FileIO;
using Cydemex.DirectAccess.UI;
using DevExpress.XtraEditors.Controls;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public partial class FormStructuredDataExecution : Form
    {

        /// <summary>
        /// Bottom padding in pixels under each row editor; it is also added to the running window
        /// height, and four times over for the options group.
        /// </summary>
        const int C_PaddingBottom = 10;
        const int C_ItemHeight = 22;
        /// <summary>
        /// Width used for free-text mode and as the fallback when AdjustWidth receives 0.
        /// </summary>
        const int C_DefaultWidth = 450;
        /// <summary>
        /// Extra height added in free-text mode. C_WidthOfTextArea2 plays the same role in row
        /// mode.
        /// </summary>
        const int C_WithHeightOfVariableName = 160;
        const int C_WidthOfTextArea2 = 120;
        const int C_HeightOfTextArea = 220;
        /// <summary>
        /// Delay for buffered EditValueChanged events, so the result is rebuilt after typing pauses
        /// rather than on every keystroke.
        /// </summary>
        const int C_ValueChangedDelay = 100;

        /// <summary>
        /// Both limits are computed in AdjustHeight from the screen under the cursor. AdjustWidth
        /// reads m_MaxWidth, so AdjustHeight must run first.
        /// </summary>
        int m_MaxHeight;
        int m_MaxWidth;
        /// <summary>
        /// Warning text shown in the Shown handler; it stays empty unless loading the file fails or
        /// yields no rows.
        /// </summary>
        string m_Message = string.Empty;
        /// <summary>
        /// Lower bound for the width in row mode; AdjustWidth raises narrower measured widths to
        /// this value.
        /// </summary>
        int m_GridWidth = 400;
        float m_MaxWidthRatio = 0.75f;
        /// <summary>
        /// Fraction of the working-area height kept free below the window; with a 1040 px working
        /// area, 41.6 px are excluded.
        /// </summary>
        float m_MaxHeightRatio = 0.04f;
        bool m_FirstRowHasFieldNames;

        /// <summary>
        /// True only when a file was parsed into at least one row. It selects between row mode and
        /// free-text mode in LoadData and UpdateResult.
        /// </summary>
        private bool IsStructuredData;
        List<CsvRow> m_CsvRows;
        /// <summary>
        /// Set while cmbbData_SelectedIndexChanged fills the editors, so their change events do not
        /// each rebuild the result.
        /// </summary>
        bool m_Updating = false;

        /// <summary>
        /// Text editors for columns 1 and up, in column order. The first column is handled by
        /// ComboBoxEdit1.
        /// </summary>
        private List<TextEdit> cmbbEditors;
        private ComboBoxEdit ComboBoxEdit1;
        private MemoEdit memoEdit1;
        private MemoEdit memoEdit2;
        private TextEdit txtbVariableName;
        private TextEdit txtbVariableValue;
       
        bool m_PreviewMode;
        /// <summary>
        /// Read only inside LoadData, so it must be set before that call to affect the buttons.
        /// </summary>
        public bool PreviewMode
        {
            get
            {
                return m_PreviewMode;
            }
            set
            {
                m_PreviewMode = value;
            }
        }

        /// <summary>
        /// The icon loaded by InitializeComponent from the form resources is replaced with
        /// Resources.MainIcon.
        /// </summary>
        public FormStructuredDataExecution()
        {

            InitializeComponent();
            this.Icon = Resources.MainIcon;

        }

        public void LoadData(MacroContext ctx)
        {

            // Each setting is read from the macro context by a key passed through MLB.Clip.
            string source = ctx.GetParameterValue(MLB.Clip("<16122105080f300d3339>"));
            string dataSourceType = ctx.GetParameterValue(MLB.Clip("<16122105081613362023373d243c1b1a0f12042f"));
            string delimiter = ctx.GetParameterValue(MLB.Clip("<16122105081808333438280d3d1816>"));
            string variableName = ctx.GetParameterValue(MLB.Clip("<16122105081b0f333a2d341d3b1b38130b13>"));
            bool firstRowHasFieldNames = ctx.GetParameterValueAsBoolean(MLB.Clip("<161221050817163d33241e142c1f282b180d06>"));

            string windowTitle = ctx.GetParameterValue(MLB.Clip("<1612210508190f33393514362c0f0b>"));
            if (!string.IsNullOrEmpty(windowTitle))
            {
                this.Text = windowTitle;
            }

            bool clipBoardOrFileAsDataSource = false;
            // In preview mode btnCancel2, the designer's AcceptButton with result OK, is hidden.
            // That leaves btnOK2, whose designer result is Cancel, with new text.
            if (this.PreviewMode)
            {
                btnCancel2.Visible = false;
                btnOK2.Text = MLB.Clip("<161221050819352f3e261c35212b2d0f3932362a2d372a3b15330e05");
            }
            m_FirstRowHasFieldNames = firstRowHasFieldNames;
            IsStructuredData = false;

            List<CsvRow> csvRows = null;
            // File branch. A missing file, a file with no rows, or any exception while parsing all
            // end in the same warning message. In each case IsStructuredData stays false, so
            // free-text mode is built instead.
            if (dataSourceType == MLB.Clip("<16122105080c043c292d24381641181444"))
            {
                string errMsg = string.Format(MLB.Clip("<1612210508060a332527342b3f1627371d273c043633372100020a2053620110081f141f332c27022e590204332c20283c7526"), source);
                try
                {
                    if (System.IO.File.Exists(source))
                    {
                        csvRows = GetCSVData(source, delimiter);
                        m_CsvRows = csvRows;
                        // A single header-only row still counts as data here. The combo box then
                        // gets no items when firstRowHasFieldNames is true.
                        IsStructuredData = csvRows.Count > 0;
                        if (!IsStructuredData)
                        {
                            m_Message = errMsg;
                        }
                    }
                    else
                    {
                        m_Message = errMsg;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Main.LogException(MLB.Clip("<16122105081816132f1e023d382b33322f2d061320553f22012008"), ex);
                    m_Message = errMsg;
                }
            }
            else if (dataSourceType == MLB.Clip("<16122105080c043c42472231182f2419301e1003393c233b110c0f"))
            {
                clipBoardOrFileAsDataSource = true;
            }

            Font editFont = ConfigurationManager.Instance().GeneralConfigInfo.ManualInputFont;

            // winHeight starts from the form's current height and grows by each added control's
            // height, then becomes the window height before AdjustHeight clamps it.
            int winHeight = this.Height;
            int maxWidth = 0;
            if (IsStructuredData)
            {

                this.cmbbEditors = new List<TextEdit>();

                int currentFIndex = 0;

                // The first row decides how many editors exist. Columns beyond its count in later
                // rows are never shown.
                foreach (string s in csvRows[0].Columns)
                {
                    //Add Variable Name
                    if (firstRowHasFieldNames)
                    {
                        LayoutControlItem lbl = new LayoutControlItem();
                        // Each generated control name ends with the column index, so names stay
                        // unique per column.
                        lbl.Name = MLB.Clip("<00211249080c0a29360b01290c06372a360b39001b3c3c411e002e0f043d3d01000c3c253c3c390a3f0641060b05301535173f3c3c07361929242e1e2d3d243e060d30203b042d1f0c330b192d2f2c0b0d38130b09350d0f0c380d0c24183c251a0a3e342e34130b1935063c3b1e262b2e3a0d310e0b37272a030a2e3a0d3c1105313a0229150a3f3f261e301318200c31300e0d363f060d24130f233e11373c02202c1602120b040e021a141f17") + currentFIndex;
                        lbl.TextVisible = false;
                        LabelControl txtVariableName = new LabelControl();
                        txtVariableName.Text = s;
                        txtVariableName.Font = editFont;
                        txtVariableName.Name = MLB.Clip("<00211249080c0a29360b01290c06372a360b39001a171d2d3b0f19002e2519382125153b0a3d021219382d24113b0b250302260e0f263c02253a2b1333180e1f0f062518061d159e0118330017063c0c0d222033063c0b3215280c02112a2f24380e02326d1f00231d070d0e1f130f6b333d0d0930202c3d261f1d3a20215620223a34063b15365b0c103d2c3b3d2d143d272e013d35382008102c190900353b31053c2f39181e272d210814360d34360a383f122937292a250f2d20100f3a14070c3b3b04060b3b1c34203a3123262e0b2113273f3427312c3f2b25233a2c2d200e0107201d163126291b230e23141b2b052c342118211b33062a263b083038112f2b27111310") + currentFIndex;
                        lbl.Control = txtVariableName;
                        LayoutControlItem cmbbLCItem = Root.AddItem(lbl);

                        // The label adds its own height, its top and bottom padding, and one extra
                        // pixel.
                        winHeight = winHeight + txtVariableName.Height + lbl.Padding.Top + lbl.Padding.Bottom + 1;
                    }

                    LayoutControlItem layoutControlItem = new LayoutControlItem();
                    layoutControlItem.Name = MLB.Clip("<001412250818235c050e0d3d3a132219002020101d190a002e2519382125002950112401330c2d140f080c182e3b0d15033c1e2e37301d0c1e0b37203234080e250f501d0b28240c2a137e2d75200a03050a1d00243a143502232512223d2f063b1c2d34180c326a34265854242f010a5502013b1f1c175d1f2c2101543522171711532c020e3207261b3d083737563408323235072f59222b58295e4756275c647333177124247f7a073e1c243a1f26320b2b0e1638041a4354200a37780e1f3b44190606040f0b2c193829245071015337753f02300b193b0709330d0f04145f262a0b221d23124d3130361b4d0c23043b2b564216322c20175d1d1e080f5d006245742f18030f") + currentFIndex;
                    layoutControlItem.TextVisible = false;
                    // Column 0 gets the selectable combo box; every later column gets a plain text
                    // editor that is filled from the selected row.
                    if (currentFIndex == 0)
                    {
                        ComboBoxEdit1 = new ComboBoxEdit();
                        // Only a selection change triggers a refill. Typed combo text is picked up
                        // the next time UpdateResult runs.
                        ComboBoxEdit1.SelectedIndexChanged += new EventHandler(cmbbData_SelectedIndexChanged);
                        ComboBoxEdit1.Font = editFont;
                        ComboBoxEdit1.Properties.TextEditStyle = TextEditStyles.Standard;
                        ComboBoxEdit1.Name = MLB.Clip("<001412250818235c050215071643282218111c1c1c001832321e152a0e2621260b4218070b3f2c3c5a07120c130209272e5c1f160a0d212b2e43322748523c0c03293a070436392a03142527116418180d3d5d194622011705212939540b0f14011b200b2e12077013160f0c080a3f092d1a220b3f19162325032511015e0400072a0e561f270c2044083722136d08033c4026352c4a4d0b4a1921206769300d01171b2f3846344a09361133110d05053d4f4557170131270f33161a3a2411262f160c043d210e4f171f1b0c0c3a2f323b1103125c284b2d01580b3436691e020c023c4806013a083b40200b5e3a0c1f3a") + currentFIndex;
                        ComboBoxEdit1.Properties.Appearance.Font = editFont;
                        ComboBoxEdit1.Properties.Appearance.Options.UseFont = true;
                        ComboBoxEdit1.Properties.AppearanceDropDown.Font = editFont;
                        ComboBoxEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
                        layoutControlItem.Control = ComboBoxEdit1;
                        winHeight = winHeight + ComboBoxEdit1.Height;
                        // Skips the header row when present. With a header and three data rows,
                        // rows 1 to 3 become items 0 to 2.
                        for (int i = firstRowHasFieldNames ? 1 : 0; i < csvRows.Count; i++)
                        {
                            int idx = ComboBoxEdit1.Properties.Items.Add(csvRows[i].Columns[0]);
                        }
                    }
                    else
                    {
                        TextEdit txtbEditor = new TextEdit();
                        txtbEditor.Font = editFont;
                        txtbEditor.Name = MLB.Clip("<0014122508180c4346311065110207080e051119001d21352f2326031c0c0e15030164371b0d0b280c0b1b393026261b383d33443b772b390c021b1a1c2b1f1d0726385b053c1b001f29331b103b340f2c1b4206284f142d0925540a282002091708123e24002b172e0b3340282609060b032220020b01333a36350515110a2a0f11195707071b411c262d353a2b31112b33183c1d3b3060290a3a07702b2e1e383f382f272a5b1b38021806323016162d2c203a4c06710c10090e442e10") + currentFIndex;
                        // These editors use their own handler so that the m_Updating flag can
                        // suppress updates during a bulk refill.
                        txtbEditor.EditValueChanged += new EventHandler(txtbEditor_EditValueChanged);
                        txtbEditor.Properties.EditValueChangedDelay = C_ValueChangedDelay;
                        txtbEditor.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
                        layoutControlItem.Control = txtbEditor;
                        cmbbEditors.Add(txtbEditor);
                        
                        winHeight = winHeight + txtbEditor.Height;
                    }
                    layoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, C_PaddingBottom);
                    winHeight = winHeight + C_PaddingBottom;

                    LayoutControlItem lci = Root.AddItem(layoutControlItem);

                    currentFIndex++;
                }

                // Measures every cell of every row with the edit font and keeps the widest plus
                // C_ItemHeight. A 180 px string gives 202, which AdjustWidth later raises to 400.
                Graphics g = CreateGraphics();
                try
                {
                    foreach (CsvRow row in m_CsvRows)
                    {
                        foreach (string s in row.Columns)
                        {
                            int itemWidth = (int)g.MeasureString(s, editFont).Width;
                            var itemWidth3 = itemWidth + C_ItemHeight;
                            if (itemWidth3 > maxWidth)
                            {
                                maxWidth = itemWidth3;
                            }
                        }
                    }
                }
                finally
                {
                    // The Graphics object is disposed in finally, so it is released even if
                    // measuring throws.
                    if (g != null)
                    {
                        g.Dispose();
                    }
                }
            }

            else
            {
                // Free-text mode: a fixed width, a label, and an input memo whose text is
                // clipClipText only for the clipboard source type, otherwise empty.
                maxWidth = C_DefaultWidth;
                string clipText = string.Empty;
                if (clipBoardOrFileAsDataSource)
                {
                    clipText = ClipboardHelper.GetClipboardText();
                }

                LayoutControlItem lbl1 = new LayoutControlItem();
                lbl1.Name = MLB.Clip("<0014122508180c4346093e1b0f023525060a010a00");
                lbl1.TextVisible = false;
                LabelControl lblSource = new LabelControl();
                lblSource.Text = MLB.Clip("<0014122508180c4346325c0214112f3c011f3b1d464141105813212320553e0e120513240b0e262c455f5e375028755a4c2502335a02081b27240f383706012d181b3e1d13251f1700322a16290c0f1a022f1f35095d2c04111b3f1920385846053d401c4b47010d0a1d173d1103340501270d142906501e170c1f3b0a12036f04000705033535204d2c05603b3f0e05350b");
                lblSource.Font = editFont;
                lblSource.Name = MLB.Clip("<0014122508180c434632000513041c033507021c1c1c0818021c1b292d171a1e272f033d0022");
                lbl1.Control = lblSource;
                LayoutControlItem cmbbLCItem1 = Root.AddItem(lbl1);


                winHeight = winHeight + lblSource.Height + lbl1.Padding.Top + lbl1.Padding.Bottom + 1;


                LayoutControlItem lbl2 = new LayoutControlItem();
                lbl2.Name = MLB.Clip("<0014122508180c4346093e1b0f02352506090b010a00");
                lbl2.TextVisible = false;
                memoEdit1 = new MemoEdit();
                memoEdit1.Font = editFont;
                memoEdit1.Name = MLB.Clip("<0014122508180c4346325c0214112f3c011f3b09464141000f3327321c0e11110b210a002e2519");
                memoEdit1.ToolTip = MLB.Clip("<23072a1223031a3c20202f14213f36243b562b67716955050d28131f1c083313051f091119230a6323111218345b2535415a1f024332097b621a1b310f172f432f4e28403c341c2f6e0a031000202025286032540b1315012f07254328");
                // The text is set before the change handler is attached. Otherwise UpdateResult
                // would run before txtbVariableName and memoEdit2 exist.
                memoEdit1.Text = clipText;
                memoEdit1.Properties.EditValueChangedDelay = C_ValueChangedDelay;
                memoEdit1.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
                memoEdit1.MinimumSize = new Size(50, 70);
                lbl2.Control = memoEdit1;
                memoEdit1.EditValueChanged += new EventHandler(txtbVariableValue_EditValueChanged);
                LayoutControlItem cmbbLCItem2 = Root.AddItem(lbl2);

                // The memo counts as a fixed 220 px regardless of its actual size.
                winHeight = winHeight + C_HeightOfTextArea;
            }





            // A splitter is added only in free-text mode, between the input memo and the result
            // group.
            if (!IsStructuredData)
            {
                SplitterItem splitterItem = new SplitterItem();
                splitterItem.Name = MLB.Clip("<0014122508180c4346093e1b0f026a34393f0b3309340a232a1816080a000b");
                splitterItem.TextVisible = false;
                LayoutControlItem cmbbLCItem3 = layoutControl.AddItem(splitterItem);
            }

            // Group holding memoEdit2, the read-only-by-convention result view that UpdateResult
            // writes and GetResult reads.
            LayoutControlGroup lcGomupR = new LayoutControlGroup();
            lcGomupR.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            lcGomupR.Name = MLB.Clip("<0014122508180c4346093e1b0f026b351e12120c0b0a10270d39040029081e1819160d073b0200282d");
            LayoutControlGroup cmbbLCGroupR = layoutControl.AddGroup(lcGomupR);
            lcGomupR.Text = MLB.Clip("<0014122508180c4346093e1b0f026b351e12120c0b0a10270d39040029081e1819160d073b020028452d603521301c0e3b332e2b2c012e171334081b0c0503370225090d1f070b302e0f10143d7072");

            //Result
            LayoutControlItem lcResult = new LayoutControlItem();
            lcResult.Name = MLB.Clip("<0014122508180c4346093e1b0f027f2325152d3130372a2d3f193e002a3505212d2d16291f1d352d281b0e2023283f242d0b0c2e37060b0206063b2b2538142919172017042d013b");
            lcResult.TextVisible = false;
            memoEdit2 = new MemoEdit();
            memoEdit2.Font = editFont;
            memoEdit2.Name = MLB.Clip("<0014122508180c4346093e1b0f02651b040c013818072b081159342f0402390a1012260200120c06");
            memoEdit2.MinimumSize = new Size(50, 70);
            lcResult.Control = memoEdit2;
            LayoutItem lci2 = lcGomupR.AddItem(lcResult);

            // Options group: the search text field (free-text mode only) and the txtbVariableName
            // field that both modes read as the join or replacement text.
            LayoutControlGroup lcGroupVariable = new LayoutControlGroup();
            lcGroupVariable.Name = "lcGroupVariable";
            lcGroupVariable.Padding = new DevExpress.XtraLayout.Utils.Padding(2);
            LayoutControlGroup cmbbLCGroupV = layoutControl.AddGroup(lcGroupVariable);
            lcGroupVariable.Text = "Options";

            if (!IsStructuredData)
            {
                LayoutControlItem lbl3 = new LayoutControlItem();
                lbl3.Name = MLB.Clip("<0014122508180c434650145c284f571c110b122d3a3e30376701010a27555955261e1c111f070c254d06034f615b565145335e5f2211093b88325b02170406032a0127110f625134162b180e19011a170922721a325e09070103271905103c");
                lbl3.TextVisible = true;
                lbl3.Text = MLB.Clip("<0014122508180c434650145c284f571c110b122d3a3e30376701010a27555959261e1c111f070c254d50494f371a020c0d793b060b260c024f340e2102081c5a101e123639270c1f3009081c5a270d094f111054");
                txtbVariableValue = new TextEdit();
                // The search field starts with the delimiter parameter; its handler is attached
                // afterwards, so this assignment does not trigger an update.
                txtbVariableValue.Text = delimiter;
                txtbVariableValue.EditValueChanged += new EventHandler(txtbVariableValue_EditValueChanged);
                txtbVariableValue.Properties.EditValueChangedDelay = C_ValueChangedDelay;
                txtbVariableValue.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
                lbl3.Control = txtbVariableValue;
                LayoutItem lciVariableValue = lcGroupVariable.AddItem(lbl3);
                winHeight = winHeight + txtbVariableValue.Height;
            }

            LayoutControlItem lbl4 = new LayoutControlItem();
            lbl4.Name = MLB.Clip("<0014122508180c4346093e1b0f026503083b000116282f032e595d593606220073070b5832361363381d1f3d7b361d2219211c055d0d3a430f1324082b272f294b073928060b0a27014d2f1b5613040d270d6816181f2c1c0e6c3f170007512a7f0537203d32141e2d58123d4325180919731f1f1f50070f6b3102090a2d040d223e070d2e02450635");
            lbl4.TextVisible = true;
            lbl4.Text = MLB.Clip("<0014122508180c4346093e1b0f026503083b000116282f032e595d593606220073070b5832361363381d1f714f745c44100d0d5b04322f2c35222d16012b5858322a26311a52322c0c192d50523c296d125f0600140632002e220e38233f5c151e03350c3218021b0a270031141f600b043c100b131860");
            txtbVariableName = new TextEdit();
            // txtbVariableName starts with the variableName parameter value and is used as the
            // item delimiter in UpdateResult.
            txtbVariableName.Text = variableName;
            txtbVariableName.EditValueChanged += new EventHandler(txtbVariableValue_EditValueChanged);
            txtbVariableName.Properties.EditValueChangedDelay = C_ValueChangedDelay;
            txtbVariableName.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            lbl4.Control = txtbVariableName;
            LayoutItem lciVariableName = lcGroupVariable.AddItem(lbl4);
            if (!IsStructuredData)
            {
                // Only free-text mode shows an initial result. In row mode memoEdit2 stays empty
                // until a selection or edit occurs.
                UpdateResult();
            }

            // Adds the name field plus 40 px of padding for the options group, then a
            // mode-specific extra of 120 or 160 px.
            winHeight = winHeight + txtbVariableName.Height + 4 * C_PaddingBottom;

            int heightOfStructData = IsStructuredData ? C_WidthOfTextArea2 : C_WithHeightOfVariableName;
            winHeight = winHeight + heightOfStructData;
            this.Height = winHeight;

            // Must precede AdjustWidth, because it computes the m_MaxWidth that AdjustWidth clamps
            // against.
            AdjustHeight();
            if (IsStructuredData)
            {
                AdjustWidth(maxWidth);
            }
            else
            {
                AdjustWidth(C_DefaultWidth, true);
            }
        }

        private void txtbVariableValue_EditValueChanged(object sender, EventArgs e)
        {
            UpdateResult();
        }

        /// <summary>
        /// Rebuilds memoEdit2 from the current editors; it is called from every value-change
        /// handler and after a combo selection.
        /// </summary>
        private void UpdateResult()
        {
            string itemDelimiter = txtbVariableName.Text;
            if (itemDelimiter == null)
            {
                itemDelimiter = string.Empty;
            }

            // Row mode joins the combo text and each editor's text with the delimiter. For
            // example, "A", "B", "C" and "," give "A,B,C"; an empty delimiter concatenates them.
            if (IsStructuredData)
            {
                var resultBuilder = new StringBuilder();

                resultBuilder.Append(ComboBoxEdit1.Text);
                foreach (TextEdit txt in cmbbEditors)
                {
                    resultBuilder.Append(itemDelimiter);
                    resultBuilder.Append(txt.Text);

                }
                string resultString = resultBuilder.ToString();
                memoEdit2.Text = resultString;

            }
            else
            {

                // Free-text mode: every occurrence of the search text is replaced by the delimiter
                // text. For example, "a;b" with search ";" and delimiter "," gives "a,b".
                string variableValue = txtbVariableValue.Text;
                if (variableValue == null)
                {
                    variableValue = string.Empty;
                }
                variableValue = variableValue.RemovePlaceHolders();
                string newText = memoEdit1.Text;
                string resultText = newText;
                // When either text fails the check, the input is copied unchanged.
                if (!CommandHelper.IsNullOrEmpty(itemDelimiter) && !CommandHelper.IsNullOrEmpty(variableValue))
                {
                    resultText = newText.Replace(variableValue, itemDelimiter);
                }

                memoEdit2.Text = resultText;
            }
        }
        /// <summary>
        /// Uses the screen under the mouse cursor. The height limit is the working-area height
        /// minus 4 percent minus the form's Top; the width limit is 75 percent of the working-area
        /// width.
        /// </summary>
        private void AdjustHeight()
        {
            Screen curScreen = Screen.FromPoint(Cursor.Position);
            float htExcHeight;

            htExcHeight = curScreen.WorkingArea.Height * m_MaxHeightRatio;

            m_MaxHeight = (int)(curScreen.WorkingArea.Height - htExcHeight - this.Top);
            m_MaxWidth = (int)(curScreen.WorkingArea.Width * m_MaxWidthRatio);
            if (this.Height > m_MaxHeight)
            {
                this.Height = m_MaxHeight;
            }
        }
        /// <summary>
        /// A width of 0 becomes 450, and a fixed width is used as given. Any other width is raised
        /// to m_GridWidth or capped at m_MaxWidth; the lower bound is checked first, so it wins on
        /// narrow screens.
        /// </summary>
        private void AdjustWidth(int width, bool isFixedWidth = false)
        {

            int minWidth = C_DefaultWidth;
            int actualWidth = width;
            if (width == 0)
            {
                actualWidth = minWidth;
            }
            else
            {

                if (isFixedWidth)
                {
                    actualWidth = width;
                }
                else
                {
                    if (width < m_GridWidth)
                    {
                        actualWidth = m_GridWidth;
                    }
                    else
                    {
                        if (width > m_MaxWidth)
                        {
                            actualWidth = m_MaxWidth;
                        }
                    }
                }
            }

            this.Width = actualWidth;
        }

        /// <summary>
        /// Depends on memoEdit2, which only LoadData creates, so this works only after LoadData has
        /// run.
        /// </summary>
        public MacroResult GetResult()
        {
            string result = memoEdit2.Text.RemovePlaceHolders();
            MacroResult r = new MacroResult();
            r.DataProcessed = result;
            return r;
        }

        private void FormManualInput_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void cmbbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means no item is selected, for example after the text is cleared, and
            // nothing is copied.
            int selIndicdx = ComboBoxEdit1.SelectedIndex;
            if (selIndicdx == -1)
            {
                return;
            }

            // Combo items skip the header row, so with a header, item 0 maps to csvRows[1].
            int selDataIndex = selIndicdx + (this.m_FirstRowHasFieldNames ? 1 : 0);

            CsvRow csvRow = this.m_CsvRows[selDataIndex];
            m_Updating = true;
            // Editor i-1 receives column i, up to the smaller of the two counts. A 3-column row
            // with 4 editors fills editors 0 and 1 and leaves editors 2 and 3 unchanged.
            for (int i = 1; i <= csvRow.Columns.Count - 1 && i <= this.cmbbEditors.Count; i++)
            {
                this.cmbbEditors[i - 1].Text = csvRow.Columns[i];
            }
            // The flag is cleared before the single UpdateResult call, so the result is rebuilt
            // once after all editors are filled.
            m_Updating = false;
            UpdateResult();
        }

        private void txtbEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_Updating)
            {
                UpdateResult();
            }

        }

        private void Panel1_Enter(object sender, EventArgs e)
        {
        }

        private void FormSCMacroManualInput2_Load(object sender, EventArgs e)
        {
            // Brings the dialog to the front when it loads.
            this.Activate();
        }

        private void FormStructuredDataExecution_Shown(object sender, EventArgs e)
        {
            // The warning appears after the form is visible, so it is shown over the dialog rather
            // than before it.
            if (m_Message != string.Empty)
            {
                DialogResult r = XtraMessageBox.Show(m_Message, MLB.Clip("<08060d212d2c0b3c1b00"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Parses the file with TextFieldParser using the one given delimiter; quoted fields follow
        /// that parser's rules. Null field arrays are skipped, and exceptions propagate to the
        /// catch in LoadData.
        /// </summary>
        private List<CsvRow> GetCSVData(string filename, string delimiter)
        {

            List<CsvRow> csvFileRows = new List<CsvRow>();
            using (TextFieldParser csvData = new TextFieldParser(filename))
            {
                csvData.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                csvData.SetDelimiters(new string[] { delimiter });
                while (!csvData.EndOfData)
                {
                    string[] fieldData = csvData.ReadFields();
                    if (fieldData != null)
                    {
                        CsvRow r = new CsvRow();
                        r.Columns.AddRange(fieldData);
                        csvFileRows.Add(r);
                    }
                }
            }
            return csvFileRows;
        }
    }
}
