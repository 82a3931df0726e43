using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit.API.Native;
using System.Linq.Expressions;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.Utils.Menu;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    public partial class CommandDisplayDetailsControl : XtraUserControl, ICommandDisplayDetails
    {
        #region 自動生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandDisplayDetailsControl));
            DevExpress.XtraRichEdit.Model.BorderInfo borderInfo1 = new DevExpress.XtraRichEdit.Model.BorderInfo();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.clipboardBar = new DevExpress.XtraRichEdit.UI.ClipboardBar();
            this.cutItem = new DevExpress.XtraRichEdit.UI.CutItem();
            this.copyItem = new DevExpress.XtraRichEdit.UI.CopyItem();
            this.pasteItem = new DevExpress.XtraRichEdit.UI.PasteItem();
            this.undoItem = new DevExpress.XtraRichEdit.UI.UndoItem();
            this.redoItem = new DevExpress.XtraRichEdit.UI.RedoItem();
            this.fontBar = new DevExpress.XtraRichEdit.UI.FontBar();
            this.changeFontColorItem = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
            this.changeFontBackColorItem = new DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem();
            this.clearFormattingItem = new DevExpress.XtraRichEdit.UI.ClearFormattingItem();
            this.toggleFontBoldItem = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
            this.toggleFontItalicItem = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
            this.toggleFontUnderlineItem = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
            this.toggleFontStrikeoutItem = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
            this.toggleFontSuperscriptItem = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
            this.toggleFontSubscriptItem = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
            this.changeTextCaseItem = new DevExpress.XtraRichEdit.UI.ChangeTextCaseItem();
            this.makeTextUpperCaseItem = new DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem();
            this.makeTextLowerCaseItem = new DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem();
            this.toggleTextCaseItem = new DevExpress.XtraRichEdit.UI.ToggleTextCaseItem();
            this.paragraphBar = new DevExpress.XtraRichEdit.UI.ParagraphBar();
            this.toggleParagraphAlignmentLeftItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem();
            this.toggleParagraphAlignmentCenterItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem();
            this.toggleParagraphAlignmentRightItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem();
            this.toggleParagraphAlignmentJustifyItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem();
            this.changeParagraphLineSpacingItem = new DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem();
            this.setSingleParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem();
            this.setSesquialteralParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem();
            this.setDoubleParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem();
            this.showLineSpacingFormItem = new DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem();
            this.addSpacingBeforeParagraphItem = new DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem();
            this.removeSpacingBeforeParagraphItem = new DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem();
            this.addSpacingAfterParagraphItem = new DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem();
            this.removeSpacingAfterParagraphItem = new DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem();
            this.toggleBulletedListItem = new DevExpress.XtraRichEdit.UI.ToggleBulletedListItem();
            this.toggleNumberingListItem = new DevExpress.XtraRichEdit.UI.ToggleNumberingListItem();
            this.toggleMultiLevelListItem = new DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem();
            this.decreaseIndentItem = new DevExpress.XtraRichEdit.UI.DecreaseIndentItem();
            this.increaseIndentItem = new DevExpress.XtraRichEdit.UI.IncreaseIndentItem();
            this.mainToolbar = new DevExpress.XtraBars.Bar();
            this.findCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.saveButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.dropDownButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.dropDownPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.illustrationsBar = new DevExpress.XtraRichEdit.UI.IllustrationsBar();
            this.insertPictureItem = new DevExpress.XtraRichEdit.UI.InsertPictureItem();
            this.insertSymbolItem = new DevExpress.XtraRichEdit.UI.InsertSymbolItem();
            this.insertHyperlinkItem = new DevExpress.XtraRichEdit.UI.InsertHyperlinkItem();
            this.insertTableItem = new DevExpress.XtraRichEdit.UI.InsertTableItem();
            this.zoomOutItem = new DevExpress.XtraRichEdit.UI.ZoomOutItem();
            this.zoomInItem = new DevExpress.XtraRichEdit.UI.ZoomInItem();
            this.toggleShowWhitespaceItem = new DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem();
            this.fontNameBar = new DevExpress.XtraBars.Bar();
            this.changeFontNameItem = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.changeFontSizeItem = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
            this.repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            this.fontSizeIncreaseItem = new DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem();
            this.fontSizeDecreaseItem = new DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem();
            this.showFontFormItem = new DevExpress.XtraRichEdit.UI.ShowFontFormItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barCheckItem5 = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.zoomEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.tableStylesBar = new DevExpress.XtraRichEdit.UI.TableStylesBar();
            this.selectTableElementsItem = new DevExpress.XtraRichEdit.UI.SelectTableElementsItem();
            this.selectTableCellItem = new DevExpress.XtraRichEdit.UI.SelectTableCellItem();
            this.selectTableColumnItem = new DevExpress.XtraRichEdit.UI.SelectTableColumnItem();
            this.selectTableRowItem = new DevExpress.XtraRichEdit.UI.SelectTableRowItem();
            this.selectTableItem = new DevExpress.XtraRichEdit.UI.SelectTableItem();
            this.toggleShowTableGridLinesItem = new DevExpress.XtraRichEdit.UI.ToggleShowTableGridLinesItem();
            this.showTablePropertiesFormItem = new DevExpress.XtraRichEdit.UI.ShowTablePropertiesFormItem();
            this.changeTableCellsShadingItem = new DevExpress.XtraRichEdit.UI.ChangeTableCellsShadingItem();
            this.changeTableBordersItem = new DevExpress.XtraRichEdit.UI.ChangeTableBordersItem();
            this.toggleTableCellsBottomBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomBorderItem();
            this.toggleTableCellsTopBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopBorderItem();
            this.toggleTableCellsLeftBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsLeftBorderItem();
            this.toggleTableCellsRightBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsRightBorderItem();
            this.resetTableCellsAllBordersItem = new DevExpress.XtraRichEdit.UI.ResetTableCellsAllBordersItem();
            this.toggleTableCellsAllBordersItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsAllBordersItem();
            this.toggleTableCellsOutsideBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsOutsideBorderItem();
            this.toggleTableCellsInsideBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideBorderItem();
            this.toggleTableCellsInsideHorizontalBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideHorizontalBorderItem();
            this.toggleTableCellsInsideVerticalBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideVerticalBorderItem();
            this.changeTableBorderLineStyleItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderLineStyleItem();
            this.repositoryItemBorderLineStyle1 = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineStyle();
            this.changeTableBorderLineWeightItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderLineWeightItem();
            this.repositoryItemBorderLineWeight1 = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineWeight();
            this.changeTableBorderColorItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderColorItem();
            this.tableAlignmentBar = new DevExpress.XtraRichEdit.UI.TableAlignmentBar();
            this.deleteTableElementsItem = new DevExpress.XtraRichEdit.UI.DeleteTableElementsItem();
            this.showDeleteTableCellsFormItem = new DevExpress.XtraRichEdit.UI.ShowDeleteTableCellsFormItem();
            this.deleteTableColumnsItem = new DevExpress.XtraRichEdit.UI.DeleteTableColumnsItem();
            this.deleteTableRowsItem = new DevExpress.XtraRichEdit.UI.DeleteTableRowsItem();
            this.deleteTableItem = new DevExpress.XtraRichEdit.UI.DeleteTableItem();
            this.insertTableRowAboveItem = new DevExpress.XtraRichEdit.UI.InsertTableRowAboveItem();
            this.insertTableRowBelowItem = new DevExpress.XtraRichEdit.UI.InsertTableRowBelowItem();
            this.insertTableColumnToLeftItem = new DevExpress.XtraRichEdit.UI.InsertTableColumnToLeftItem();
            this.insertTableColumnToRightItem = new DevExpress.XtraRichEdit.UI.InsertTableColumnToRightItem();
            this.showInsertTableCellsFormItem = new DevExpress.XtraRichEdit.UI.ShowInsertTableCellsFormItem();
            this.mergeTableCellsItem = new DevExpress.XtraRichEdit.UI.MergeTableCellsItem();
            this.showSplitTableCellsForm = new DevExpress.XtraRichEdit.UI.ShowSplitTableCellsForm();
            this.splitTableItem = new DevExpress.XtraRichEdit.UI.SplitTableItem();
            this.toggleTableAutoFitItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitItem();
            this.toggleTableAutoFitContentsItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitContentsItem();
            this.toggleTableAutoFitWindowItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitWindowItem();
            this.toggleTableFixedColumnWidthItem = new DevExpress.XtraRichEdit.UI.ToggleTableFixedColumnWidthItem();
            this.toggleTableCellsTopLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopLeftAlignmentItem();
            this.toggleTableCellsMiddleLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleLeftAlignmentItem();
            this.toggleTableCellsBottomLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomLeftAlignmentItem();
            this.toggleTableCellsTopCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopCenterAlignmentItem();
            this.toggleTableCellsMiddleCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleCenterAlignmentItem();
            this.toggleTableCellsBottomCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomCenterAlignmentItem();
            this.toggleTableCellsTopRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopRightAlignmentItem();
            this.toggleTableCellsMiddleRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleRightAlignmentItem();
            this.toggleTableCellsBottomRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomRightAlignmentItem();
            this.showTableOptionsFormItem = new DevExpress.XtraRichEdit.UI.ShowTableOptionsFormItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.fileNewItem = new DevExpress.XtraRichEdit.UI.FileNewItem();
            this.fileOpenItem = new DevExpress.XtraRichEdit.UI.FileOpenItem();
            this.fileSaveItem = new DevExpress.XtraRichEdit.UI.FileSaveItem();
            this.fileSaveAsItem = new DevExpress.XtraRichEdit.UI.FileSaveAsItem();
            this.quickPrintItem = new DevExpress.XtraRichEdit.UI.QuickPrintItem();
            this.printItem = new DevExpress.XtraRichEdit.UI.PrintItem();
            this.printPreviewItem = new DevExpress.XtraRichEdit.UI.PrintPreviewItem();
            this.showParagraphFormItem = new DevExpress.XtraRichEdit.UI.ShowParagraphFormItem();
            this.changeStyleItem = new DevExpress.XtraRichEdit.UI.ChangeStyleItem();
            this.repositoryItemRichEditStyleEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit();
            this.findItem = new DevExpress.XtraRichEdit.UI.FindItem();
            this.replaceItem = new DevExpress.XtraRichEdit.UI.ReplaceItem();
            this.insertPageBreakItem = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
            this.insertBookmarkItem = new DevExpress.XtraRichEdit.UI.InsertBookmarkItem();
            this.editPageHeaderItem = new DevExpress.XtraRichEdit.UI.EditPageHeaderItem();
            this.editPageFooterItem = new DevExpress.XtraRichEdit.UI.EditPageFooterItem();
            this.insertPageNumberItem = new DevExpress.XtraRichEdit.UI.InsertPageNumberItem();
            this.insertPageCountItem = new DevExpress.XtraRichEdit.UI.InsertPageCountItem();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.switchToSimpleViewItem = new DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem();
            this.switchToDraftViewItem = new DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem();
            this.switchToPrintLayoutViewItem = new DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem();
            this.toggleShowHorizontalRulerItem = new DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem();
            this.toggleShowVerticalRulerItem = new DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem();
            this.pasteSpecialItem = new DevExpress.XtraRichEdit.UI.PasteSpecialItem();
            this.toggleFontDoubleUnderlineItem = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem();
            this.toggleFontDoubleStrikeoutItem = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.insertTextBoxItem = new DevExpress.XtraRichEdit.UI.InsertTextBoxItem();
            this.changeSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPageMarginsItem();
            this.setNormalSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetNormalSectionPageMarginsItem();
            this.setNarrowSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetNarrowSectionPageMarginsItem();
            this.setModerateSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetModerateSectionPageMarginsItem();
            this.setWideSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetWideSectionPageMarginsItem();
            this.showPageMarginsSetupFormItem = new DevExpress.XtraRichEdit.UI.ShowPageMarginsSetupFormItem();
            this.changeSectionPageOrientationItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPageOrientationItem();
            this.setPortraitPageOrientationItem = new DevExpress.XtraRichEdit.UI.SetPortraitPageOrientationItem();
            this.setLandscapePageOrientationItem = new DevExpress.XtraRichEdit.UI.SetLandscapePageOrientationItem();
            this.changeSectionPaperKindItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPaperKindItem();
            this.changeSectionColumnsItem = new DevExpress.XtraRichEdit.UI.ChangeSectionColumnsItem();
            this.setSectionOneColumnItem = new DevExpress.XtraRichEdit.UI.SetSectionOneColumnItem();
            this.setSectionTwoColumnsItem = new DevExpress.XtraRichEdit.UI.SetSectionTwoColumnsItem();
            this.setSectionThreeColumnsItem = new DevExpress.XtraRichEdit.UI.SetSectionThreeColumnsItem();
            this.showColumnsSetupFormItem = new DevExpress.XtraRichEdit.UI.ShowColumnsSetupFormItem();
            this.insertBreakItem = new DevExpress.XtraRichEdit.UI.InsertBreakItem();
            this.insertColumnBreakItem = new DevExpress.XtraRichEdit.UI.InsertColumnBreakItem();
            this.insertSectionBreakNextPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakNextPageItem();
            this.insertSectionBreakEvenPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakEvenPageItem();
            this.insertSectionBreakOddPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakOddPageItem();
            this.changeSectionLineNumberingItem = new DevExpress.XtraRichEdit.UI.ChangeSectionLineNumberingItem();
            this.setSectionLineNumberingNoneItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingNoneItem();
            this.setSectionLineNumberingContinuousItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingContinuousItem();
            this.setSectionLineNumberingRestartNewPageItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewPageItem();
            this.setSectionLineNumberingRestartNewSectionItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewSectionItem();
            this.toggleParagraphSuppressLineNumbersItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphSuppressLineNumbersItem();
            this.showLineNumberingFormItem = new DevExpress.XtraRichEdit.UI.ShowLineNumberingFormItem();
            this.changePageColorItem = new DevExpress.XtraRichEdit.UI.ChangePageColorItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemFontEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.repositoryItemRichEditFontSizeEdit2 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            this.repositoryItemRichEditStyleEdit2 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.contextPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.abbreviationControl = new AbbreviationControl();
            this.richEditBarController = new DevExpress.XtraRichEdit.UI.RichEditBarController();
            this.insertPageBreakItem2 = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBorderLineStyle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBorderLineWeight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarController)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.clipboardBar,
            this.fontBar,
            this.paragraphBar,
            this.mainToolbar,
            this.illustrationsBar,
            this.fontNameBar,
            this.statusBar,
            this.tableStylesBar,
            this.tableAlignmentBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.saveButtonItem,
            this.barButtonItem33,
            this.barSubItem4,
            this.barSubItem6,
            this.barButtonItem19,
            this.barButtonItem13,
            this.barButtonItem9,
            this.barSubItem2,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem16,
            this.barButtonItem15,
            this.barSubItem3,
            this.barButtonItem17,
            this.barButtonItem20,
            this.barButtonItem10,
            this.barButtonItem18,
            this.barButtonItem11,
            this.barButtonItem22,
            this.barSubItem7,
            this.barButtonItem34,
            this.barButtonItem6,
            this.barButtonItem31,
            this.barButtonItem8,
            this.barButtonItem14,
            this.barSubItem5,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonItem28,
            this.barButtonItem21,
            this.barButtonItem35,
            this.fileNewItem,
            this.fileOpenItem,
            this.fileSaveItem,
            this.fileSaveAsItem,
            this.quickPrintItem,
            this.printItem,
            this.printPreviewItem,
            this.undoItem,
            this.redoItem,
            this.cutItem,
            this.copyItem,
            this.pasteItem,
            this.changeFontNameItem,
            this.changeFontSizeItem,
            this.changeFontColorItem,
            this.changeFontBackColorItem,
            this.toggleFontBoldItem,
            this.toggleFontItalicItem,
            this.toggleFontUnderlineItem,
            this.toggleFontStrikeoutItem,
            this.toggleFontSuperscriptItem,
            this.toggleFontSubscriptItem,
            this.changeTextCaseItem,
            this.makeTextUpperCaseItem,
            this.makeTextLowerCaseItem,
            this.toggleTextCaseItem,
            this.fontSizeIncreaseItem,
            this.fontSizeDecreaseItem,
            this.clearFormattingItem,
            this.showFontFormItem,
            this.toggleParagraphAlignmentLeftItem,
            this.toggleParagraphAlignmentCenterItem,
            this.toggleParagraphAlignmentRightItem,
            this.toggleParagraphAlignmentJustifyItem,
            this.changeParagraphLineSpacingItem,
            this.setSingleParagraphSpacingItem,
            this.setSesquialteralParagraphSpacingItem,
            this.setDoubleParagraphSpacingItem,
            this.showLineSpacingFormItem,
            this.addSpacingBeforeParagraphItem,
            this.removeSpacingBeforeParagraphItem,
            this.addSpacingAfterParagraphItem,
            this.removeSpacingAfterParagraphItem,
            this.toggleBulletedListItem,
            this.toggleNumberingListItem,
            this.toggleMultiLevelListItem,
            this.decreaseIndentItem,
            this.increaseIndentItem,
            this.toggleShowWhitespaceItem,
            this.showParagraphFormItem,
            this.changeStyleItem,
            this.findItem,
            this.replaceItem,
            this.barCheckItem2,
            this.insertPageBreakItem,
            this.insertPictureItem,
            this.insertBookmarkItem,
            this.insertHyperlinkItem,
            this.editPageHeaderItem,
            this.editPageFooterItem,
            this.insertPageNumberItem,
            this.insertPageCountItem,
            this.insertSymbolItem,
            this.barButtonItem5,
            this.barButtonItem3,
            this.barButtonItem32,
            this.dropDownButtonItem,
            this.barSubItem1,
            this.barListItem1,
            this.barStaticItem1,
            this.switchToSimpleViewItem,
            this.switchToDraftViewItem,
            this.switchToPrintLayoutViewItem,
            this.toggleShowHorizontalRulerItem,
            this.toggleShowVerticalRulerItem,
            this.zoomOutItem,
            this.zoomInItem,
            this.pasteSpecialItem,
            this.toggleFontDoubleUnderlineItem,
            this.toggleFontDoubleStrikeoutItem,
            this.barButtonItem36,
            this.barButtonItem37,
            this.barStaticItem2,
            this.barButtonItem1,
            this.barButtonItem2,
            this.changeTableCellsShadingItem,
            this.changeTableBordersItem,
            this.toggleTableCellsBottomBorderItem,
            this.toggleTableCellsTopBorderItem,
            this.toggleTableCellsLeftBorderItem,
            this.toggleTableCellsRightBorderItem,
            this.resetTableCellsAllBordersItem,
            this.toggleTableCellsAllBordersItem,
            this.toggleTableCellsOutsideBorderItem,
            this.toggleTableCellsInsideBorderItem,
            this.toggleTableCellsInsideHorizontalBorderItem,
            this.toggleTableCellsInsideVerticalBorderItem,
            this.toggleShowTableGridLinesItem,
            this.changeTableBorderLineStyleItem,
            this.changeTableBorderLineWeightItem,
            this.changeTableBorderColorItem,
            this.selectTableElementsItem,
            this.selectTableCellItem,
            this.selectTableColumnItem,
            this.selectTableRowItem,
            this.selectTableItem,
            this.showTablePropertiesFormItem,
            this.deleteTableElementsItem,
            this.showDeleteTableCellsFormItem,
            this.deleteTableColumnsItem,
            this.deleteTableRowsItem,
            this.deleteTableItem,
            this.insertTableRowAboveItem,
            this.insertTableRowBelowItem,
            this.insertTableColumnToLeftItem,
            this.insertTableColumnToRightItem,
            this.showInsertTableCellsFormItem,
            this.mergeTableCellsItem,
            this.showSplitTableCellsForm,
            this.splitTableItem,
            this.toggleTableAutoFitItem,
            this.toggleTableAutoFitContentsItem,
            this.toggleTableAutoFitWindowItem,
            this.toggleTableFixedColumnWidthItem,
            this.toggleTableCellsTopLeftAlignmentItem,
            this.toggleTableCellsMiddleLeftAlignmentItem,
            this.toggleTableCellsBottomLeftAlignmentItem,
            this.toggleTableCellsTopCenterAlignmentItem,
            this.toggleTableCellsMiddleCenterAlignmentItem,
            this.toggleTableCellsBottomCenterAlignmentItem,
            this.toggleTableCellsTopRightAlignmentItem,
            this.toggleTableCellsMiddleRightAlignmentItem,
            this.toggleTableCellsBottomRightAlignmentItem,
            this.showTableOptionsFormItem,
            this.insertTableItem,
            this.insertTextBoxItem,
            this.changeSectionPageMarginsItem,
            this.setNormalSectionPageMarginsItem,
            this.setNarrowSectionPageMarginsItem,
            this.setModerateSectionPageMarginsItem,
            this.setWideSectionPageMarginsItem,
            this.showPageMarginsSetupFormItem,
            this.changeSectionPageOrientationItem,
            this.setPortraitPageOrientationItem,
            this.setLandscapePageOrientationItem,
            this.changeSectionPaperKindItem,
            this.changeSectionColumnsItem,
            this.setSectionOneColumnItem,
            this.setSectionTwoColumnsItem,
            this.setSectionThreeColumnsItem,
            this.showColumnsSetupFormItem,
            this.insertBreakItem,
            this.insertColumnBreakItem,
            this.insertSectionBreakNextPageItem,
            this.insertSectionBreakEvenPageItem,
            this.insertSectionBreakOddPageItem,
            this.changeSectionLineNumberingItem,
            this.setSectionLineNumberingNoneItem,
            this.setSectionLineNumberingContinuousItem,
            this.setSectionLineNumberingRestartNewPageItem,
            this.setSectionLineNumberingRestartNewSectionItem,
            this.toggleParagraphSuppressLineNumbersItem,
            this.showLineNumberingFormItem,
            this.changePageColorItem,
            this.zoomEditItem,
            this.barStaticItem3,
            this.barButtonItem12,
            this.barCheckItem1,
            this.barButtonItem38,
            this.barCheckItem3,
            this.findCheckItem,
            this.barCheckItem4,
            this.barButtonItem4,
            this.barCheckItem5,
            this.barButtonItem7,
            this.barButtonItem23});
            this.barManager.MaxItemId = 290;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFontEdit2,
            this.repositoryItemRichEditFontSizeEdit2,
            this.repositoryItemRichEditStyleEdit2,
            this.repositoryItemFontEdit1,
            this.repositoryItemRichEditFontSizeEdit1,
            this.repositoryItemRichEditStyleEdit1,
            this.repositoryItemBorderLineStyle1,
            this.repositoryItemBorderLineWeight1,
            this.repositoryItemZoomTrackBar1});
            this.barManager.StatusBar = this.statusBar;
            this.barManager.ToolTipController = this.toolTipController;
            this.barManager.UseAltKeyForMenu = false;
            this.barManager.UseF10KeyForMenu = false;
            this.barManager.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager_HighlightedLinkChanged);
            // 
            // clipboardBar
            // 
            this.clipboardBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.clipboardBar.Control = this.richEditControl;
            this.clipboardBar.DockCol = 0;
            this.clipboardBar.DockRow = 1;
            this.clipboardBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.clipboardBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.undoItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.redoItem)});
            this.clipboardBar.OptionsBar.DisableClose = true;
            this.clipboardBar.OptionsBar.DisableCustomization = true;
            this.clipboardBar.OptionsBar.DrawDragBorder = false;
            // 
            // cutItem
            // 
            this.cutItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102618))));
            this.cutItem.Id = 112;
            this.cutItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102647))));
            this.cutItem.Name = global::StringTable.Get(102686);
            // 
            // copyItem
            // 
            this.copyItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102703))));
            this.copyItem.Id = 113;
            this.copyItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102734))));
            this.copyItem.Name = global::StringTable.Get(102775);
            // 
            // pasteItem
            // 
            this.pasteItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102794))));
            this.pasteItem.Id = 114;
            this.pasteItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102827))));
            this.pasteItem.Name = global::StringTable.Get(102870);
            // 
            // undoItem
            // 
            this.undoItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102891))));
            this.undoItem.Id = 110;
            this.undoItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102922))));
            this.undoItem.Name = global::StringTable.Get(102963);
            // 
            // redoItem
            // 
            this.redoItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(102982))));
            this.redoItem.Id = 111;
            this.redoItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103013))));
            this.redoItem.Name = global::StringTable.Get(103054);
            // 
            // fontBar
            // 
            this.fontBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.fontBar.Control = this.richEditControl;
            this.fontBar.DockCol = 0;
            this.fontBar.DockRow = 4;
            this.fontBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.fontBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontColorItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontBackColorItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearFormattingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontBoldItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontItalicItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontUnderlineItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontStrikeoutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontSuperscriptItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontSubscriptItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTextCaseItem)});
            this.fontBar.OptionsBar.DisableClose = true;
            this.fontBar.OptionsBar.DisableCustomization = true;
            this.fontBar.OptionsBar.DrawDragBorder = false;
            this.fontBar.OptionsBar.UseWholeRow = true;
            // 
            // changeFontColorItem
            // 
            this.changeFontColorItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103073))));
            this.changeFontColorItem.Id = 117;
            this.changeFontColorItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103126))));
            this.changeFontColorItem.Name = global::StringTable.Get(103189);
            // 
            // changeFontBackColorItem
            // 
            this.changeFontBackColorItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103230))));
            this.changeFontBackColorItem.Id = 118;
            this.changeFontBackColorItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103291))));
            this.changeFontBackColorItem.Name = global::StringTable.Get(103362);
            // 
            // clearFormattingItem
            // 
            this.clearFormattingItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103411))));
            this.clearFormattingItem.Id = 133;
            this.clearFormattingItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103464))));
            this.clearFormattingItem.Name = global::StringTable.Get(103527);
            // 
            // toggleFontBoldItem
            // 
            this.toggleFontBoldItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103568))));
            this.toggleFontBoldItem.Id = 119;
            this.toggleFontBoldItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103619))));
            this.toggleFontBoldItem.Name = global::StringTable.Get(103680);
            // 
            // toggleFontItalicItem
            // 
            this.toggleFontItalicItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103719))));
            this.toggleFontItalicItem.Id = 120;
            this.toggleFontItalicItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103774))));
            this.toggleFontItalicItem.Name = global::StringTable.Get(103839);
            // 
            // toggleFontUnderlineItem
            // 
            this.toggleFontUnderlineItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103882))));
            this.toggleFontUnderlineItem.Id = 121;
            this.toggleFontUnderlineItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(103943))));
            this.toggleFontUnderlineItem.Name = global::StringTable.Get(104014);
            // 
            // toggleFontStrikeoutItem
            // 
            this.toggleFontStrikeoutItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104063))));
            this.toggleFontStrikeoutItem.Id = 123;
            this.toggleFontStrikeoutItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104124))));
            this.toggleFontStrikeoutItem.Name = global::StringTable.Get(104195);
            // 
            // toggleFontSuperscriptItem
            // 
            this.toggleFontSuperscriptItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104244))));
            this.toggleFontSuperscriptItem.Id = 125;
            this.toggleFontSuperscriptItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104309))));
            this.toggleFontSuperscriptItem.Name = global::StringTable.Get(104384);
            // 
            // toggleFontSubscriptItem
            // 
            this.toggleFontSubscriptItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104437))));
            this.toggleFontSubscriptItem.Id = 126;
            this.toggleFontSubscriptItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104498))));
            this.toggleFontSubscriptItem.Name = global::StringTable.Get(104569);
            // 
            // changeTextCaseItem
            // 
            this.changeTextCaseItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104618))));
            this.changeTextCaseItem.Id = 127;
            this.changeTextCaseItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104669))));
            this.changeTextCaseItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.makeTextUpperCaseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.makeTextLowerCaseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTextCaseItem)});
            this.changeTextCaseItem.Name = global::StringTable.Get(104730);
            // 
            // makeTextUpperCaseItem
            // 
            this.makeTextUpperCaseItem.Id = 128;
            this.makeTextUpperCaseItem.Name = global::StringTable.Get(104769);
            // 
            // makeTextLowerCaseItem
            // 
            this.makeTextLowerCaseItem.Id = 129;
            this.makeTextLowerCaseItem.Name = global::StringTable.Get(104814);
            // 
            // toggleTextCaseItem
            // 
            this.toggleTextCaseItem.Id = 130;
            this.toggleTextCaseItem.Name = global::StringTable.Get(104859);
            // 
            // paragraphBar
            // 
            this.paragraphBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.paragraphBar.Control = this.richEditControl;
            this.paragraphBar.DockCol = 0;
            this.paragraphBar.DockRow = 2;
            this.paragraphBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.paragraphBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentLeftItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentCenterItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentRightItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentJustifyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeParagraphLineSpacingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleBulletedListItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleNumberingListItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleMultiLevelListItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.decreaseIndentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.increaseIndentItem)});
            this.paragraphBar.OptionsBar.DisableClose = true;
            this.paragraphBar.OptionsBar.DisableCustomization = true;
            this.paragraphBar.OptionsBar.DrawDragBorder = false;
            this.paragraphBar.OptionsBar.UseWholeRow = true;
            // 
            // toggleParagraphAlignmentLeftItem
            // 
            this.toggleParagraphAlignmentLeftItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104898))));
            this.toggleParagraphAlignmentLeftItem.Id = 135;
            this.toggleParagraphAlignmentLeftItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(104977))));
            this.toggleParagraphAlignmentLeftItem.Name = global::StringTable.Get(105066);
            // 
            // toggleParagraphAlignmentCenterItem
            // 
            this.toggleParagraphAlignmentCenterItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105133))));
            this.toggleParagraphAlignmentCenterItem.Id = 136;
            this.toggleParagraphAlignmentCenterItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105216))));
            this.toggleParagraphAlignmentCenterItem.Name = global::StringTable.Get(105309);
            // 
            // toggleParagraphAlignmentRightItem
            // 
            this.toggleParagraphAlignmentRightItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105380))));
            this.toggleParagraphAlignmentRightItem.Id = 137;
            this.toggleParagraphAlignmentRightItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105461))));
            this.toggleParagraphAlignmentRightItem.Name = global::StringTable.Get(105552);
            // 
            // toggleParagraphAlignmentJustifyItem
            // 
            this.toggleParagraphAlignmentJustifyItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105621))));
            this.toggleParagraphAlignmentJustifyItem.Id = 138;
            this.toggleParagraphAlignmentJustifyItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105706))));
            this.toggleParagraphAlignmentJustifyItem.Name = global::StringTable.Get(105801);
            // 
            // changeParagraphLineSpacingItem
            // 
            this.changeParagraphLineSpacingItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105874))));
            this.changeParagraphLineSpacingItem.Id = 139;
            this.changeParagraphLineSpacingItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(105949))));
            this.changeParagraphLineSpacingItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.setSingleParagraphSpacingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSesquialteralParagraphSpacingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setDoubleParagraphSpacingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showLineSpacingFormItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addSpacingBeforeParagraphItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeSpacingBeforeParagraphItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addSpacingAfterParagraphItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeSpacingAfterParagraphItem)});
            this.changeParagraphLineSpacingItem.Name = global::StringTable.Get(106034);
            // 
            // setSingleParagraphSpacingItem
            // 
            this.setSingleParagraphSpacingItem.Id = 140;
            this.setSingleParagraphSpacingItem.Name = global::StringTable.Get(106097);
            // 
            // setSesquialteralParagraphSpacingItem
            // 
            this.setSesquialteralParagraphSpacingItem.Id = 141;
            this.setSesquialteralParagraphSpacingItem.Name = global::StringTable.Get(106158);
            // 
            // setDoubleParagraphSpacingItem
            // 
            this.setDoubleParagraphSpacingItem.Id = 142;
            this.setDoubleParagraphSpacingItem.Name = global::StringTable.Get(106233);
            // 
            // showLineSpacingFormItem
            // 
            this.showLineSpacingFormItem.Id = 143;
            this.showLineSpacingFormItem.Name = global::StringTable.Get(106294);
            // 
            // addSpacingBeforeParagraphItem
            // 
            this.addSpacingBeforeParagraphItem.Id = 144;
            this.addSpacingBeforeParagraphItem.Name = global::StringTable.Get(106343);
            // 
            // removeSpacingBeforeParagraphItem
            // 
            this.removeSpacingBeforeParagraphItem.Id = 145;
            this.removeSpacingBeforeParagraphItem.Name = global::StringTable.Get(106404);
            // 
            // addSpacingAfterParagraphItem
            // 
            this.addSpacingAfterParagraphItem.Id = 146;
            this.addSpacingAfterParagraphItem.Name = global::StringTable.Get(106471);
            // 
            // removeSpacingAfterParagraphItem
            // 
            this.removeSpacingAfterParagraphItem.Id = 147;
            this.removeSpacingAfterParagraphItem.Name = global::StringTable.Get(106530);
            // 
            // toggleBulletedListItem
            // 
            this.toggleBulletedListItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(106595))));
            this.toggleBulletedListItem.Id = 148;
            this.toggleBulletedListItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(106654))));
            this.toggleBulletedListItem.Name = global::StringTable.Get(106723);
            // 
            // toggleNumberingListItem
            // 
            this.toggleNumberingListItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(106770))));
            this.toggleNumberingListItem.Id = 149;
            this.toggleNumberingListItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(106831))));
            this.toggleNumberingListItem.Name = global::StringTable.Get(106902);
            // 
            // toggleMultiLevelListItem
            // 
            this.toggleMultiLevelListItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(106951))));
            this.toggleMultiLevelListItem.Id = 150;
            this.toggleMultiLevelListItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(107014))));
            this.toggleMultiLevelListItem.Name = global::StringTable.Get(107087);
            // 
            // decreaseIndentItem
            // 
            this.decreaseIndentItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(107138))));
            this.decreaseIndentItem.Id = 151;
            this.decreaseIndentItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(107189))));
            this.decreaseIndentItem.Name = global::StringTable.Get(107250);
            // 
            // increaseIndentItem
            // 
            this.increaseIndentItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(107289))));
            this.increaseIndentItem.Id = 152;
            this.increaseIndentItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(107340))));
            this.increaseIndentItem.Name = global::StringTable.Get(107401);
            // 
            // mainToolbar
            // 
            this.mainToolbar.BarName = global::StringTable.Get(107440);
            this.mainToolbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainToolbar.DockCol = 0;
            this.mainToolbar.DockRow = 0;
            this.mainToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.findCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barButtonItem2, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropDownButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem32, true)});
            this.mainToolbar.OptionsBar.DisableClose = true;
            this.mainToolbar.OptionsBar.DisableCustomization = true;
            this.mainToolbar.OptionsBar.DrawDragBorder = false;
            this.mainToolbar.Text = global::StringTable.Get(107440);
            // 
            // findCheckItem
            // 
            this.findCheckItem.Caption = global::StringTable.Get(107449);
            this.findCheckItem.Hint = global::StringTable.Get(107484);
            this.findCheckItem.Id = 284;
            this.findCheckItem.ImageIndex = 21;
            this.findCheckItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.findCheckItem.Name = global::StringTable.Get(107579);
            this.findCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.findCheckItem_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = global::StringTable.Get(107606);
            this.barButtonItem1.Hint = global::StringTable.Get(107655);
            this.barButtonItem1.Id = 195;
            this.barButtonItem1.ImageIndex = 18;
            this.barButtonItem1.Name = global::StringTable.Get(107710);
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = global::StringTable.Get(59345);
            this.barButtonItem2.Hint = global::StringTable.Get(107725);
            this.barButtonItem2.Id = 196;
            this.barButtonItem2.ImageIndex = 19;
            this.barButtonItem2.Name = global::StringTable.Get(59403);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = global::StringTable.Get(107772);
            this.barButtonItem3.Hint = global::StringTable.Get(107779);
            this.barButtonItem3.Id = 173;
            this.barButtonItem3.ImageIndex = 13;
            this.barButtonItem3.Name = global::StringTable.Get(107816);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.Caption = global::StringTable.Get(107829);
            this.saveButtonItem.Hint = global::StringTable.Get(101382);
            this.saveButtonItem.Id = 0;
            this.saveButtonItem.ImageIndex = 0;
            this.saveButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.saveButtonItem.Name = global::StringTable.Get(107840);
            this.saveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveButtonItem_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = global::StringTable.Get(107855);
            this.barButtonItem4.Hint = global::StringTable.Get(107892);
            this.barButtonItem4.Id = 286;
            this.barButtonItem4.ImageIndex = 1;
            this.barButtonItem4.Name = global::StringTable.Get(107975);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // dropDownButtonItem
            // 
            this.dropDownButtonItem.ActAsDropDown = true;
            this.dropDownButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.dropDownButtonItem.Caption = global::StringTable.Get(108016);
            this.dropDownButtonItem.DropDownControl = this.dropDownPopupMenu;
            this.dropDownButtonItem.Hint = global::StringTable.Get(108027);
            this.dropDownButtonItem.Id = 178;
            this.dropDownButtonItem.ImageIndex = 14;
            this.dropDownButtonItem.Name = global::StringTable.Get(108255);
            this.dropDownButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // dropDownPopupMenu
            // 
            this.dropDownPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5)});
            this.dropDownPopupMenu.Manager = this.barManager;
            this.dropDownPopupMenu.Name = global::StringTable.Get(108272);
            this.dropDownPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.dropDownPopupMenu_BeforePopup);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = global::StringTable.Get(108293);
            this.barSubItem1.Id = 179;
            this.barSubItem1.ImageIndex = 17;
            this.barSubItem1.ItemAppearance.Normal.Font = new System.Drawing.Font(global::StringTable.Get(3460), 8.25F, System.Drawing.FontStyle.Bold);
            this.barSubItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barSubItem1.Name = global::StringTable.Get(108304);
            this.barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSubItem1.Popup += new System.EventHandler(this.barSubItem1_Popup);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = global::StringTable.Get(108347);
            this.barButtonItem5.Hint = global::StringTable.Get(108376);
            this.barButtonItem5.Id = 172;
            this.barButtonItem5.Name = global::StringTable.Get(108503);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = global::StringTable.Get(108530);
            this.barButtonItem6.Hint = global::StringTable.Get(108563);
            this.barButtonItem6.Id = 26;
            this.barButtonItem6.ImageIndex = 2;
            this.barButtonItem6.Name = global::StringTable.Get(108664);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = global::StringTable.Get(108695);
            this.barButtonItem7.Hint = global::StringTable.Get(108734);
            this.barButtonItem7.Id = 288;
            this.barButtonItem7.Name = global::StringTable.Get(108914);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = global::StringTable.Get(108959);
            this.barButtonItem8.Hint = global::StringTable.Get(108994);
            this.barButtonItem8.Id = 95;
            this.barButtonItem8.ImageIndex = 3;
            this.barButtonItem8.Name = global::StringTable.Get(109069);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = global::StringTable.Get(109104);
            this.barButtonItem9.Hint = global::StringTable.Get(109155);
            this.barButtonItem9.Id = 8;
            this.barButtonItem9.ImageIndex = 5;
            this.barButtonItem9.Name = global::StringTable.Get(109250);
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = global::StringTable.Get(109287);
            this.barSubItem2.Id = 9;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14)});
            this.barSubItem2.Name = global::StringTable.Get(109298);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = global::StringTable.Get(109331);
            this.barButtonItem10.Hint = global::StringTable.Get(109378);
            this.barButtonItem10.Id = 20;
            this.barButtonItem10.Name = global::StringTable.Get(109439);
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = global::StringTable.Get(109470);
            this.barButtonItem11.Hint = global::StringTable.Get(109511);
            this.barButtonItem11.Id = 22;
            this.barButtonItem11.Name = global::StringTable.Get(109582);
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = global::StringTable.Get(109621);
            this.barButtonItem12.Glyph = global::AppResources.linkimage16;
            this.barButtonItem12.Hint = global::StringTable.Get(109648);
            this.barButtonItem12.Id = 279;
            this.barButtonItem12.Name = global::StringTable.Get(109703);
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = global::StringTable.Get(109734);
            this.barButtonItem13.Hint = global::StringTable.Get(109775);
            this.barButtonItem13.Id = 7;
            this.barButtonItem13.ImageIndex = 6;
            this.barButtonItem13.Name = global::StringTable.Get(109830);
            this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = global::StringTable.Get(109877);
            this.barButtonItem14.Hint = global::StringTable.Get(109906);
            this.barButtonItem14.Id = 96;
            this.barButtonItem14.ImageIndex = 8;
            this.barButtonItem14.Name = global::StringTable.Get(109995);
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = global::StringTable.Get(110028);
            this.barSubItem3.Id = 16;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21)});
            this.barSubItem3.Name = global::StringTable.Get(110051);
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = global::StringTable.Get(110080);
            this.barButtonItem15.Glyph = global::AppResources.app16;
            this.barButtonItem15.Id = 15;
            this.barButtonItem15.Name = global::StringTable.Get(110141);
            this.barButtonItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = global::StringTable.Get(110178);
            this.barButtonItem16.Glyph = global::AppResources.file_web16;
            this.barButtonItem16.Id = 14;
            this.barButtonItem16.Name = global::StringTable.Get(110205);
            this.barButtonItem16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = global::StringTable.Get(110236);
            this.barButtonItem17.Glyph = global::AppResources.email16;
            this.barButtonItem17.Id = 17;
            this.barButtonItem17.Name = global::StringTable.Get(110265);
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = global::StringTable.Get(110298);
            this.barButtonItem18.Hint = global::StringTable.Get(110331);
            this.barButtonItem18.Id = 21;
            this.barButtonItem18.ImageIndex = 12;
            this.barButtonItem18.Name = global::StringTable.Get(110384);
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = global::StringTable.Get(110421);
            this.barButtonItem19.Description = global::StringTable.Get(110432);
            this.barButtonItem19.Hint = global::StringTable.Get(110576);
            this.barButtonItem19.Id = 6;
            this.barButtonItem19.ImageIndex = 7;
            this.barButtonItem19.Name = global::StringTable.Get(110824);
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = global::StringTable.Get(110841);
            this.barButtonItem20.Glyph = global::AppResources.specialkey16;
            this.barButtonItem20.Hint = global::StringTable.Get(110870);
            this.barButtonItem20.Id = 18;
            this.barButtonItem20.Name = global::StringTable.Get(110979);
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = global::StringTable.Get(111014);
            this.barButtonItem21.Hint = global::StringTable.Get(111063);
            this.barButtonItem21.Id = 101;
            this.barButtonItem21.ImageIndex = 4;
            this.barButtonItem21.Name = global::StringTable.Get(111201);
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = global::StringTable.Get(111238);
            this.barSubItem4.Id = 4;
            this.barSubItem4.ImageIndex = 9;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem25),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem27, true)});
            this.barSubItem4.Name = global::StringTable.Get(111275);
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = global::StringTable.Get(111316);
            this.barButtonItem22.Hint = global::StringTable.Get(111365);
            this.barButtonItem22.Id = 23;
            this.barButtonItem22.Name = global::StringTable.Get(111462);
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = global::StringTable.Get(111493);
            this.barButtonItem23.Hint = global::StringTable.Get(111520);
            this.barButtonItem23.Id = 289;
            this.barButtonItem23.Name = global::StringTable.Get(111567);
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = global::StringTable.Get(111590);
            this.barButtonItem24.Hint = global::StringTable.Get(111615);
            this.barButtonItem24.Id = 10;
            this.barButtonItem24.Name = global::StringTable.Get(111666);
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = global::StringTable.Get(111697);
            this.barButtonItem25.Hint = global::StringTable.Get(111722);
            this.barButtonItem25.Id = 11;
            this.barButtonItem25.Name = global::StringTable.Get(111773);
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem26
            // 
            this.barButtonItem26.Caption = global::StringTable.Get(111804);
            this.barButtonItem26.Hint = global::StringTable.Get(111859);
            this.barButtonItem26.Id = 12;
            this.barButtonItem26.Name = global::StringTable.Get(111970);
            this.barButtonItem26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem27
            // 
            this.barButtonItem27.Caption = global::StringTable.Get(112011);
            this.barButtonItem27.Hint = global::StringTable.Get(112020);
            this.barButtonItem27.Id = 13;
            this.barButtonItem27.Name = global::StringTable.Get(112089);
            this.barButtonItem27.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = global::StringTable.Get(112106);
            this.barSubItem5.Id = 97;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30)});
            this.barSubItem5.Name = global::StringTable.Get(112127);
            // 
            // barButtonItem28
            // 
            this.barButtonItem28.Caption = global::StringTable.Get(112154);
            this.barButtonItem28.Hint = global::StringTable.Get(112217);
            this.barButtonItem28.Id = 100;
            this.barButtonItem28.Name = global::StringTable.Get(112306);
            this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = global::StringTable.Get(112345);
            this.barButtonItem29.Hint = global::StringTable.Get(112402);
            this.barButtonItem29.Id = 98;
            this.barButtonItem29.Name = global::StringTable.Get(112481);
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = global::StringTable.Get(112514);
            this.barButtonItem30.Hint = global::StringTable.Get(112573);
            this.barButtonItem30.Id = 99;
            this.barButtonItem30.Name = global::StringTable.Get(112666);
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.Caption = global::StringTable.Get(112699);
            this.barButtonItem31.Enabled = false;
            this.barButtonItem31.Hint = global::StringTable.Get(112708);
            this.barButtonItem31.Id = 94;
            this.barButtonItem31.ItemAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.barButtonItem31.ItemAppearance.Normal.Font = new System.Drawing.Font(global::StringTable.Get(3460), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barButtonItem31.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barButtonItem31.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem31.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.barButtonItem31.Name = global::StringTable.Get(112755);
            this.barButtonItem31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem31_ItemClick);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = global::StringTable.Get(112782);
            this.barCheckItem1.GroupIndex = 1;
            this.barCheckItem1.Hint = global::StringTable.Get(112803);
            this.barCheckItem1.Id = 280;
            this.barCheckItem1.ImageIndex = 9;
            this.barCheckItem1.Name = global::StringTable.Get(90429);
            this.barCheckItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_ItemClick);
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = global::StringTable.Get(112912);
            this.barCheckItem2.GroupIndex = 1;
            this.barCheckItem2.Hint = global::StringTable.Get(112941);
            this.barCheckItem2.Id = 161;
            this.barCheckItem2.ImageIndex = 10;
            this.barCheckItem2.Name = global::StringTable.Get(113034);
            this.barCheckItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_ItemClick);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = global::StringTable.Get(113055);
            this.barCheckItem3.GroupIndex = 1;
            this.barCheckItem3.Hint = global::StringTable.Get(113064);
            this.barCheckItem3.Id = 282;
            this.barCheckItem3.ImageIndex = 20;
            this.barCheckItem3.Name = global::StringTable.Get(113254);
            this.barCheckItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barCheckItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem3_ItemClick);
            // 
            // barCheckItem4
            // 
            this.barCheckItem4.Caption = global::StringTable.Get(113277);
            this.barCheckItem4.Hint = global::StringTable.Get(113296);
            this.barCheckItem4.Id = 285;
            this.barCheckItem4.ImageIndex = 22;
            this.barCheckItem4.Name = global::StringTable.Get(113335);
            this.barCheckItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barCheckItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem4_ItemClick);
            // 
            // barButtonItem32
            // 
            this.barButtonItem32.Caption = global::StringTable.Get(59418);
            this.barButtonItem32.Id = 177;
            this.barButtonItem32.ImageIndex = 16;
            this.barButtonItem32.Name = global::StringTable.Get(6345);
            this.barButtonItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem32_ItemClick);
            // 
            // illustrationsBar
            // 
            this.illustrationsBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.illustrationsBar.Control = this.richEditControl;
            this.illustrationsBar.DockCol = 1;
            this.illustrationsBar.DockRow = 1;
            this.illustrationsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.illustrationsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertPictureItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertSymbolItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertHyperlinkItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomOutItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomInItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleShowWhitespaceItem, true)});
            this.illustrationsBar.OptionsBar.DisableClose = true;
            this.illustrationsBar.OptionsBar.DisableCustomization = true;
            this.illustrationsBar.OptionsBar.DrawDragBorder = false;
            // 
            // insertPictureItem
            // 
            this.insertPictureItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113358))));
            this.insertPictureItem.Id = 162;
            this.insertPictureItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113407))));
            this.insertPictureItem.Name = global::StringTable.Get(113466);
            // 
            // insertSymbolItem
            // 
            this.insertSymbolItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113503))));
            this.insertSymbolItem.Id = 163;
            this.insertSymbolItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113550))));
            this.insertSymbolItem.Name = global::StringTable.Get(113607);
            // 
            // insertHyperlinkItem
            // 
            this.insertHyperlinkItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113642))));
            this.insertHyperlinkItem.Id = 167;
            this.insertHyperlinkItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113695))));
            this.insertHyperlinkItem.Name = global::StringTable.Get(113758);
            // 
            // insertTableItem
            // 
            this.insertTableItem.Id = 247;
            this.insertTableItem.Name = global::StringTable.Get(113799);
            // 
            // zoomOutItem
            // 
            this.zoomOutItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113832))));
            this.zoomOutItem.Id = 182;
            this.zoomOutItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus));
            this.zoomOutItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113869))));
            this.zoomOutItem.Name = global::StringTable.Get(113916);
            // 
            // zoomInItem
            // 
            this.zoomInItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113941))));
            this.zoomInItem.Id = 183;
            this.zoomInItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus));
            this.zoomInItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(113976))));
            this.zoomInItem.Name = global::StringTable.Get(114021);
            // 
            // toggleShowWhitespaceItem
            // 
            this.toggleShowWhitespaceItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114044))));
            this.toggleShowWhitespaceItem.Id = 153;
            this.toggleShowWhitespaceItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114107))));
            this.toggleShowWhitespaceItem.Name = global::StringTable.Get(114180);
            // 
            // fontNameBar
            // 
            this.fontNameBar.BarName = global::StringTable.Get(114231);
            this.fontNameBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.fontNameBar.DockCol = 0;
            this.fontNameBar.DockRow = 3;
            this.fontNameBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.fontNameBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontNameItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontSizeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fontSizeIncreaseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fontSizeDecreaseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showFontFormItem)});
            this.fontNameBar.OptionsBar.DisableClose = true;
            this.fontNameBar.OptionsBar.DisableCustomization = true;
            this.fontNameBar.OptionsBar.DrawDragBorder = false;
            this.fontNameBar.OptionsBar.UseWholeRow = true;
            this.fontNameBar.Text = global::StringTable.Get(114231);
            // 
            // changeFontNameItem
            // 
            this.changeFontNameItem.Edit = this.repositoryItemFontEdit1;
            this.changeFontNameItem.Id = 115;
            this.changeFontNameItem.Name = global::StringTable.Get(114240);
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = global::StringTable.Get(114279);
            // 
            // changeFontSizeItem
            // 
            this.changeFontSizeItem.Edit = this.repositoryItemRichEditFontSizeEdit1;
            this.changeFontSizeItem.Id = 116;
            this.changeFontSizeItem.Name = global::StringTable.Get(114326);
            // 
            // repositoryItemRichEditFontSizeEdit1
            // 
            this.repositoryItemRichEditFontSizeEdit1.AutoHeight = false;
            this.repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditFontSizeEdit1.Control = this.richEditControl;
            this.repositoryItemRichEditFontSizeEdit1.Name = global::StringTable.Get(114365);
            // 
            // fontSizeIncreaseItem
            // 
            this.fontSizeIncreaseItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114436))));
            this.fontSizeIncreaseItem.Id = 131;
            this.fontSizeIncreaseItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114491))));
            this.fontSizeIncreaseItem.Name = global::StringTable.Get(114556);
            // 
            // fontSizeDecreaseItem
            // 
            this.fontSizeDecreaseItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114599))));
            this.fontSizeDecreaseItem.Id = 132;
            this.fontSizeDecreaseItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114654))));
            this.fontSizeDecreaseItem.Name = global::StringTable.Get(114719);
            // 
            // showFontFormItem
            // 
            this.showFontFormItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114762))));
            this.showFontFormItem.Id = 134;
            this.showFontFormItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(114809))));
            this.showFontFormItem.Name = global::StringTable.Get(114866);
            // 
            // statusBar
            // 
            this.statusBar.BarName = global::StringTable.Get(114901);
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomEditItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = global::StringTable.Get(114901);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = global::StringTable.Get(74315);
            this.barStaticItem1.Id = 181;
            this.barStaticItem1.Name = global::StringTable.Get(114918);
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barCheckItem5
            // 
            this.barCheckItem5.Caption = global::StringTable.Get(114943);
            this.barCheckItem5.Hint = global::StringTable.Get(114960);
            this.barCheckItem5.Id = 287;
            this.barCheckItem5.Name = global::StringTable.Get(115061);
            this.barCheckItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem5_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = global::StringTable.Get(115098);
            this.barStaticItem2.Id = 194;
            this.barStaticItem2.Name = global::StringTable.Get(115133);
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem3.Caption = global::StringTable.Get(115164);
            this.barStaticItem3.Id = 278;
            this.barStaticItem3.Name = global::StringTable.Get(115164);
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem3.ItemDoubleClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem3_ItemDoubleClick);
            // 
            // zoomEditItem
            // 
            this.zoomEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.zoomEditItem.Caption = global::StringTable.Get(115179);
            this.zoomEditItem.Edit = this.repositoryItemZoomTrackBar1;
            this.zoomEditItem.Id = 277;
            this.zoomEditItem.Name = global::StringTable.Get(115202);
            this.zoomEditItem.Width = 120;
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.LargeChange = 10;
            this.repositoryItemZoomTrackBar1.Maximum = 500;
            this.repositoryItemZoomTrackBar1.Middle = 5;
            this.repositoryItemZoomTrackBar1.Minimum = 10;
            this.repositoryItemZoomTrackBar1.Name = global::StringTable.Get(115217);
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // tableStylesBar
            // 
            this.tableStylesBar.Control = this.richEditControl;
            this.tableStylesBar.DockCol = 0;
            this.tableStylesBar.DockRow = 5;
            this.tableStylesBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tableStylesBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.selectTableElementsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleShowTableGridLinesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showTablePropertiesFormItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTableCellsShadingItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTableBordersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTableBorderLineStyleItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTableBorderLineWeightItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeTableBorderColorItem)});
            this.tableStylesBar.OptionsBar.AllowQuickCustomization = false;
            this.tableStylesBar.OptionsBar.DisableClose = true;
            this.tableStylesBar.OptionsBar.DisableCustomization = true;
            this.tableStylesBar.OptionsBar.DrawDragBorder = false;
            this.tableStylesBar.OptionsBar.UseWholeRow = true;
            // 
            // selectTableElementsItem
            // 
            this.selectTableElementsItem.Id = 213;
            this.selectTableElementsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.selectTableCellItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectTableColumnItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectTableRowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectTableItem)});
            this.selectTableElementsItem.Name = global::StringTable.Get(115272);
            // 
            // selectTableCellItem
            // 
            this.selectTableCellItem.Id = 214;
            this.selectTableCellItem.Name = global::StringTable.Get(115321);
            // 
            // selectTableColumnItem
            // 
            this.selectTableColumnItem.Id = 215;
            this.selectTableColumnItem.Name = global::StringTable.Get(115362);
            // 
            // selectTableRowItem
            // 
            this.selectTableRowItem.Id = 216;
            this.selectTableRowItem.Name = global::StringTable.Get(115407);
            // 
            // selectTableItem
            // 
            this.selectTableItem.Id = 217;
            this.selectTableItem.Name = global::StringTable.Get(115446);
            // 
            // toggleShowTableGridLinesItem
            // 
            this.toggleShowTableGridLinesItem.Id = 209;
            this.toggleShowTableGridLinesItem.Name = global::StringTable.Get(115479);
            // 
            // showTablePropertiesFormItem
            // 
            this.showTablePropertiesFormItem.Id = 218;
            this.showTablePropertiesFormItem.Name = global::StringTable.Get(115538);
            // 
            // changeTableCellsShadingItem
            // 
            this.changeTableCellsShadingItem.Id = 197;
            this.changeTableCellsShadingItem.Name = global::StringTable.Get(115595);
            // 
            // changeTableBordersItem
            // 
            this.changeTableBordersItem.Id = 198;
            this.changeTableBordersItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsBottomBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsTopBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsLeftBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsRightBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetTableCellsAllBordersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsAllBordersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsOutsideBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsInsideBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsInsideHorizontalBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsInsideVerticalBorderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleShowTableGridLinesItem)});
            this.changeTableBordersItem.Name = global::StringTable.Get(115652);
            // 
            // toggleTableCellsBottomBorderItem
            // 
            this.toggleTableCellsBottomBorderItem.Id = 199;
            this.toggleTableCellsBottomBorderItem.Name = global::StringTable.Get(115699);
            // 
            // toggleTableCellsTopBorderItem
            // 
            this.toggleTableCellsTopBorderItem.Id = 200;
            this.toggleTableCellsTopBorderItem.Name = global::StringTable.Get(115766);
            // 
            // toggleTableCellsLeftBorderItem
            // 
            this.toggleTableCellsLeftBorderItem.Id = 201;
            this.toggleTableCellsLeftBorderItem.Name = global::StringTable.Get(115827);
            // 
            // toggleTableCellsRightBorderItem
            // 
            this.toggleTableCellsRightBorderItem.Id = 202;
            this.toggleTableCellsRightBorderItem.Name = global::StringTable.Get(115890);
            // 
            // resetTableCellsAllBordersItem
            // 
            this.resetTableCellsAllBordersItem.Id = 203;
            this.resetTableCellsAllBordersItem.Name = global::StringTable.Get(115955);
            // 
            // toggleTableCellsAllBordersItem
            // 
            this.toggleTableCellsAllBordersItem.Id = 204;
            this.toggleTableCellsAllBordersItem.Name = global::StringTable.Get(116016);
            // 
            // toggleTableCellsOutsideBorderItem
            // 
            this.toggleTableCellsOutsideBorderItem.Id = 205;
            this.toggleTableCellsOutsideBorderItem.Name = global::StringTable.Get(116079);
            // 
            // toggleTableCellsInsideBorderItem
            // 
            this.toggleTableCellsInsideBorderItem.Id = 206;
            this.toggleTableCellsInsideBorderItem.Name = global::StringTable.Get(116148);
            // 
            // toggleTableCellsInsideHorizontalBorderItem
            // 
            this.toggleTableCellsInsideHorizontalBorderItem.Id = 207;
            this.toggleTableCellsInsideHorizontalBorderItem.Name = global::StringTable.Get(116215);
            // 
            // toggleTableCellsInsideVerticalBorderItem
            // 
            this.toggleTableCellsInsideVerticalBorderItem.Id = 208;
            this.toggleTableCellsInsideVerticalBorderItem.Name = global::StringTable.Get(116302);
            // 
            // changeTableBorderLineStyleItem
            // 
            this.changeTableBorderLineStyleItem.Edit = this.repositoryItemBorderLineStyle1;
            borderInfo1.Color = System.Drawing.Color.Black;
            borderInfo1.Frame = false;
            borderInfo1.Offset = 0;
            borderInfo1.Shadow = false;
            borderInfo1.Style = DevExpress.XtraRichEdit.Model.BorderLineStyle.Single;
            borderInfo1.Width = 10;
            this.changeTableBorderLineStyleItem.EditValue = borderInfo1;
            this.changeTableBorderLineStyleItem.Id = 210;
            this.changeTableBorderLineStyleItem.Name = global::StringTable.Get(116385);
            // 
            // repositoryItemBorderLineStyle1
            // 
            this.repositoryItemBorderLineStyle1.AutoHeight = false;
            this.repositoryItemBorderLineStyle1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemBorderLineStyle1.Control = this.richEditControl;
            this.repositoryItemBorderLineStyle1.Name = global::StringTable.Get(116448);
            // 
            // changeTableBorderLineWeightItem
            // 
            this.changeTableBorderLineWeightItem.Edit = this.repositoryItemBorderLineWeight1;
            this.changeTableBorderLineWeightItem.EditValue = 20;
            this.changeTableBorderLineWeightItem.Id = 211;
            this.changeTableBorderLineWeightItem.Name = global::StringTable.Get(116509);
            // 
            // repositoryItemBorderLineWeight1
            // 
            this.repositoryItemBorderLineWeight1.AutoHeight = false;
            this.repositoryItemBorderLineWeight1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemBorderLineWeight1.Control = this.richEditControl;
            this.repositoryItemBorderLineWeight1.Name = global::StringTable.Get(116574);
            // 
            // changeTableBorderColorItem
            // 
            this.changeTableBorderColorItem.Id = 212;
            this.changeTableBorderColorItem.Name = global::StringTable.Get(116637);
            // 
            // tableAlignmentBar
            // 
            this.tableAlignmentBar.Control = this.richEditControl;
            this.tableAlignmentBar.DockCol = 0;
            this.tableAlignmentBar.DockRow = 6;
            this.tableAlignmentBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tableAlignmentBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteTableElementsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableRowAboveItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableRowBelowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableColumnToLeftItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableColumnToRightItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showInsertTableCellsFormItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mergeTableCellsItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.showSplitTableCellsForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.splitTableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableAutoFitItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsTopLeftAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsMiddleLeftAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsBottomLeftAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsTopCenterAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsMiddleCenterAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsBottomCenterAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsTopRightAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsMiddleRightAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableCellsBottomRightAlignmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showTableOptionsFormItem)});
            this.tableAlignmentBar.OptionsBar.AllowQuickCustomization = false;
            this.tableAlignmentBar.OptionsBar.DisableClose = true;
            this.tableAlignmentBar.OptionsBar.DisableCustomization = true;
            this.tableAlignmentBar.OptionsBar.DrawDragBorder = false;
            this.tableAlignmentBar.OptionsBar.UseWholeRow = true;
            // 
            // deleteTableElementsItem
            // 
            this.deleteTableElementsItem.Id = 219;
            this.deleteTableElementsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.showDeleteTableCellsFormItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteTableColumnsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteTableRowsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteTableItem)});
            this.deleteTableElementsItem.Name = global::StringTable.Get(116692);
            // 
            // showDeleteTableCellsFormItem
            // 
            this.showDeleteTableCellsFormItem.Id = 220;
            this.showDeleteTableCellsFormItem.Name = global::StringTable.Get(116741);
            // 
            // deleteTableColumnsItem
            // 
            this.deleteTableColumnsItem.Id = 221;
            this.deleteTableColumnsItem.Name = global::StringTable.Get(116800);
            // 
            // deleteTableRowsItem
            // 
            this.deleteTableRowsItem.Id = 222;
            this.deleteTableRowsItem.Name = global::StringTable.Get(116847);
            // 
            // deleteTableItem
            // 
            this.deleteTableItem.Id = 223;
            this.deleteTableItem.Name = global::StringTable.Get(116888);
            // 
            // insertTableRowAboveItem
            // 
            this.insertTableRowAboveItem.Id = 224;
            this.insertTableRowAboveItem.Name = global::StringTable.Get(116921);
            // 
            // insertTableRowBelowItem
            // 
            this.insertTableRowBelowItem.Id = 225;
            this.insertTableRowBelowItem.Name = global::StringTable.Get(116970);
            // 
            // insertTableColumnToLeftItem
            // 
            this.insertTableColumnToLeftItem.Id = 226;
            this.insertTableColumnToLeftItem.Name = global::StringTable.Get(117019);
            // 
            // insertTableColumnToRightItem
            // 
            this.insertTableColumnToRightItem.Id = 227;
            this.insertTableColumnToRightItem.Name = global::StringTable.Get(117076);
            // 
            // showInsertTableCellsFormItem
            // 
            this.showInsertTableCellsFormItem.Id = 228;
            this.showInsertTableCellsFormItem.Name = global::StringTable.Get(117135);
            // 
            // mergeTableCellsItem
            // 
            this.mergeTableCellsItem.Id = 229;
            this.mergeTableCellsItem.Name = global::StringTable.Get(117194);
            // 
            // showSplitTableCellsForm
            // 
            this.showSplitTableCellsForm.Id = 230;
            this.showSplitTableCellsForm.Name = global::StringTable.Get(117235);
            // 
            // splitTableItem
            // 
            this.splitTableItem.Id = 231;
            this.splitTableItem.Name = global::StringTable.Get(117284);
            // 
            // toggleTableAutoFitItem
            // 
            this.toggleTableAutoFitItem.Id = 232;
            this.toggleTableAutoFitItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableAutoFitContentsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableAutoFitWindowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleTableFixedColumnWidthItem)});
            this.toggleTableAutoFitItem.Name = global::StringTable.Get(117315);
            // 
            // toggleTableAutoFitContentsItem
            // 
            this.toggleTableAutoFitContentsItem.Id = 233;
            this.toggleTableAutoFitContentsItem.Name = global::StringTable.Get(117362);
            // 
            // toggleTableAutoFitWindowItem
            // 
            this.toggleTableAutoFitWindowItem.Id = 234;
            this.toggleTableAutoFitWindowItem.Name = global::StringTable.Get(117425);
            // 
            // toggleTableFixedColumnWidthItem
            // 
            this.toggleTableFixedColumnWidthItem.Id = 235;
            this.toggleTableFixedColumnWidthItem.Name = global::StringTable.Get(117484);
            // 
            // toggleTableCellsTopLeftAlignmentItem
            // 
            this.toggleTableCellsTopLeftAlignmentItem.Id = 236;
            this.toggleTableCellsTopLeftAlignmentItem.Name = global::StringTable.Get(117549);
            // 
            // toggleTableCellsMiddleLeftAlignmentItem
            // 
            this.toggleTableCellsMiddleLeftAlignmentItem.Id = 237;
            this.toggleTableCellsMiddleLeftAlignmentItem.Name = global::StringTable.Get(117624);
            // 
            // toggleTableCellsBottomLeftAlignmentItem
            // 
            this.toggleTableCellsBottomLeftAlignmentItem.Id = 238;
            this.toggleTableCellsBottomLeftAlignmentItem.Name = global::StringTable.Get(117705);
            // 
            // toggleTableCellsTopCenterAlignmentItem
            // 
            this.toggleTableCellsTopCenterAlignmentItem.Id = 239;
            this.toggleTableCellsTopCenterAlignmentItem.Name = global::StringTable.Get(117786);
            // 
            // toggleTableCellsMiddleCenterAlignmentItem
            // 
            this.toggleTableCellsMiddleCenterAlignmentItem.Id = 240;
            this.toggleTableCellsMiddleCenterAlignmentItem.Name = global::StringTable.Get(117865);
            // 
            // toggleTableCellsBottomCenterAlignmentItem
            // 
            this.toggleTableCellsBottomCenterAlignmentItem.Id = 241;
            this.toggleTableCellsBottomCenterAlignmentItem.Name = global::StringTable.Get(117950);
            // 
            // toggleTableCellsTopRightAlignmentItem
            // 
            this.toggleTableCellsTopRightAlignmentItem.Id = 242;
            this.toggleTableCellsTopRightAlignmentItem.Name = global::StringTable.Get(118035);
            // 
            // toggleTableCellsMiddleRightAlignmentItem
            // 
            this.toggleTableCellsMiddleRightAlignmentItem.Id = 243;
            this.toggleTableCellsMiddleRightAlignmentItem.Name = global::StringTable.Get(118112);
            // 
            // toggleTableCellsBottomRightAlignmentItem
            // 
            this.toggleTableCellsBottomRightAlignmentItem.Id = 244;
            this.toggleTableCellsBottomRightAlignmentItem.Name = global::StringTable.Get(118195);
            // 
            // showTableOptionsFormItem
            // 
            this.showTableOptionsFormItem.Id = 245;
            this.showTableOptionsFormItem.Name = global::StringTable.Get(118278);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(684, 217);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 481);
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 30);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 217);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 264);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 217);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 264);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(global::StringTable.Get(94654))));
            this.imageCollection.Images.SetKeyName(0, global::StringTable.Get(118329));
            this.imageCollection.Images.SetKeyName(1, global::StringTable.Get(118350));
            this.imageCollection.Images.SetKeyName(2, global::StringTable.Get(118371));
            this.imageCollection.Images.SetKeyName(3, global::StringTable.Get(118406));
            this.imageCollection.Images.SetKeyName(4, global::StringTable.Get(118433));
            this.imageCollection.Images.SetKeyName(5, global::StringTable.Get(118476));
            this.imageCollection.Images.SetKeyName(6, global::StringTable.Get(118505));
            this.imageCollection.Images.SetKeyName(7, global::StringTable.Get(118538));
            this.imageCollection.Images.SetKeyName(8, global::StringTable.Get(118569));
            this.imageCollection.Images.SetKeyName(9, global::StringTable.Get(118594));
            this.imageCollection.Images.SetKeyName(10, global::StringTable.Get(118641));
            this.imageCollection.Images.SetKeyName(11, global::StringTable.Get(118688));
            this.imageCollection.Images.SetKeyName(12, global::StringTable.Get(118719));
            this.imageCollection.Images.SetKeyName(13, global::StringTable.Get(118754));
            this.imageCollection.Images.SetKeyName(14, global::StringTable.Get(118787));
            this.imageCollection.Images.SetKeyName(15, global::StringTable.Get(118810));
            this.imageCollection.Images.SetKeyName(16, global::StringTable.Get(118845));
            this.imageCollection.Images.SetKeyName(17, global::StringTable.Get(118866));
            this.imageCollection.Images.SetKeyName(18, global::StringTable.Get(118883));
            this.imageCollection.Images.SetKeyName(19, global::StringTable.Get(118918));
            this.imageCollection.Images.SetKeyName(20, global::StringTable.Get(118955));
            this.imageCollection.Images.SetKeyName(21, global::StringTable.Get(118976));
            this.imageCollection.Images.SetKeyName(22, global::StringTable.Get(119009));
            // 
            // barButtonItem33
            // 
            this.barButtonItem33.Caption = global::StringTable.Get(8607);
            this.barButtonItem33.Hint = global::StringTable.Get(101869);
            this.barButtonItem33.Id = 1;
            this.barButtonItem33.ImageIndex = 1;
            this.barButtonItem33.Name = global::StringTable.Get(119028);
            this.barButtonItem33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem33_ItemClick);
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = global::StringTable.Get(119049);
            this.barSubItem6.Id = 5;
            this.barSubItem6.Name = global::StringTable.Get(119072);
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = global::StringTable.Get(119103);
            this.barSubItem7.Id = 24;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem34)});
            this.barSubItem7.Name = global::StringTable.Get(119126);
            // 
            // barButtonItem34
            // 
            this.barButtonItem34.Caption = global::StringTable.Get(119151);
            this.barButtonItem34.Id = 25;
            this.barButtonItem34.Name = global::StringTable.Get(119184);
            this.barButtonItem34.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_ItemClick);
            // 
            // barButtonItem35
            // 
            this.barButtonItem35.Caption = global::StringTable.Get(119223);
            this.barButtonItem35.Id = 102;
            this.barButtonItem35.Name = global::StringTable.Get(119223);
            // 
            // fileNewItem
            // 
            this.fileNewItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119252))));
            this.fileNewItem.Id = 103;
            this.fileNewItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119289))));
            this.fileNewItem.Name = global::StringTable.Get(119336);
            // 
            // fileOpenItem
            // 
            this.fileOpenItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119361))));
            this.fileOpenItem.Id = 104;
            this.fileOpenItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119400))));
            this.fileOpenItem.Name = global::StringTable.Get(119449);
            // 
            // fileSaveItem
            // 
            this.fileSaveItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119476))));
            this.fileSaveItem.Id = 105;
            this.fileSaveItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119515))));
            this.fileSaveItem.Name = global::StringTable.Get(119564);
            // 
            // fileSaveAsItem
            // 
            this.fileSaveAsItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119591))));
            this.fileSaveAsItem.Id = 106;
            this.fileSaveAsItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119634))));
            this.fileSaveAsItem.Name = global::StringTable.Get(119687);
            // 
            // quickPrintItem
            // 
            this.quickPrintItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119718))));
            this.quickPrintItem.Id = 107;
            this.quickPrintItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119761))));
            this.quickPrintItem.Name = global::StringTable.Get(119814);
            // 
            // printItem
            // 
            this.printItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119845))));
            this.printItem.Id = 108;
            this.printItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119878))));
            this.printItem.Name = global::StringTable.Get(119921);
            // 
            // printPreviewItem
            // 
            this.printPreviewItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119942))));
            this.printPreviewItem.Id = 109;
            this.printPreviewItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(119989))));
            this.printPreviewItem.Name = global::StringTable.Get(120046);
            // 
            // showParagraphFormItem
            // 
            this.showParagraphFormItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120081))));
            this.showParagraphFormItem.Id = 154;
            this.showParagraphFormItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120138))));
            this.showParagraphFormItem.Name = global::StringTable.Get(120205);
            this.showParagraphFormItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // changeStyleItem
            // 
            this.changeStyleItem.Edit = this.repositoryItemRichEditStyleEdit1;
            this.changeStyleItem.Id = 155;
            this.changeStyleItem.Name = global::StringTable.Get(120250);
            // 
            // repositoryItemRichEditStyleEdit1
            // 
            this.repositoryItemRichEditStyleEdit1.AutoHeight = false;
            this.repositoryItemRichEditStyleEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditStyleEdit1.Control = this.richEditControl;
            this.repositoryItemRichEditStyleEdit1.Name = global::StringTable.Get(120283);
            // 
            // findItem
            // 
            this.findItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120348))));
            this.findItem.Id = 156;
            this.findItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120379))));
            this.findItem.Name = global::StringTable.Get(120420);
            // 
            // replaceItem
            // 
            this.replaceItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120439))));
            this.replaceItem.Id = 157;
            this.replaceItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120476))));
            this.replaceItem.Name = global::StringTable.Get(120523);
            // 
            // insertPageBreakItem
            // 
            this.insertPageBreakItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120548))));
            this.insertPageBreakItem.Id = 164;
            this.insertPageBreakItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120601))));
            this.insertPageBreakItem.Name = global::StringTable.Get(120664);
            // 
            // insertBookmarkItem
            // 
            this.insertBookmarkItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120705))));
            this.insertBookmarkItem.Id = 166;
            this.insertBookmarkItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120756))));
            this.insertBookmarkItem.Name = global::StringTable.Get(120817);
            // 
            // editPageHeaderItem
            // 
            this.editPageHeaderItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120856))));
            this.editPageHeaderItem.Id = 168;
            this.editPageHeaderItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(120907))));
            this.editPageHeaderItem.Name = global::StringTable.Get(120968);
            // 
            // editPageFooterItem
            // 
            this.editPageFooterItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121007))));
            this.editPageFooterItem.Id = 169;
            this.editPageFooterItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121058))));
            this.editPageFooterItem.Name = global::StringTable.Get(121119);
            // 
            // insertPageNumberItem
            // 
            this.insertPageNumberItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121158))));
            this.insertPageNumberItem.Id = 170;
            this.insertPageNumberItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121213))));
            this.insertPageNumberItem.Name = global::StringTable.Get(121278);
            // 
            // insertPageCountItem
            // 
            this.insertPageCountItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121321))));
            this.insertPageCountItem.Id = 171;
            this.insertPageCountItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121374))));
            this.insertPageCountItem.Name = global::StringTable.Get(121437);
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = global::StringTable.Get(74315);
            this.barListItem1.Id = 180;
            this.barListItem1.Name = global::StringTable.Get(95219);
            // 
            // switchToSimpleViewItem
            // 
            this.switchToSimpleViewItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121478))));
            this.switchToSimpleViewItem.Id = 184;
            this.switchToSimpleViewItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121537))));
            this.switchToSimpleViewItem.Name = global::StringTable.Get(121606);
            // 
            // switchToDraftViewItem
            // 
            this.switchToDraftViewItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121653))));
            this.switchToDraftViewItem.Id = 185;
            this.switchToDraftViewItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121710))));
            this.switchToDraftViewItem.Name = global::StringTable.Get(121777);
            // 
            // switchToPrintLayoutViewItem
            // 
            this.switchToPrintLayoutViewItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121822))));
            this.switchToPrintLayoutViewItem.Id = 186;
            this.switchToPrintLayoutViewItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(121891))));
            this.switchToPrintLayoutViewItem.Name = global::StringTable.Get(121970);
            // 
            // toggleShowHorizontalRulerItem
            // 
            this.toggleShowHorizontalRulerItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122027))));
            this.toggleShowHorizontalRulerItem.Id = 187;
            this.toggleShowHorizontalRulerItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122100))));
            this.toggleShowHorizontalRulerItem.Name = global::StringTable.Get(122183);
            // 
            // toggleShowVerticalRulerItem
            // 
            this.toggleShowVerticalRulerItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122244))));
            this.toggleShowVerticalRulerItem.Id = 188;
            this.toggleShowVerticalRulerItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122313))));
            this.toggleShowVerticalRulerItem.Name = global::StringTable.Get(122392);
            // 
            // pasteSpecialItem
            // 
            this.pasteSpecialItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122449))));
            this.pasteSpecialItem.Id = 189;
            this.pasteSpecialItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122496))));
            this.pasteSpecialItem.Name = global::StringTable.Get(122553);
            // 
            // toggleFontDoubleUnderlineItem
            // 
            this.toggleFontDoubleUnderlineItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122588))));
            this.toggleFontDoubleUnderlineItem.Id = 190;
            this.toggleFontDoubleUnderlineItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122661))));
            this.toggleFontDoubleUnderlineItem.Name = global::StringTable.Get(122744);
            // 
            // toggleFontDoubleStrikeoutItem
            // 
            this.toggleFontDoubleStrikeoutItem.Glyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122805))));
            this.toggleFontDoubleStrikeoutItem.Id = 191;
            this.toggleFontDoubleStrikeoutItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(global::StringTable.Get(122878))));
            this.toggleFontDoubleStrikeoutItem.Name = global::StringTable.Get(122961);
            // 
            // barButtonItem36
            // 
            this.barButtonItem36.Caption = global::StringTable.Get(123022);
            this.barButtonItem36.Id = 192;
            this.barButtonItem36.Name = global::StringTable.Get(123037);
            this.barButtonItem36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem36_ItemClick);
            // 
            // barButtonItem37
            // 
            this.barButtonItem37.Caption = global::StringTable.Get(123058);
            this.barButtonItem37.Id = 193;
            this.barButtonItem37.Name = global::StringTable.Get(59467);
            this.barButtonItem37.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem37_ItemClick);
            // 
            // insertTextBoxItem
            // 
            this.insertTextBoxItem.Id = 248;
            this.insertTextBoxItem.Name = global::StringTable.Get(123085);
            // 
            // changeSectionPageMarginsItem
            // 
            this.changeSectionPageMarginsItem.Id = 249;
            this.changeSectionPageMarginsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.setNormalSectionPageMarginsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setNarrowSectionPageMarginsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setModerateSectionPageMarginsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setWideSectionPageMarginsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showPageMarginsSetupFormItem)});
            this.changeSectionPageMarginsItem.Name = global::StringTable.Get(123122);
            // 
            // setNormalSectionPageMarginsItem
            // 
            this.setNormalSectionPageMarginsItem.Id = 250;
            this.setNormalSectionPageMarginsItem.Name = global::StringTable.Get(123181);
            // 
            // setNarrowSectionPageMarginsItem
            // 
            this.setNarrowSectionPageMarginsItem.Id = 251;
            this.setNarrowSectionPageMarginsItem.Name = global::StringTable.Get(123246);
            // 
            // setModerateSectionPageMarginsItem
            // 
            this.setModerateSectionPageMarginsItem.Id = 252;
            this.setModerateSectionPageMarginsItem.Name = global::StringTable.Get(123311);
            // 
            // setWideSectionPageMarginsItem
            // 
            this.setWideSectionPageMarginsItem.Id = 253;
            this.setWideSectionPageMarginsItem.Name = global::StringTable.Get(123380);
            // 
            // showPageMarginsSetupFormItem
            // 
            this.showPageMarginsSetupFormItem.Id = 254;
            this.showPageMarginsSetupFormItem.Name = global::StringTable.Get(123441);
            // 
            // changeSectionPageOrientationItem
            // 
            this.changeSectionPageOrientationItem.Id = 255;
            this.changeSectionPageOrientationItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.setPortraitPageOrientationItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setLandscapePageOrientationItem)});
            this.changeSectionPageOrientationItem.Name = global::StringTable.Get(123500);
            // 
            // setPortraitPageOrientationItem
            // 
            this.setPortraitPageOrientationItem.Id = 256;
            this.setPortraitPageOrientationItem.Name = global::StringTable.Get(123567);
            // 
            // setLandscapePageOrientationItem
            // 
            this.setLandscapePageOrientationItem.Id = 257;
            this.setLandscapePageOrientationItem.Name = global::StringTable.Get(123630);
            // 
            // changeSectionPaperKindItem
            // 
            this.changeSectionPaperKindItem.Id = 258;
            this.changeSectionPaperKindItem.Name = global::StringTable.Get(123695);
            // 
            // changeSectionColumnsItem
            // 
            this.changeSectionColumnsItem.Id = 259;
            this.changeSectionColumnsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionOneColumnItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionTwoColumnsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionThreeColumnsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showColumnsSetupFormItem)});
            this.changeSectionColumnsItem.Name = global::StringTable.Get(123750);
            // 
            // setSectionOneColumnItem
            // 
            this.setSectionOneColumnItem.Id = 260;
            this.setSectionOneColumnItem.Name = global::StringTable.Get(123801);
            // 
            // setSectionTwoColumnsItem
            // 
            this.setSectionTwoColumnsItem.Id = 261;
            this.setSectionTwoColumnsItem.Name = global::StringTable.Get(123850);
            // 
            // setSectionThreeColumnsItem
            // 
            this.setSectionThreeColumnsItem.Id = 262;
            this.setSectionThreeColumnsItem.Name = global::StringTable.Get(123901);
            // 
            // showColumnsSetupFormItem
            // 
            this.showColumnsSetupFormItem.Id = 263;
            this.showColumnsSetupFormItem.Name = global::StringTable.Get(123956);
            // 
            // insertBreakItem
            // 
            this.insertBreakItem.Id = 264;
            this.insertBreakItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertPageBreakItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertColumnBreakItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakNextPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakEvenPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakOddPageItem)});
            this.insertBreakItem.Name = global::StringTable.Get(124007);
            // 
            // insertColumnBreakItem
            // 
            this.insertColumnBreakItem.Id = 265;
            this.insertColumnBreakItem.Name = global::StringTable.Get(124040);
            // 
            // insertSectionBreakNextPageItem
            // 
            this.insertSectionBreakNextPageItem.Id = 266;
            this.insertSectionBreakNextPageItem.Name = global::StringTable.Get(124085);
            // 
            // insertSectionBreakEvenPageItem
            // 
            this.insertSectionBreakEvenPageItem.Id = 267;
            this.insertSectionBreakEvenPageItem.Name = global::StringTable.Get(124148);
            // 
            // insertSectionBreakOddPageItem
            // 
            this.insertSectionBreakOddPageItem.Id = 268;
            this.insertSectionBreakOddPageItem.Name = global::StringTable.Get(124211);
            // 
            // changeSectionLineNumberingItem
            // 
            this.changeSectionLineNumberingItem.Id = 269;
            this.changeSectionLineNumberingItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingNoneItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingContinuousItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingRestartNewPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingRestartNewSectionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphSuppressLineNumbersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showLineNumberingFormItem)});
            this.changeSectionLineNumberingItem.Name = global::StringTable.Get(124272);
            // 
            // setSectionLineNumberingNoneItem
            // 
            this.setSectionLineNumberingNoneItem.Id = 270;
            this.setSectionLineNumberingNoneItem.Name = global::StringTable.Get(124335);
            // 
            // setSectionLineNumberingContinuousItem
            // 
            this.setSectionLineNumberingContinuousItem.Id = 271;
            this.setSectionLineNumberingContinuousItem.Name = global::StringTable.Get(124400);
            // 
            // setSectionLineNumberingRestartNewPageItem
            // 
            this.setSectionLineNumberingRestartNewPageItem.Id = 272;
            this.setSectionLineNumberingRestartNewPageItem.Name = global::StringTable.Get(124477);
            // 
            // setSectionLineNumberingRestartNewSectionItem
            // 
            this.setSectionLineNumberingRestartNewSectionItem.Id = 273;
            this.setSectionLineNumberingRestartNewSectionItem.Name = global::StringTable.Get(124562);
            // 
            // toggleParagraphSuppressLineNumbersItem
            // 
            this.toggleParagraphSuppressLineNumbersItem.Id = 274;
            this.toggleParagraphSuppressLineNumbersItem.Name = global::StringTable.Get(124653);
            // 
            // showLineNumberingFormItem
            // 
            this.showLineNumberingFormItem.Id = 275;
            this.showLineNumberingFormItem.Name = global::StringTable.Get(124732);
            // 
            // changePageColorItem
            // 
            this.changePageColorItem.Id = 276;
            this.changePageColorItem.Name = global::StringTable.Get(124785);
            // 
            // barButtonItem38
            // 
            this.barButtonItem38.Caption = global::StringTable.Get(124826);
            this.barButtonItem38.Id = 281;
            this.barButtonItem38.Name = global::StringTable.Get(124826);
            // 
            // repositoryItemFontEdit2
            // 
            this.repositoryItemFontEdit2.AutoHeight = false;
            this.repositoryItemFontEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit2.Name = global::StringTable.Get(124855);
            // 
            // repositoryItemRichEditFontSizeEdit2
            // 
            this.repositoryItemRichEditFontSizeEdit2.AutoHeight = false;
            this.repositoryItemRichEditFontSizeEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditFontSizeEdit2.Control = null;
            this.repositoryItemRichEditFontSizeEdit2.Name = global::StringTable.Get(124902);
            // 
            // repositoryItemRichEditStyleEdit2
            // 
            this.repositoryItemRichEditStyleEdit2.AutoHeight = false;
            this.repositoryItemRichEditStyleEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditStyleEdit2.Control = null;
            this.repositoryItemRichEditStyleEdit2.Name = global::StringTable.Get(124973);
            // 
            // toolTipController
            // 
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_BeforeShow);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropDownButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.undoItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.redoItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.findCheckItem, true)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = global::StringTable.Get(125038);
            this.contextPopupMenu.CloseUp += new System.EventHandler(this.contextPopupMenu_CloseUp);
            // 
            // panelControl
            // 
            this.panelControl.Location = new System.Drawing.Point(546, 26);
            this.panelControl.Name = global::StringTable.Get(125065);
            this.panelControl.Size = new System.Drawing.Size(106, 75);
            this.panelControl.TabIndex = 4;
            // 
            // abbreviationControl
            // 
            this.abbreviationControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.abbreviationControl.ExpansionPlain = null;
            this.abbreviationControl.IsLoading = false;
            this.abbreviationControl.Location = new System.Drawing.Point(0, 389);
            this.abbreviationControl.Name = global::StringTable.Get(125084);
            this.abbreviationControl.Size = new System.Drawing.Size(684, 92);
            this.abbreviationControl.TabIndex = 1;
            this.abbreviationControl.Load += new System.EventHandler(this.abbreviationControl_Load);
            this.abbreviationControl.Enter += new System.EventHandler(this.abbreviationControl_Enter);
            // 
            // richEditBarController
            // 
            this.richEditBarController.BarItems.Add(this.fileNewItem);
            this.richEditBarController.BarItems.Add(this.fileOpenItem);
            this.richEditBarController.BarItems.Add(this.fileSaveItem);
            this.richEditBarController.BarItems.Add(this.fileSaveAsItem);
            this.richEditBarController.BarItems.Add(this.quickPrintItem);
            this.richEditBarController.BarItems.Add(this.printItem);
            this.richEditBarController.BarItems.Add(this.printPreviewItem);
            this.richEditBarController.BarItems.Add(this.undoItem);
            this.richEditBarController.BarItems.Add(this.redoItem);
            this.richEditBarController.BarItems.Add(this.cutItem);
            this.richEditBarController.BarItems.Add(this.copyItem);
            this.richEditBarController.BarItems.Add(this.pasteItem);
            this.richEditBarController.BarItems.Add(this.changeFontNameItem);
            this.richEditBarController.BarItems.Add(this.changeFontSizeItem);
            this.richEditBarController.BarItems.Add(this.changeFontColorItem);
            this.richEditBarController.BarItems.Add(this.changeFontBackColorItem);
            this.richEditBarController.BarItems.Add(this.toggleFontBoldItem);
            this.richEditBarController.BarItems.Add(this.toggleFontItalicItem);
            this.richEditBarController.BarItems.Add(this.toggleFontUnderlineItem);
            this.richEditBarController.BarItems.Add(this.toggleFontStrikeoutItem);
            this.richEditBarController.BarItems.Add(this.toggleFontSuperscriptItem);
            this.richEditBarController.BarItems.Add(this.toggleFontSubscriptItem);
            this.richEditBarController.BarItems.Add(this.changeTextCaseItem);
            this.richEditBarController.BarItems.Add(this.makeTextUpperCaseItem);
            this.richEditBarController.BarItems.Add(this.makeTextLowerCaseItem);
            this.richEditBarController.BarItems.Add(this.toggleTextCaseItem);
            this.richEditBarController.BarItems.Add(this.fontSizeIncreaseItem);
            this.richEditBarController.BarItems.Add(this.fontSizeDecreaseItem);
            this.richEditBarController.BarItems.Add(this.clearFormattingItem);
            this.richEditBarController.BarItems.Add(this.showFontFormItem);
            this.richEditBarController.BarItems.Add(this.toggleParagraphAlignmentLeftItem);
            this.richEditBarController.BarItems.Add(this.toggleParagraphAlignmentCenterItem);
            this.richEditBarController.BarItems.Add(this.toggleParagraphAlignmentRightItem);
            this.richEditBarController.BarItems.Add(this.toggleParagraphAlignmentJustifyItem);
            this.richEditBarController.BarItems.Add(this.changeParagraphLineSpacingItem);
            this.richEditBarController.BarItems.Add(this.setSingleParagraphSpacingItem);
            this.richEditBarController.BarItems.Add(this.setSesquialteralParagraphSpacingItem);
            this.richEditBarController.BarItems.Add(this.setDoubleParagraphSpacingItem);
            this.richEditBarController.BarItems.Add(this.showLineSpacingFormItem);
            this.richEditBarController.BarItems.Add(this.addSpacingBeforeParagraphItem);
            this.richEditBarController.BarItems.Add(this.removeSpacingBeforeParagraphItem);
            this.richEditBarController.BarItems.Add(this.addSpacingAfterParagraphItem);
            this.richEditBarController.BarItems.Add(this.removeSpacingAfterParagraphItem);
            this.richEditBarController.BarItems.Add(this.toggleBulletedListItem);
            this.richEditBarController.BarItems.Add(this.toggleNumberingListItem);
            this.richEditBarController.BarItems.Add(this.toggleMultiLevelListItem);
            this.richEditBarController.BarItems.Add(this.decreaseIndentItem);
            this.richEditBarController.BarItems.Add(this.increaseIndentItem);
            this.richEditBarController.BarItems.Add(this.toggleShowWhitespaceItem);
            this.richEditBarController.BarItems.Add(this.showParagraphFormItem);
            this.richEditBarController.BarItems.Add(this.changeStyleItem);
            this.richEditBarController.BarItems.Add(this.findItem);
            this.richEditBarController.BarItems.Add(this.replaceItem);
            this.richEditBarController.BarItems.Add(this.insertPageBreakItem);
            this.richEditBarController.BarItems.Add(this.insertPictureItem);
            this.richEditBarController.BarItems.Add(this.insertBookmarkItem);
            this.richEditBarController.BarItems.Add(this.insertHyperlinkItem);
            this.richEditBarController.BarItems.Add(this.editPageHeaderItem);
            this.richEditBarController.BarItems.Add(this.editPageFooterItem);
            this.richEditBarController.BarItems.Add(this.insertPageNumberItem);
            this.richEditBarController.BarItems.Add(this.insertPageCountItem);
            this.richEditBarController.BarItems.Add(this.insertSymbolItem);
            this.richEditBarController.BarItems.Add(this.switchToSimpleViewItem);
            this.richEditBarController.BarItems.Add(this.switchToDraftViewItem);
            this.richEditBarController.BarItems.Add(this.switchToPrintLayoutViewItem);
            this.richEditBarController.BarItems.Add(this.toggleShowHorizontalRulerItem);
            this.richEditBarController.BarItems.Add(this.toggleShowVerticalRulerItem);
            this.richEditBarController.BarItems.Add(this.zoomOutItem);
            this.richEditBarController.BarItems.Add(this.zoomInItem);
            this.richEditBarController.BarItems.Add(this.pasteSpecialItem);
            this.richEditBarController.BarItems.Add(this.toggleFontDoubleUnderlineItem);
            this.richEditBarController.BarItems.Add(this.toggleFontDoubleStrikeoutItem);
            this.richEditBarController.BarItems.Add(this.changeTableCellsShadingItem);
            this.richEditBarController.BarItems.Add(this.changeTableBordersItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsBottomBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsTopBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsLeftBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsRightBorderItem);
            this.richEditBarController.BarItems.Add(this.resetTableCellsAllBordersItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsAllBordersItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsOutsideBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsInsideBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsInsideHorizontalBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsInsideVerticalBorderItem);
            this.richEditBarController.BarItems.Add(this.toggleShowTableGridLinesItem);
            this.richEditBarController.BarItems.Add(this.changeTableBorderLineStyleItem);
            this.richEditBarController.BarItems.Add(this.changeTableBorderLineWeightItem);
            this.richEditBarController.BarItems.Add(this.changeTableBorderColorItem);
            this.richEditBarController.BarItems.Add(this.selectTableElementsItem);
            this.richEditBarController.BarItems.Add(this.selectTableCellItem);
            this.richEditBarController.BarItems.Add(this.selectTableColumnItem);
            this.richEditBarController.BarItems.Add(this.selectTableRowItem);
            this.richEditBarController.BarItems.Add(this.selectTableItem);
            this.richEditBarController.BarItems.Add(this.showTablePropertiesFormItem);
            this.richEditBarController.BarItems.Add(this.deleteTableElementsItem);
            this.richEditBarController.BarItems.Add(this.showDeleteTableCellsFormItem);
            this.richEditBarController.BarItems.Add(this.deleteTableColumnsItem);
            this.richEditBarController.BarItems.Add(this.deleteTableRowsItem);
            this.richEditBarController.BarItems.Add(this.deleteTableItem);
            this.richEditBarController.BarItems.Add(this.insertTableRowAboveItem);
            this.richEditBarController.BarItems.Add(this.insertTableRowBelowItem);
            this.richEditBarController.BarItems.Add(this.insertTableColumnToLeftItem);
            this.richEditBarController.BarItems.Add(this.insertTableColumnToRightItem);
            this.richEditBarController.BarItems.Add(this.showInsertTableCellsFormItem);
            this.richEditBarController.BarItems.Add(this.mergeTableCellsItem);
            this.richEditBarController.BarItems.Add(this.showSplitTableCellsForm);
            this.richEditBarController.BarItems.Add(this.splitTableItem);
            this.richEditBarController.BarItems.Add(this.toggleTableAutoFitItem);
            this.richEditBarController.BarItems.Add(this.toggleTableAutoFitContentsItem);
            this.richEditBarController.BarItems.Add(this.toggleTableAutoFitWindowItem);
            this.richEditBarController.BarItems.Add(this.toggleTableFixedColumnWidthItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsTopLeftAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsMiddleLeftAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsBottomLeftAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsTopCenterAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsMiddleCenterAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsBottomCenterAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsTopRightAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsMiddleRightAlignmentItem);
            this.richEditBarController.BarItems.Add(this.toggleTableCellsBottomRightAlignmentItem);
            this.richEditBarController.BarItems.Add(this.showTableOptionsFormItem);
            this.richEditBarController.BarItems.Add(this.insertTableItem);
            this.richEditBarController.BarItems.Add(this.insertTextBoxItem);
            this.richEditBarController.BarItems.Add(this.changeSectionPageMarginsItem);
            this.richEditBarController.BarItems.Add(this.setNormalSectionPageMarginsItem);
            this.richEditBarController.BarItems.Add(this.setNarrowSectionPageMarginsItem);
            this.richEditBarController.BarItems.Add(this.setModerateSectionPageMarginsItem);
            this.richEditBarController.BarItems.Add(this.setWideSectionPageMarginsItem);
            this.richEditBarController.BarItems.Add(this.showPageMarginsSetupFormItem);
            this.richEditBarController.BarItems.Add(this.changeSectionPageOrientationItem);
            this.richEditBarController.BarItems.Add(this.setPortraitPageOrientationItem);
            this.richEditBarController.BarItems.Add(this.setLandscapePageOrientationItem);
            this.richEditBarController.BarItems.Add(this.changeSectionPaperKindItem);
            this.richEditBarController.BarItems.Add(this.changeSectionColumnsItem);
            this.richEditBarController.BarItems.Add(this.setSectionOneColumnItem);
            this.richEditBarController.BarItems.Add(this.setSectionTwoColumnsItem);
            this.richEditBarController.BarItems.Add(this.setSectionThreeColumnsItem);
            this.richEditBarController.BarItems.Add(this.showColumnsSetupFormItem);
            this.richEditBarController.BarItems.Add(this.insertBreakItem);
            this.richEditBarController.BarItems.Add(this.insertPageBreakItem2);
            this.richEditBarController.BarItems.Add(this.insertColumnBreakItem);
            this.richEditBarController.BarItems.Add(this.insertSectionBreakNextPageItem);
            this.richEditBarController.BarItems.Add(this.insertSectionBreakEvenPageItem);
            this.richEditBarController.BarItems.Add(this.insertSectionBreakOddPageItem);
            this.richEditBarController.BarItems.Add(this.changeSectionLineNumberingItem);
            this.richEditBarController.BarItems.Add(this.setSectionLineNumberingNoneItem);
            this.richEditBarController.BarItems.Add(this.setSectionLineNumberingContinuousItem);
            this.richEditBarController.BarItems.Add(this.setSectionLineNumberingRestartNewPageItem);
            this.richEditBarController.BarItems.Add(this.setSectionLineNumberingRestartNewSectionItem);
            this.richEditBarController.BarItems.Add(this.toggleParagraphSuppressLineNumbersItem);
            this.richEditBarController.BarItems.Add(this.showLineNumberingFormItem);
            this.richEditBarController.BarItems.Add(this.changePageColorItem);
            this.richEditBarController.Control = this.richEditControl;
            // 
            // insertPageBreakItem2
            // 
            this.insertPageBreakItem2.Id = -1;
            this.insertPageBreakItem2.Name = global::StringTable.Get(125117);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            // 
            // timer2
            // 
            this.timer2.Interval = 1500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // richEditControl
            // 
            this.richEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl.Location = new System.Drawing.Point(0, 217);
            this.richEditControl.MenuManager = this.barManager;
            this.richEditControl.Name = global::StringTable.Get(125158);
            this.richEditControl.Options.AutoCorrect.DetectUrls = false;
            this.richEditControl.Options.AutoCorrect.ReplaceTextAsYouType = false;
            this.richEditControl.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.Bookmarks = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.HeadersFooters = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.ParagraphStyle = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.ParagraphTabs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.Sections = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.Tables = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.DocumentCapabilities.TableStyle = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditControl.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.richEditControl.Options.MailMerge.KeepLastParagraph = false;
            this.richEditControl.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.barManager.SetPopupContextMenu(this.richEditControl, this.contextPopupMenu);
            this.richEditControl.Size = new System.Drawing.Size(684, 172);
            this.richEditControl.TabIndex = 0;
            this.richEditControl.ToolTipController = this.toolTipController;
            this.richEditControl.SelectionChanged += new System.EventHandler(this.richEditControl_SelectionChanged);
            this.richEditControl.ZoomChanged += new System.EventHandler(this.richEditControl_ZoomChanged);
            this.richEditControl.UnhandledException += new DevExpress.XtraRichEdit.RichEditUnhandledExceptionEventHandler(this.richEditControl_UnhandledException);
            this.richEditControl.DoubleClick += new System.EventHandler(this.richEditControl_DoubleClick);
            this.richEditControl.Enter += new System.EventHandler(this.richEditControl_Enter);
            this.richEditControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richEditControl_KeyDown);
            this.richEditControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richEditControl_MouseDown);
            // 
            // CommandDisplayDetailsControl
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richEditControl);
            this.Controls.Add(this.abbreviationControl);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = global::StringTable.Get(125187);
            this.Size = new System.Drawing.Size(684, 511);
            this.Load += new System.EventHandler(this.CommandDisplayDetailsControl_Load);
            this.Enter += new System.EventHandler(this.CommandDisplayDetailsControl_Enter);
            this.Leave += new System.EventHandler(this.CommandDisplayDetailsControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBorderLineStyle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBorderLineWeight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarController)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
