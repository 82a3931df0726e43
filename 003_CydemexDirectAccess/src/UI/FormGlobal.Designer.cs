using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.Forms;
using Timer = System.Windows.Forms.Timer;
namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// This is the main form of the application
    /// </summary>
    public partial class FormGlobal : RibbonForm, IGlobalView
    {
        /// <summary>
        /// Image indexes are positions in the image collections, so reordering a collection changes
        /// the icons shown.
        /// </summary>
        private void InitializeComponent() {
            this._components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGlobal));
            this._ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this._applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this._components);
            this._popupControlDocumentation = new DevExpress.XtraBars.PopupControlContainer(this._components);
            this._btnDocCloseArrow = new DevExpress.XtraEditors.SimpleButton();
            this._imageCollectionSmall = new DevExpress.Utils.ImageCollection(this._components);
            this.bbMenuItemEditDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbMenuItemDuplicate = new DevExpress.XtraBars.BarButtonItem();
            this.bbMenuItemSimple = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.bbMenuItemProperties = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.SimpleDetailsPopupCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._popupControlPanelDocumentation = new DevExpress.XtraBars.PopupControlContainer(this._components);
            this._xPnlDocNavigation = new DevExpress.XtraEditors.PanelControl();
            this._lblDocTitle = new DevExpress.XtraEditors.LabelControl();
            this._meDocNavigation = new DevExpress.XtraEditors.PanelControl();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonEditSubMenu = new DevExpress.XtraBars.PopupMenu(this._components);
            this.bbPaste = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonSimpleSubMenu = new DevExpress.XtraBars.PopupMenu(this._components);
            this.barButtonItem112 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem84 = new DevExpress.XtraBars.BarButtonItem();
            this.bbBackup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem130 = new DevExpress.XtraBars.BarButtonItem();
            this.bbDesign = new DevExpress.XtraBars.BarButtonItem();
            this.bbModMgr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.bbLockdown = new DevExpress.XtraBars.BarButtonItem();
            this.bbOnForWindow = new DevExpress.XtraBars.BarButtonItem();
            this.bbFunCS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.bbPhraseExpander = new DevExpress.XtraBars.BarButtonItem();
            this.bbAnnounceMessages = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarCheckItem();
            this.bbCurrentMacro = new DevExpress.XtraBars.BarStaticItem();
            this.bbMacroState = new DevExpress.XtraBars.BarStaticItem();
            this.bbMacroStart = new DevExpress.XtraBars.BarButtonItem();
            this.bbMacroEnd = new DevExpress.XtraBars.BarButtonItem();
            this.bbMacroExecList = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem86 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem91 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem95 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem97 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem98 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem103 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem104 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem105 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem106 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem108 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem113 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem114 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuAnnounce = new DevExpress.XtraBars.PopupMenu(this._components);
            this.barButtonItem116 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem115 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem117 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem118 = new DevExpress.XtraBars.BarButtonItem();
            this._tile_colorful_List = new DevExpress.Utils.ImageCollection(this._components);
            this._ribbonNewPhrasePage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._NewPhrasePageGroupActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonPageGroupBackup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonPageGroupMacroActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._NewPhrasePageGroupManageActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._NewPhrasePageGroupTraining = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonManageActionPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._ribbonPageGroupManageActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonPageGroupOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonWindowPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._NewPhrasePageGroupWindow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemLookUpEdit_NewPhrase_Roots = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this._commandsToolTipController = new DevExpress.Utils.ToolTipController(this._components);
            this.popupMenuGroup2 = new DevExpress.XtraBars.PopupMenu(this._components);
            this.popupMenuLockdown = new DevExpress.XtraBars.PopupMenu(this._components);
            this._panelControlDocumentationViewContainer = new DevExpress.XtraEditors.PanelControl();
            this._pnlDocBottom = new DevExpress.XtraEditors.PanelControl();
            this._btnDocShowInHelpCenter = new DevExpress.XtraEditors.SimpleButton();
            this._lblDocTips = new DevExpress.XtraEditors.LabelControl();
            this._pnlDocTop = new DevExpress.XtraEditors.PanelControl();
            this._picDocCloseButton = new DevExpress.XtraEditors.PictureEdit();
            this._lblDocumentation = new DevExpress.XtraEditors.LabelControl();
            this._pnlDocCenter = new DevExpress.XtraEditors.PanelControl();
            this._lblDocArticle = new DevExpress.XtraEditors.LabelControl();
            this._picDocCloseArrow = new DevExpress.XtraEditors.PictureEdit();
            this._gettingStartedControl = new GettingStartedControl();
            this._xtraTabControlViewContainer = new DevExpress.XtraTab.XtraTabControl();
            this._xtraTabPageClip = new DevExpress.XtraTab.XtraTabPage();
            this._xtraTabPageCmds = new DevExpress.XtraTab.XtraTabPage();
            this._imageCollectionLarge = new DevExpress.Utils.ImageCollection(this._components);
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this._structNotifyIcon = new System.Windows.Forms.NotifyIcon(this._components);
            this.contextMenuGroup2 = new DevExpress.XtraBars.PopupMenu(this._components);
            this._imageCollectionSmartTemplates = new DevExpress.Utils.ImageCollection(this._components);
            this._docTooltipController = new DevExpress.Utils.DefaultToolTipController(this._components);
            this._panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this._textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this._clipHistoryControl = new ClipboardHistoryControl();
            this._cmdDetailsControl = new CommandDisplayDetailsControl();
            this._tablessControlTimer = new Timer(this._components);
            this._layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutGroupRight = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemDocumentationContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.SplitterItem();
            this._layoutGroupDocumentation = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutGroupOtherCommands = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemCommands = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemAppFinder = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.SplitterItem();
            this._tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this._layoutControlTabGroupClip = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemClipHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlTabGroupTemplate = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemSmartTemplates = new DevExpress.XtraLayout.LayoutControlItem();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this._components);
            ((System.ComponentModel.ISupportInitialize)(this._ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupControlDocumentation)).BeginInit();
            this._popupControlDocumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupControlPanelDocumentation)).BeginInit();
            this._popupControlPanelDocumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._xPnlDocNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._meDocNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonEditSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonSimpleSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAnnounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile_colorful_List)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_NewPhrase_Roots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLockdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlDocumentationViewContainer)).BeginInit();
            this._panelControlDocumentationViewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocBottom)).BeginInit();
            this._pnlDocBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocTop)).BeginInit();
            this._pnlDocTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picDocCloseButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocCenter)).BeginInit();
            this._pnlDocCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picDocCloseArrow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xtraTabControlViewContainer)).BeginInit();
            this._xtraTabControlViewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionSmartTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControl1)).BeginInit();
            this._panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl1)).BeginInit();
            this._layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemDocumentationContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupDocumentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupOtherCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemAppFinder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlTabGroupClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemClipHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlTabGroupTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemSmartTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // _ribbon
            // 
            this._ribbon.ApplicationButtonDropDownControl = this._applicationMenu;
            resources.ApplyResources(this._ribbon, "_ribbon");
            this._ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("_ribbon.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("_ribbon.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("_ribbon.Categories2")))});
            this._ribbon.ExpandCollapseItem.Id = 0;
            this._ribbon.Images = this._imageCollectionSmall;
            this._ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ribbon.ExpandCollapseItem,
            this.barButtonItem51,
            this.bbPaste,
            this.bbBackup,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem130,
            this.bbDesign,
            this.bbModMgr,
            this.barButtonItem22,
            this.bbLockdown,
            this.bbOnForWindow,
            this.bbFunCS,
            this.barButtonItem39,
            this.bbMenuItemProperties,
            this.barButtonItem32,
            this.bbPhraseExpander,
            this.bbAnnounceMessages,
            this.barButtonItem25,
            this.barButtonItem28,
            this.barButtonItem37,
            this.barStaticItem2,
            this.barButtonItem7,
            this.barButtonItem14,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem47,
            this.barButtonItem44,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem9,
            this.barButtonItem48,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonGroup1,
            this.barButtonItem55,
            this.barButtonItem56,
            this.barButtonItem57,
            this.barButtonItem58,
            this.barButtonItem59,
            this.barButtonItem62,
            this.barButtonItem63,
            this.bbMenuItemEditDetails,
            this.bbMenuItemDuplicate,
            this.bbCurrentMacro,
            this.bbMenuItemSimple,
            this.bbMacroState,
            this.bbMacroStart,
            this.bbMacroEnd,
            this.bbMacroExecList,
            this.barButtonItem82,
            this.barButtonItem83,
            this.barButtonItem84,
            this.SimpleDetailsPopupCheckItem,
            this.barButtonItem86,
            this.barButtonItem88,
            this.barButtonItem5,
            this.barButtonItem89,
            this.barButtonItem90,
            this.barButtonItem91,
            this.barButtonItem94,
            this.barButtonItem95,
            this.barButtonItem96,
            this.barButtonItem97,
            this.barButtonItem18,
            this.barButtonItem98,
            this.barButtonItem112,
            this.barStaticItem1,
            this.barButtonItem103,
            this.barButtonItem104,
            this.barButtonItem105,
            this.barButtonItem106,
            this.barButtonItem108,
            this.barButtonItem113,
            this.barButtonItem114,
            this.barButtonItem115,
            this.barButtonItem116,
            this.barButtonItem117,
            this.barButtonItem118});
            this._ribbon.LargeImages = this._tile_colorful_List;
            this._ribbon.MaxItemId = 125;
            this._ribbon.Name = "_ribbon";
            this._ribbon.PageHeaderItemLinks.Add(this.barButtonItem86);
            this._ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this._ribbonNewPhrasePage,
            this.ribbonManageActionPage,
            this._ribbonWindowPage});
            this._ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit_NewPhrase_Roots});
            this._ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this._ribbon.ShowToolbarCustomizeItem = false;
            this._ribbon.StatusBar = this._ribbonStatusBar;
            this._ribbon.Toolbar.ShowCustomizeItem = false;
            this._ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this._ribbon.ToolTipController = this._commandsToolTipController;
            this._ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this._ribbon_ShowCustomizationMenu);
            // 
            // _applicationMenu
            // 
            this._applicationMenu.BottomPaneControlContainer = this._popupControlDocumentation;
            this._applicationMenu.ItemLinks.Add(this.bbMenuItemEditDetails);
            this._applicationMenu.ItemLinks.Add(this.barStaticItem1);
            this._applicationMenu.ItemLinks.Add(this.bbMenuItemDuplicate);
            this._applicationMenu.ItemLinks.Add(this.bbMenuItemSimple);
            this._applicationMenu.ItemLinks.Add(this.barButtonItem5);
            this._applicationMenu.ItemLinks.Add(this.barButtonItem14, true);
            this._applicationMenu.ItemLinks.Add(this.bbMenuItemProperties);
            this._applicationMenu.ItemLinks.Add(this.barButtonItem18, true);
            this._applicationMenu.ItemLinks.Add(this.SimpleDetailsPopupCheckItem);
            this._applicationMenu.Name = "_applicationMenu";
            this._applicationMenu.Ribbon = this._ribbon;
            this._applicationMenu.RightPaneControlContainer = this._popupControlPanelDocumentation;
            this._applicationMenu.ShowRightPane = true;
            // 
            // _popupControlDocumentation
            // 
            this._docTooltipController.SetAllowHtmlText(this._popupControlDocumentation, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_popupControlDocumentation.AllowHtmlText"))));
            this._popupControlDocumentation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_popupControlDocumentation.Appearance.BackColor")));
            this._popupControlDocumentation.Appearance.Options.UseBackColor = true;
            this._popupControlDocumentation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._popupControlDocumentation.Controls.Add(this._btnDocCloseArrow);
            resources.ApplyResources(this._popupControlDocumentation, "_popupControlDocumentation");
            this._popupControlDocumentation.Name = "_popupControlDocumentation";
            this._popupControlDocumentation.Ribbon = this._ribbon;
            // 
            // _btnDocCloseArrow
            // 
            this._btnDocCloseArrow.AllowFocus = false;
            this._btnDocCloseArrow.ImageIndex = 37;
            this._btnDocCloseArrow.ImageList = this._imageCollectionSmall;
            resources.ApplyResources(this._btnDocCloseArrow, "_btnDocCloseArrow");
            this._btnDocCloseArrow.Name = "_btnDocCloseArrow";
            this._btnDocCloseArrow.Click += new System.EventHandler(this._btnDocCloseArrow_Click);
            // 
            // _imageCollectionSmall
            // 
            this._imageCollectionSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollectionSmall.ImageStream")));
            this._imageCollectionSmall.Images.SetKeyName(0, "");
            this._imageCollectionSmall.Images.SetKeyName(1, "new2_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(2, "phraseexpander_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(3, "newprs_16x16.png");
            this._imageCollectionSmall.Images.SetKeyName(4, "newphrase16.gif");
            this._imageCollectionSmall.Images.SetKeyName(5, "star_yellow_new.gif");
            this._imageCollectionSmall.Images.SetKeyName(6, "lastused_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(7, "phraseexpander16.gif");
            this._imageCollectionSmall.Images.SetKeyName(8, "ignore_16.gif");
            this._imageCollectionSmall.Images.SetKeyName(9, "bar.gif");
            this._imageCollectionSmall.Images.SetKeyName(10, "ignore_16.gif");
            this._imageCollectionSmall.Images.SetKeyName(11, "reset_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(12, "autocorrect_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(13, "cmd_autocorrect16.gif");
            this._imageCollectionSmall.Images.SetKeyName(14, "DuplicatexCommand16.gif");
            this._imageCollectionSmall.Images.SetKeyName(15, "edit_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(16, "script_code_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(17, "editcode_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(18, "close_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(19, "View_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(20, "delete_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(21, "goto_def_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(22, "visual_csharp_16.gif");
            this._imageCollectionSmall.Images.SetKeyName(23, "edit_file_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(24, "ignore_16.gif");
            this._imageCollectionSmall.Images.SetKeyName(25, "goto_source_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(26, "bar.gif");
            this._imageCollectionSmall.Images.SetKeyName(27, "macro_code_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(28, "fun_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(29, "set.gif");
            this._imageCollectionSmall.Images.SetKeyName(30, "Robin.gif");
            this._imageCollectionSmall.Images.SetKeyName(31, "Morgan.gif");
            this._imageCollectionSmall.Images.SetKeyName(32, "edit_fun16.gif");
            this._imageCollectionSmall.Images.SetKeyName(33, "editlibrarylevel_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(34, "rename_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(35, "details_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(36, "close_16x162.gif");
            this._imageCollectionSmall.Images.SetKeyName(37, "cmd_close16.gif");
            this._imageCollectionSmall.Images.SetKeyName(38, "arrow_down_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(39, "showphrases_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(40, "note_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(41, "note2_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(42, "play16.gif");
            this._imageCollectionSmall.Images.SetKeyName(43, "cmd_record16.gif");
            this._imageCollectionSmall.Images.SetKeyName(44, "filter_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(45, "search_16x161.gif");
            this._imageCollectionSmall.Images.SetKeyName(46, "search_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(47, "View_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(48, "phraseexpander1.gif");
            this._imageCollectionSmall.Images.SetKeyName(49, "detailsopen_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(50, "detailsclosed_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(51, "visual_basic_16.gif");
            this._imageCollectionSmall.Images.SetKeyName(52, "insert_macro_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(53, "exit_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(54, "megaphone_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(55, "megaphone_inv_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(56, "refresh2_16x16.gif");
            this._imageCollectionSmall.Images.SetKeyName(57, "smile_16x16.gif");
            // 
            // bbMenuItemEditDetails
            // 
            resources.ApplyResources(this.bbMenuItemEditDetails, "bbMenuItemEditDetails");
            this.bbMenuItemEditDetails.Id = 72;
            this.bbMenuItemEditDetails.ImageIndex = 34;
            this.bbMenuItemEditDetails.LargeImageIndex = 18;
            this.bbMenuItemEditDetails.Name = "bbMenuItemEditDetails";
            this.bbMenuItemEditDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMenuItemEditDetails_ItemClick);
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 113;
            this.barStaticItem1.LargeImageIndex = 30;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem1_ItemClick);
            // 
            // bbMenuItemDuplicate
            // 
            resources.ApplyResources(this.bbMenuItemDuplicate, "bbMenuItemDuplicate");
            this.bbMenuItemDuplicate.Id = 73;
            this.bbMenuItemDuplicate.ImageIndex = 39;
            this.bbMenuItemDuplicate.LargeImageIndex = 23;
            this.bbMenuItemDuplicate.Name = "bbMenuItemDuplicate";
            this.bbMenuItemDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMenuItemDuplicate_ItemClick);
            // 
            // bbMenuItemSimple
            // 
            resources.ApplyResources(this.bbMenuItemSimple, "bbMenuItemSimple");
            this.bbMenuItemSimple.Id = 75;
            this.bbMenuItemSimple.ImageIndex = 42;
            this.bbMenuItemSimple.LargeImageIndex = 22;
            this.bbMenuItemSimple.Name = "bbMenuItemSimple";
            this.bbMenuItemSimple.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMenuItemSimple_ItemClick);
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 89;
            this.barButtonItem5.LargeImageIndex = 25;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem14
            // 
            resources.ApplyResources(this.barButtonItem14, "barButtonItem14");
            this.barButtonItem14.Id = 43;
            this.barButtonItem14.ImageIndex = 22;
            this.barButtonItem14.LargeImageIndex = 12;
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // bbMenuItemProperties
            // 
            resources.ApplyResources(this.bbMenuItemProperties, "bbMenuItemProperties");
            this.bbMenuItemProperties.Id = 26;
            this.bbMenuItemProperties.ImageIndex = 7;
            this.bbMenuItemProperties.LargeImageIndex = 0;
            this.bbMenuItemProperties.Name = "bbMenuItemProperties";
            this.bbMenuItemProperties.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbMenuItemProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMenuItemProperties_ItemClick);
            // 
            // barButtonItem18
            // 
            resources.ApplyResources(this.barButtonItem18, "barButtonItem18");
            this.barButtonItem18.Id = 109;
            this.barButtonItem18.LargeImageIndex = 28;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem18_ItemClick);
            // 
            // SimpleDetailsPopupCheckItem
            // 
            resources.ApplyResources(this.SimpleDetailsPopupCheckItem, "SimpleDetailsPopupCheckItem");
            this.SimpleDetailsPopupCheckItem.Id = 85;
            this.SimpleDetailsPopupCheckItem.LargeImageIndex = 24;
            this.SimpleDetailsPopupCheckItem.Name = "SimpleDetailsPopupCheckItem";
            this.SimpleDetailsPopupCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SimpleDetailsPopupCheckItem_CheckedChanged);
            // 
            // _popupControlPanelDocumentation
            // 
            this._docTooltipController.SetAllowHtmlText(this._popupControlPanelDocumentation, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_popupControlPanelDocumentation.AllowHtmlText"))));
            this._popupControlPanelDocumentation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_popupControlPanelDocumentation.Appearance.BackColor")));
            this._popupControlPanelDocumentation.Appearance.Options.UseBackColor = true;
            this._popupControlPanelDocumentation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._popupControlPanelDocumentation.Controls.Add(this._xPnlDocNavigation);
            this._popupControlPanelDocumentation.Controls.Add(this._lblDocTitle);
            this._popupControlPanelDocumentation.Controls.Add(this._meDocNavigation);
            resources.ApplyResources(this._popupControlPanelDocumentation, "_popupControlPanelDocumentation");
            this._popupControlPanelDocumentation.Name = "_popupControlPanelDocumentation";
            this._popupControlPanelDocumentation.Ribbon = this._ribbon;
            // 
            // _xPnlDocNavigation
            // 
            this._docTooltipController.SetAllowHtmlText(this._xPnlDocNavigation, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_xPnlDocNavigation.AllowHtmlText"))));
            this._xPnlDocNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this._xPnlDocNavigation, "_xPnlDocNavigation");
            this._xPnlDocNavigation.Name = "_xPnlDocNavigation";
            // 
            // _lblDocTitle
            // 
            this._lblDocTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            resources.ApplyResources(this._lblDocTitle, "_lblDocTitle");
            this._lblDocTitle.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            this._lblDocTitle.LineVisible = true;
            this._lblDocTitle.Name = "_lblDocTitle";
            // 
            // _meDocNavigation
            // 
            this._docTooltipController.SetAllowHtmlText(this._meDocNavigation, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_meDocNavigation.AllowHtmlText"))));
            this._meDocNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this._meDocNavigation, "_meDocNavigation");
            this._meDocNavigation.Name = "_meDocNavigation";
            // 
            // barButtonItem51
            // 
            this.barButtonItem51.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItem51, "barButtonItem51");
            this.barButtonItem51.DropDownControl = this.ribbonEditSubMenu;
            this.barButtonItem51.Id = 4;
            this.barButtonItem51.ImageIndex = 1;
            this.barButtonItem51.LargeImageIndex = 8;
            this.barButtonItem51.Name = "barButtonItem51";
            // 
            // ribbonEditSubMenu
            // 
            this.ribbonEditSubMenu.ItemLinks.Add(this.bbPaste);
            this.ribbonEditSubMenu.Name = "ribbonEditSubMenu";
            this.ribbonEditSubMenu.Ribbon = this._ribbon;
            // 
            // bbPaste
            // 
            this.bbPaste.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.bbPaste, "bbPaste");
            this.bbPaste.DropDownControl = this.ribbonSimpleSubMenu;
            this.bbPaste.Id = 5;
            this.bbPaste.ImageIndex = 1;
            this.bbPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))));
            this.bbPaste.LargeGlyph = Properties.Resources.newphraseplus32;
            this.bbPaste.LargeImageIndex = 1;
            this.bbPaste.Name = "bbPaste";
            this.bbPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPaste_ItemClick);
            // 
            // ribbonSimpleSubMenu
            // 
            this.ribbonSimpleSubMenu.ItemLinks.Add(this.barButtonItem112);
            this.ribbonSimpleSubMenu.ItemLinks.Add(this.barButtonItem82);
            this.ribbonSimpleSubMenu.ItemLinks.Add(this.barButtonItem83);
            this.ribbonSimpleSubMenu.ItemLinks.Add(this.barButtonItem84);
            this.ribbonSimpleSubMenu.Name = "ribbonSimpleSubMenu";
            this.ribbonSimpleSubMenu.Ribbon = this._ribbon;
            // 
            // barButtonItem112
            // 
            resources.ApplyResources(this.barButtonItem112, "barButtonItem112");
            this.barButtonItem112.Id = 112;
            this.barButtonItem112.ImageIndex = 1;
            this.barButtonItem112.Name = "barButtonItem112";
            this.barButtonItem112.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPaste_ItemClick);
            // 
            // barButtonItem82
            // 
            resources.ApplyResources(this.barButtonItem82, "barButtonItem82");
            this.barButtonItem82.Id = 82;
            this.barButtonItem82.ImageIndex = 40;
            this.barButtonItem82.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.A))));
            this.barButtonItem82.Name = "barButtonItem82";
            this.barButtonItem82.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem82_ItemClick);
            // 
            // barButtonItem83
            // 
            resources.ApplyResources(this.barButtonItem83, "barButtonItem83");
            this.barButtonItem83.Id = 83;
            this.barButtonItem83.ImageIndex = 41;
            this.barButtonItem83.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.I))));
            this.barButtonItem83.Name = "barButtonItem83";
            this.barButtonItem83.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem83_ItemClick);
            // 
            // barButtonItem84
            // 
            resources.ApplyResources(this.barButtonItem84, "barButtonItem84");
            this.barButtonItem84.Id = 84;
            this.barButtonItem84.ImageIndex = 3;
            this.barButtonItem84.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.M))));
            this.barButtonItem84.Name = "barButtonItem84";
            this.barButtonItem84.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem84_ItemClick);
            // 
            // bbBackup
            // 
            resources.ApplyResources(this.bbBackup, "bbBackup");
            this.bbBackup.Id = 9;
            this.bbBackup.ImageIndex = 2;
            this.bbBackup.Name = "bbBackup";
            this.bbBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbBackup_ItemClick);
            // 
            // barButtonItem10
            // 
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.Id = 10;
            this.barButtonItem10.ImageIndex = 15;
            this.barButtonItem10.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D))));
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            // 
            // barButtonItem11
            // 
            resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
            this.barButtonItem11.Id = 11;
            this.barButtonItem11.ImageIndex = 20;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barButtonItem12
            // 
            resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
            this.barButtonItem12.Id = 12;
            this.barButtonItem12.ImageIndex = 0;
            this.barButtonItem12.LargeImageIndex = 16;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
            // 
            // barButtonItem130
            // 
            resources.ApplyResources(this.barButtonItem130, "barButtonItem130");
            this.barButtonItem130.Id = 14;
            this.barButtonItem130.ImageIndex = 6;
            this.barButtonItem130.LargeImageIndex = 2;
            this.barButtonItem130.Name = "barButtonItem130";
            this.barButtonItem130.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem130_ItemClick);
            // 
            // bbDesign
            // 
            resources.ApplyResources(this.bbDesign, "bbDesign");
            this.bbDesign.Id = 15;
            this.bbDesign.ImageIndex = 18;
            this.bbDesign.LargeImageIndex = 8;
            this.bbDesign.Name = "bbDesign";
            this.bbDesign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbDesign_ItemClick);
            // 
            // bbModMgr
            // 
            resources.ApplyResources(this.bbModMgr, "bbModMgr");
            this.bbModMgr.Id = 16;
            this.bbModMgr.ImageIndex = 12;
            this.bbModMgr.LargeImageIndex = 32;
            this.bbModMgr.Name = "bbModMgr";
            this.bbModMgr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbModMgr_ItemClick);
            // 
            // barButtonItem22
            // 
            resources.ApplyResources(this.barButtonItem22, "barButtonItem22");
            this.barButtonItem22.Id = 17;
            this.barButtonItem22.ImageIndex = 31;
            this.barButtonItem22.LargeImageIndex = 20;
            this.barButtonItem22.Name = "barButtonItem22";
            // 
            // bbLockdown
            // 
            resources.ApplyResources(this.bbLockdown, "bbLockdown");
            this.bbLockdown.Id = 18;
            this.bbLockdown.ImageIndex = 11;
            this.bbLockdown.Name = "bbLockdown";
            // 
            // bbOnForWindow
            // 
            resources.ApplyResources(this.bbOnForWindow, "bbOnForWindow");
            this.bbOnForWindow.Id = 19;
            this.bbOnForWindow.ImageIndex = 6;
            this.bbOnForWindow.Name = "bbOnForWindow";
            // 
            // bbFunCS
            // 
            resources.ApplyResources(this.bbFunCS, "bbFunCS");
            this.bbFunCS.Id = 22;
            this.bbFunCS.ImageIndex = 35;
            this.bbFunCS.Name = "bbFunCS";
            // 
            // barButtonItem39
            // 
            resources.ApplyResources(this.barButtonItem39, "barButtonItem39");
            this.barButtonItem39.Id = 23;
            this.barButtonItem39.ImageIndex = 11;
            this.barButtonItem39.Name = "barButtonItem39";
            this.barButtonItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem39_ItemClick);
            // 
            // barButtonItem32
            // 
            resources.ApplyResources(this.barButtonItem32, "barButtonItem32");
            this.barButtonItem32.Id = 27;
            this.barButtonItem32.ImageIndex = 17;
            this.barButtonItem32.LargeImageIndex = 33;
            this.barButtonItem32.Name = "barButtonItem32";
            this.barButtonItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem32_ItemClick);
            // 
            // bbPhraseExpander
            // 
            resources.ApplyResources(this.bbPhraseExpander, "bbPhraseExpander");
            this.bbPhraseExpander.Id = 28;
            this.bbPhraseExpander.ImageIndex = 13;
            this.bbPhraseExpander.Name = "bbPhraseExpander";
            this.bbPhraseExpander.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPhraseExpander_ItemClick);
            // 
            // bbAnnounceMessages
            // 
            resources.ApplyResources(this.bbAnnounceMessages, "bbAnnounceMessages");
            this.bbAnnounceMessages.Id = 29;
            this.bbAnnounceMessages.ImageIndex = 23;
            this.bbAnnounceMessages.Name = "bbAnnounceMessages";
            this.bbAnnounceMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAnnounceMessages_ItemClick);
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.ActAsDropDown = true;
            resources.ApplyResources(this.barButtonItem25, "barButtonItem25");
            this.barButtonItem25.Id = 35;
            this.barButtonItem25.ImageIndex = 19;
            this.barButtonItem25.Name = "barButtonItem25";
            // 
            // barButtonItem28
            // 
            resources.ApplyResources(this.barButtonItem28, "barButtonItem28");
            this.barButtonItem28.Id = 36;
            this.barButtonItem28.ImageIndex = 24;
            this.barButtonItem28.Name = "barButtonItem28";
            this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem28_ItemClick);
            // 
            // barButtonItem37
            // 
            resources.ApplyResources(this.barButtonItem37, "barButtonItem37");
            this.barButtonItem37.Id = 37;
            this.barButtonItem37.ImageIndex = 4;
            this.barButtonItem37.Name = "barButtonItem37";
            this.barButtonItem37.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem37_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 41;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 42;
            this.barButtonItem7.ImageIndex = 8;
            this.barButtonItem7.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))));
            this.barButtonItem7.LargeImageIndex = 4;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem26
            // 
            resources.ApplyResources(this.barButtonItem26, "barButtonItem26");
            this.barButtonItem26.Id = 45;
            this.barButtonItem26.ImageIndex = 21;
            this.barButtonItem26.LargeImageIndex = 11;
            this.barButtonItem26.Name = "barButtonItem26";
            this.barButtonItem26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem26_ItemClick);
            // 
            // barButtonItem27
            // 
            resources.ApplyResources(this.barButtonItem27, "barButtonItem27");
            this.barButtonItem27.Id = 46;
            this.barButtonItem27.ImageIndex = 25;
            this.barButtonItem27.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.G))));
            this.barButtonItem27.LargeImageIndex = 19;
            this.barButtonItem27.Name = "barButtonItem27";
            this.barButtonItem27.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem27_ItemClick);
            // 
            // barButtonItem47
            // 
            resources.ApplyResources(this.barButtonItem47, "barButtonItem47");
            this.barButtonItem47.Id = 47;
            this.barButtonItem47.ImageIndex = 26;
            this.barButtonItem47.Name = "barButtonItem47";
            this.barButtonItem47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem47_ItemClick);
            // 
            // barButtonItem44
            // 
            resources.ApplyResources(this.barButtonItem44, "barButtonItem44");
            this.barButtonItem44.Id = 52;
            this.barButtonItem44.ImageIndex = 32;
            this.barButtonItem44.Name = "barButtonItem44";
            // 
            // barButtonItem45
            // 
            resources.ApplyResources(this.barButtonItem45, "barButtonItem45");
            this.barButtonItem45.Id = 53;
            this.barButtonItem45.ImageIndex = 13;
            this.barButtonItem45.LargeImageIndex = 9;
            this.barButtonItem45.Name = "barButtonItem45";
            // 
            // barButtonItem46
            // 
            resources.ApplyResources(this.barButtonItem46, "barButtonItem46");
            this.barButtonItem46.Id = 54;
            this.barButtonItem46.ImageIndex = 27;
            this.barButtonItem46.Name = "barButtonItem46";
            this.barButtonItem46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem46_ItemClick);
            // 
            // barButtonItem9
            // 
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
            this.barButtonItem9.Checked = true;
            this.barButtonItem9.Id = 55;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem48
            // 
            resources.ApplyResources(this.barButtonItem48, "barButtonItem48");
            this.barButtonItem48.Id = 56;
            this.barButtonItem48.ImageIndex = 29;
            this.barButtonItem48.Name = "barButtonItem48";
            this.barButtonItem48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem48_ItemClick);
            // 
            // barButtonItem52
            // 
            resources.ApplyResources(this.barButtonItem52, "barButtonItem52");
            this.barButtonItem52.Id = 57;
            this.barButtonItem52.ImageIndex = 28;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem52_ItemClick);
            // 
            // barButtonItem53
            // 
            resources.ApplyResources(this.barButtonItem53, "barButtonItem53");
            this.barButtonItem53.Id = 58;
            this.barButtonItem53.ImageIndex = 43;
            this.barButtonItem53.Name = "barButtonItem53";
            this.barButtonItem53.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem53_ItemClick);
            // 
            // barButtonGroup1
            // 
            resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
            this.barButtonGroup1.Id = 59;
            this.barButtonGroup1.ImageIndex = 30;
            this.barButtonGroup1.Name = "barButtonGroup1";
            this.barButtonGroup1.GetItemData += new System.EventHandler(this.barButtonGroup1_CustomGetItemData);
            this.barButtonGroup1.CloseUp += new System.EventHandler(this.barButtonGroup1_CustomCloseUp);
            // 
            // barButtonItem55
            // 
            resources.ApplyResources(this.barButtonItem55, "barButtonItem55");
            this.barButtonItem55.Id = 63;
            this.barButtonItem55.Name = "barButtonItem55";
            this.barButtonItem55.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem55_ItemClick);
            // 
            // barButtonItem56
            // 
            resources.ApplyResources(this.barButtonItem56, "barButtonItem56");
            this.barButtonItem56.Id = 64;
            this.barButtonItem56.ImageIndex = 37;
            this.barButtonItem56.LargeImageIndex = 21;
            this.barButtonItem56.Name = "barButtonItem56";
            this.barButtonItem56.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem56_ItemClick);
            // 
            // barButtonItem57
            // 
            resources.ApplyResources(this.barButtonItem57, "barButtonItem57");
            this.barButtonItem57.Id = 66;
            this.barButtonItem57.Name = "barButtonItem57";
            this.barButtonItem57.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem57_ItemClick);
            // 
            // barButtonItem58
            // 
            resources.ApplyResources(this.barButtonItem58, "barButtonItem58");
            this.barButtonItem58.Id = 67;
            this.barButtonItem58.Name = "barButtonItem58";
            this.barButtonItem58.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem58_ItemClick);
            // 
            // barButtonItem59
            // 
            resources.ApplyResources(this.barButtonItem59, "barButtonItem59");
            this.barButtonItem59.Id = 68;
            this.barButtonItem59.ImageIndex = 32;
            this.barButtonItem59.Name = "barButtonItem59";
            this.barButtonItem59.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem59_ItemClick);
            // 
            // barButtonItem62
            // 
            resources.ApplyResources(this.barButtonItem62, "barButtonItem62");
            this.barButtonItem62.Id = 69;
            this.barButtonItem62.Name = "barButtonItem62";
            this.barButtonItem62.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem62_ItemClick);
            // 
            // barButtonItem63
            // 
            this.barButtonItem63.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem63, "barButtonItem63");
            this.barButtonItem63.Id = 70;
            this.barButtonItem63.Name = "barButtonItem63";
            this.barButtonItem63.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem63.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem63_ItemClick);
            // 
            // bbCurrentMacro
            // 
            this.bbCurrentMacro.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.bbCurrentMacro, "bbCurrentMacro");
            this.bbCurrentMacro.Id = 74;
            this.bbCurrentMacro.Name = "bbCurrentMacro";
            this.bbCurrentMacro.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bbCurrentMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCurrentMacro_ItemClick);
            // 
            // bbMacroState
            // 
            resources.ApplyResources(this.bbMacroState, "bbMacroState");
            this.bbMacroState.Id = 76;
            this.bbMacroState.ImageIndex = 48;
            this.bbMacroState.Name = "bbMacroState";
            this.bbMacroState.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bbMacroState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMacroState_ItemClick);
            // 
            // bbMacroStart
            // 
            resources.ApplyResources(this.bbMacroStart, "bbMacroStart");
            this.bbMacroStart.Id = 77;
            this.bbMacroStart.ImageIndex = 35;
            this.bbMacroStart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.G))));
            this.bbMacroStart.Name = "bbMacroStart";
            this.bbMacroStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMacroStart_ItemClick);
            // 
            // bbMacroEnd
            // 
            resources.ApplyResources(this.bbMacroEnd, "bbMacroEnd");
            this.bbMacroEnd.Id = 78;
            this.bbMacroEnd.ImageIndex = 36;
            this.bbMacroEnd.Name = "bbMacroEnd";
            this.bbMacroEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMacroEnd_ItemClick);
            // 
            // bbMacroExecList
            // 
            resources.ApplyResources(this.bbMacroExecList, "bbMacroExecList");
            this.bbMacroExecList.Id = 79;
            this.bbMacroExecList.ImageIndex = 30;
            this.bbMacroExecList.Name = "bbMacroExecList";
            this.bbMacroExecList.GetItemData += new System.EventHandler(this.bbMacroExecList_CustomGetItemData);
            this.bbMacroExecList.CloseUp += new System.EventHandler(this.bbMacroExecList_CustomCloseUp);
            // 
            // barButtonItem86
            // 
            resources.ApplyResources(this.barButtonItem86, "barButtonItem86");
            this.barButtonItem86.Id = 86;
            this.barButtonItem86.ImageIndex = 21;
            this.barButtonItem86.Name = "barButtonItem86";
            this.barButtonItem86.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem26_ItemClick);
            // 
            // barButtonItem88
            // 
            resources.ApplyResources(this.barButtonItem88, "barButtonItem88");
            this.barButtonItem88.Id = 88;
            this.barButtonItem88.ImageIndex = 44;
            this.barButtonItem88.LargeImageIndex = 34;
            this.barButtonItem88.Name = "barButtonItem88";
            this.barButtonItem88.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem88_ItemClick);
            // 
            // barButtonItem89
            // 
            resources.ApplyResources(this.barButtonItem89, "barButtonItem89");
            this.barButtonItem89.Id = 93;
            this.barButtonItem89.Name = "barButtonItem89";
            // 
            // barButtonItem90
            // 
            resources.ApplyResources(this.barButtonItem90, "barButtonItem90");
            this.barButtonItem90.Id = 95;
            this.barButtonItem90.ImageIndex = 57;
            this.barButtonItem90.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.S))));
            this.barButtonItem90.LargeImageIndex = 43;
            this.barButtonItem90.Name = "barButtonItem90";
            this.barButtonItem90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem90_ItemClick);
            // 
            // barButtonItem91
            // 
            resources.ApplyResources(this.barButtonItem91, "barButtonItem91");
            this.barButtonItem91.Id = 96;
            this.barButtonItem91.ImageIndex = 56;
            this.barButtonItem91.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5))));
            this.barButtonItem91.LargeImageIndex = 42;
            this.barButtonItem91.Name = "barButtonItem91";
            this.barButtonItem91.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem91_ItemClick);
            // 
            // barButtonItem94
            // 
            resources.ApplyResources(this.barButtonItem94, "barButtonItem94");
            this.barButtonItem94.Id = 105;
            this.barButtonItem94.ImageIndex = 38;
            this.barButtonItem94.Name = "barButtonItem94";
            this.barButtonItem94.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem94_ItemClick);
            // 
            // barButtonItem95
            // 
            resources.ApplyResources(this.barButtonItem95, "barButtonItem95");
            this.barButtonItem95.Id = 106;
            this.barButtonItem95.ImageIndex = 50;
            this.barButtonItem95.Name = "barButtonItem95";
            this.barButtonItem95.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem95_ItemClick);
            // 
            // barButtonItem96
            // 
            resources.ApplyResources(this.barButtonItem96, "barButtonItem96");
            this.barButtonItem96.Id = 107;
            this.barButtonItem96.Name = "barButtonItem96";
            this.barButtonItem96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem96_ItemClick);
            // 
            // barButtonItem97
            // 
            resources.ApplyResources(this.barButtonItem97, "barButtonItem97");
            this.barButtonItem97.Id = 108;
            this.barButtonItem97.Name = "barButtonItem97";
            this.barButtonItem97.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem97_ItemClick);
            // 
            // barButtonItem98
            // 
            resources.ApplyResources(this.barButtonItem98, "barButtonItem98");
            this.barButtonItem98.Id = 110;
            this.barButtonItem98.ImageIndex = 49;
            this.barButtonItem98.Name = "barButtonItem98";
            this.barButtonItem98.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem98_ItemClick);
            // 
            // barButtonItem103
            // 
            this.barButtonItem103.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem103, "barButtonItem103");
            this.barButtonItem103.Id = 114;
            this.barButtonItem103.ImageIndex = 14;
            this.barButtonItem103.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barButtonItem103.ItemAppearance.Normal.Font")));
            this.barButtonItem103.ItemAppearance.Normal.ForeColor = ((System.Drawing.Color)(resources.GetObject("barButtonItem103.ItemAppearance.Normal.ForeColor")));
            this.barButtonItem103.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem103.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barButtonItem103.Name = "barButtonItem103";
            this.barButtonItem103.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem103_ItemClick);
            // 
            // barButtonItem104
            // 
            resources.ApplyResources(this.barButtonItem104, "barButtonItem104");
            this.barButtonItem104.Id = 115;
            this.barButtonItem104.ImageIndex = 14;
            this.barButtonItem104.ItemAppearance.Normal.ForeColor = ((System.Drawing.Color)(resources.GetObject("barButtonItem104.ItemAppearance.Normal.ForeColor")));
            this.barButtonItem104.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barButtonItem104.LargeImageIndex = 7;
            this.barButtonItem104.Name = "barButtonItem104";
            this.barButtonItem104.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem104_ItemClick);
            // 
            // barButtonItem105
            // 
            resources.ApplyResources(this.barButtonItem105, "barButtonItem105");
            this.barButtonItem105.Id = 116;
            this.barButtonItem105.Name = "barButtonItem105";
            this.barButtonItem105.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem105.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem105_ItemClick);
            // 
            // barButtonItem106
            // 
            resources.ApplyResources(this.barButtonItem106, "barButtonItem106");
            this.barButtonItem106.Id = 117;
            this.barButtonItem106.Name = "barButtonItem106";
            this.barButtonItem106.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem106_ItemClick);
            // 
            // barButtonItem108
            // 
            resources.ApplyResources(this.barButtonItem108, "barButtonItem108");
            this.barButtonItem108.Id = 118;
            this.barButtonItem108.Name = "barButtonItem108";
            this.barButtonItem108.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem108_ItemClick);
            // 
            // barButtonItem113
            // 
            resources.ApplyResources(this.barButtonItem113, "barButtonItem113");
            this.barButtonItem113.Id = 119;
            this.barButtonItem113.ImageIndex = 54;
            this.barButtonItem113.LargeImageIndex = 39;
            this.barButtonItem113.Name = "barButtonItem113";
            this.barButtonItem113.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem113_ItemClick);
            // 
            // barButtonItem114
            // 
            this.barButtonItem114.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItem114, "barButtonItem114");
            this.barButtonItem114.DropDownControl = this.popupMenuAnnounce;
            this.barButtonItem114.Id = 120;
            this.barButtonItem114.ImageIndex = 55;
            this.barButtonItem114.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.F5))));
            this.barButtonItem114.LargeImageIndex = 41;
            this.barButtonItem114.Name = "barButtonItem114";
            this.barButtonItem114.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem114_ItemClick);
            // 
            // popupMenuAnnounce
            // 
            this.popupMenuAnnounce.ItemLinks.Add(this.barButtonItem116);
            this.popupMenuAnnounce.Name = "popupMenuAnnounce";
            this.popupMenuAnnounce.Ribbon = this._ribbon;
            // 
            // barButtonItem116
            // 
            resources.ApplyResources(this.barButtonItem116, "barButtonItem116");
            this.barButtonItem116.Id = 122;
            this.barButtonItem116.Name = "barButtonItem116";
            this.barButtonItem116.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem116_ItemClick);
            // 
            // barButtonItem115
            // 
            resources.ApplyResources(this.barButtonItem115, "barButtonItem115");
            this.barButtonItem115.Id = 121;
            this.barButtonItem115.ImageIndex = 53;
            this.barButtonItem115.LargeImageIndex = 38;
            this.barButtonItem115.Name = "barButtonItem115";
            this.barButtonItem115.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem115_ItemClick);
            // 
            // barButtonItem117
            // 
            resources.ApplyResources(this.barButtonItem117, "barButtonItem117");
            this.barButtonItem117.Id = 123;
            this.barButtonItem117.Name = "barButtonItem117";
            this.barButtonItem117.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem117_ItemClick);
            // 
            // barButtonItem118
            // 
            resources.ApplyResources(this.barButtonItem118, "barButtonItem118");
            this.barButtonItem118.Glyph = Properties.Resources.clipboard16;
            this.barButtonItem118.Id = 124;
            this.barButtonItem118.Name = "barButtonItem118";
            this.barButtonItem118.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem118_ItemClick);
            // 
            // _tile_colorful_List
            // 
            resources.ApplyResources(this._tile_colorful_List, "_tile_colorful_List");
            this._tile_colorful_List.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_tile_colorful_List.ImageStream")));
            this._tile_colorful_List.Images.SetKeyName(0, "Controller_Left_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(1, "Controller_Right_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(2, "synchronize_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(3, "play_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(4, "newphrase32.gif");
            this._tile_colorful_List.Images.SetKeyName(5, "editkeyboard_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(6, "changeyourview_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(7, "newprs_32x32.png");
            this._tile_colorful_List.Images.SetKeyName(8, "phraseexpander32.gif");
            this._tile_colorful_List.Images.SetKeyName(9, "bar.gif");
            this._tile_colorful_List.Images.SetKeyName(10, "insert_r_shaped_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(11, "CommandSettings32.gif");
            this._tile_colorful_List.Images.SetKeyName(12, "render_script_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(13, "grid_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(14, "editor_button_smile_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(15, "viewtabs_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(16, "backup_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(17, "Hide_32x321.gif");
            this._tile_colorful_List.Images.SetKeyName(18, "Edit_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(19, "Hide_32x322.gif");
            this._tile_colorful_List.Images.SetKeyName(20, "editlibrarylevel_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(21, "rename_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(22, "details_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(23, "setupwinkb_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(24, "getmrsteam_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(25, "editcode_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(26, "switchtocar_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(27, "backup_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(28, "grid_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(29, "editor_button_smile_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(30, "editor_button_ok_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(31, "detailsopen_16x16.gif");
            this._tile_colorful_List.Images.SetKeyName(32, "viewtabs_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(33, "insert_macro_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(34, "Close2_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(35, "alarm_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(36, "lock_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(37, "folder_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(38, "exit_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(39, "smile_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(40, "phraseexpander_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(41, "megaphone_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(42, "megaphone_inv_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(43, "refresh2_32x32.gif");
            this._tile_colorful_List.Images.SetKeyName(44, "UninstallWizard32.gif");
            // 
            // _ribbonNewPhrasePage
            // 
            this._ribbonNewPhrasePage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._NewPhrasePageGroupActions,
            this._ribbonPageGroupBackup,
            this._ribbonPageGroupMacroActions,
            this._NewPhrasePageGroupManageActions,
            this._NewPhrasePageGroupTraining});
            this._ribbonNewPhrasePage.Name = "_ribbonNewPhrasePage";
            resources.ApplyResources(this._ribbonNewPhrasePage, "_ribbonNewPhrasePage");
            // 
            // _NewPhrasePageGroupActions
            // 
            this._NewPhrasePageGroupActions.ItemLinks.Add(this.barButtonItem27);
            this._NewPhrasePageGroupActions.Name = "_NewPhrasePageGroupActions";
            this._NewPhrasePageGroupActions.ShowCaptionButton = false;
            resources.ApplyResources(this._NewPhrasePageGroupActions, "_NewPhrasePageGroupActions");
            // 
            // _ribbonPageGroupBackup
            // 
            this._ribbonPageGroupBackup.ItemLinks.Add(this.barButtonItem47);
            this._ribbonPageGroupBackup.ItemLinks.Add(this.barButtonItem48);
            this._ribbonPageGroupBackup.ItemLinks.Add(this.barButtonItem52);
            this._ribbonPageGroupBackup.Name = "_ribbonPageGroupBackup";
            this._ribbonPageGroupBackup.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupBackup, "_ribbonPageGroupBackup");
            // 
            // _ribbonPageGroupMacroActions
            // 
            this._ribbonPageGroupMacroActions.ItemLinks.Add(this.bbMacroStart);
            this._ribbonPageGroupMacroActions.ItemLinks.Add(this.bbMacroEnd);
            this._ribbonPageGroupMacroActions.ItemLinks.Add(this.bbMacroExecList);
            this._ribbonPageGroupMacroActions.Name = "_ribbonPageGroupMacroActions";
            this._ribbonPageGroupMacroActions.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupMacroActions, "_ribbonPageGroupMacroActions");
            // 
            // _NewPhrasePageGroupManageActions
            // 
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem113);
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem90);
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem91);
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem114);
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem88, true);
            this._NewPhrasePageGroupManageActions.ItemLinks.Add(this.barButtonItem115, true);
            this._NewPhrasePageGroupManageActions.Name = "_NewPhrasePageGroupManageActions";
            resources.ApplyResources(this._NewPhrasePageGroupManageActions, "_NewPhrasePageGroupManageActions");
            // 
            // _NewPhrasePageGroupTraining
            // 
            this._NewPhrasePageGroupTraining.ItemLinks.Add(this.barButtonItem28, true);
            this._NewPhrasePageGroupTraining.ItemLinks.Add(this.barButtonItem37);
            this._NewPhrasePageGroupTraining.ItemLinks.Add(this.bbAnnounceMessages);
            this._NewPhrasePageGroupTraining.Name = "_NewPhrasePageGroupTraining";
            this._NewPhrasePageGroupTraining.ShowCaptionButton = false;
            resources.ApplyResources(this._NewPhrasePageGroupTraining, "_NewPhrasePageGroupTraining");
            // 
            // ribbonManageActionPage
            // 
            this.ribbonManageActionPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._ribbonPageGroupManageActions,
            this._ribbonPageGroupEdit,
            this._ribbonPageGroupOpen});
            this.ribbonManageActionPage.Name = "ribbonManageActionPage";
            resources.ApplyResources(this.ribbonManageActionPage, "ribbonManageActionPage");
            // 
            // _ribbonPageGroupManageActions
            // 
            this._ribbonPageGroupManageActions.ItemLinks.Add(this.bbPaste);
            this._ribbonPageGroupManageActions.ItemLinks.Add(this.barButtonItem105);
            this._ribbonPageGroupManageActions.Name = "_ribbonPageGroupManageActions";
            this._ribbonPageGroupManageActions.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupManageActions, "_ribbonPageGroupManageActions");
            // 
            // _ribbonPageGroupEdit
            // 
            this._ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItem7);
            this._ribbonPageGroupEdit.Name = "_ribbonPageGroupEdit";
            this._ribbonPageGroupEdit.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupEdit, "_ribbonPageGroupEdit");
            // 
            // _ribbonPageGroupOpen
            // 
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonItem12, true);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.bbBackup, true);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonItem10);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonItem39);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonItem11);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonItem53);
            this._ribbonPageGroupOpen.ItemLinks.Add(this.barButtonGroup1);
            this._ribbonPageGroupOpen.Name = "_ribbonPageGroupOpen";
            this._ribbonPageGroupOpen.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupOpen, "_ribbonPageGroupOpen");
            // 
            // _ribbonWindowPage
            // 
            this._ribbonWindowPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._NewPhrasePageGroupWindow,
            this._ribbonPageGroupTools});
            this._ribbonWindowPage.Name = "_ribbonWindowPage";
            resources.ApplyResources(this._ribbonWindowPage, "_ribbonWindowPage");
            // 
            // _NewPhrasePageGroupWindow
            // 
            this._NewPhrasePageGroupWindow.ItemLinks.Add(this.barButtonItem130);
            this._NewPhrasePageGroupWindow.ItemLinks.Add(this.barButtonItem104, true);
            this._NewPhrasePageGroupWindow.Name = "_NewPhrasePageGroupWindow";
            this._NewPhrasePageGroupWindow.ShowCaptionButton = false;
            resources.ApplyResources(this._NewPhrasePageGroupWindow, "_NewPhrasePageGroupWindow");
            // 
            // _ribbonPageGroupTools
            // 
            this._ribbonPageGroupTools.ItemLinks.Add(this.barButtonItem95);
            this._ribbonPageGroupTools.ItemLinks.Add(this.barButtonItem98);
            this._ribbonPageGroupTools.ItemLinks.Add(this.bbPhraseExpander);
            this._ribbonPageGroupTools.ItemLinks.Add(this.barButtonItem26, true);
            this._ribbonPageGroupTools.ItemLinks.Add(this.barButtonItem32);
            this._ribbonPageGroupTools.ItemLinks.Add(this.bbModMgr, true);
            this._ribbonPageGroupTools.ItemLinks.Add(this.bbDesign, true);
            this._ribbonPageGroupTools.Name = "_ribbonPageGroupTools";
            this._ribbonPageGroupTools.ShowCaptionButton = false;
            resources.ApplyResources(this._ribbonPageGroupTools, "_ribbonPageGroupTools");
            // 
            // repositoryItemLookUpEdit_NewPhrase_Roots
            // 
            this.repositoryItemLookUpEdit_NewPhrase_Roots.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.repositoryItemLookUpEdit_NewPhrase_Roots.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_NewPhrase_Roots.Buttons"))))});
            this.repositoryItemLookUpEdit_NewPhrase_Roots.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit_NewPhrase_Roots.Columns"), ((int)(resources.GetObject("repositoryItemLookUpEdit_NewPhrase_Roots.Columns1"))), resources.GetString("repositoryItemLookUpEdit_NewPhrase_Roots.Columns2"))});
            this.repositoryItemLookUpEdit_NewPhrase_Roots.DropDownRows = 4;
            this.repositoryItemLookUpEdit_NewPhrase_Roots.Name = "repositoryItemLookUpEdit_NewPhrase_Roots";
            this.repositoryItemLookUpEdit_NewPhrase_Roots.PopupSizeable = false;
            this.repositoryItemLookUpEdit_NewPhrase_Roots.PopupWidth = 50;
            this.repositoryItemLookUpEdit_NewPhrase_Roots.ShowFooter = false;
            // 
            // _ribbonStatusBar
            // 
            this._ribbonStatusBar.ItemLinks.Add(this.bbMacroState);
            this._ribbonStatusBar.ItemLinks.Add(this.bbMenuItemProperties);
            this._ribbonStatusBar.ItemLinks.Add(this.barStaticItem2, true);
            this._ribbonStatusBar.ItemLinks.Add(this.barButtonItem103, true);
            this._ribbonStatusBar.ItemLinks.Add(this.bbCurrentMacro, true);
            this._ribbonStatusBar.ItemLinks.Add(this.barButtonItem63);
            resources.ApplyResources(this._ribbonStatusBar, "_ribbonStatusBar");
            this._ribbonStatusBar.Name = "_ribbonStatusBar";
            this._ribbonStatusBar.Ribbon = this._ribbon;
            // 
            // _commandsToolTipController
            // 
            this._commandsToolTipController.AllowHtmlText = true;
            this._commandsToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this._commandsToolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this._commandsToolTipController_BeforeShow);
            // 
            // popupMenuGroup2
            // 
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem12, true);
            this.popupMenuGroup2.ItemLinks.Add(this.bbPaste, true);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem7, true);
            this.popupMenuGroup2.ItemLinks.Add(this.bbBackup, true);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem10);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem117, true);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem97);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem96);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem39, true);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem11, true);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonItem53);
            this.popupMenuGroup2.ItemLinks.Add(this.barButtonGroup1, true);
            this.popupMenuGroup2.Name = "popupMenuGroup2";
            this.popupMenuGroup2.Ribbon = this._ribbon;
            this.popupMenuGroup2.CloseUp += new System.EventHandler(this.popupMenuGroup2_CloseUp);
            // 
            // popupMenuLockdown
            // 
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem27);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem47, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem46);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem48, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem52);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem106, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem108);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem9);
            this.popupMenuLockdown.ItemLinks.Add(this.bbMacroStart, true);
            this.popupMenuLockdown.ItemLinks.Add(this.bbMacroEnd);
            this.popupMenuLockdown.ItemLinks.Add(this.bbMacroExecList);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem113, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem90);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem91);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem88, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem94);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem28, true);
            this.popupMenuLockdown.ItemLinks.Add(this.barButtonItem37);
            this.popupMenuLockdown.Name = "popupMenuLockdown";
            this.popupMenuLockdown.Ribbon = this._ribbon;
            this.popupMenuLockdown.CloseUp += new System.EventHandler(this.popupMenuLockdown_CloseUp);
            // 
            // _panelControlDocumentationViewContainer
            // 
            this._docTooltipController.SetAllowHtmlText(this._panelControlDocumentationViewContainer, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_panelControlDocumentationViewContainer.AllowHtmlText"))));
            this._panelControlDocumentationViewContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panelControlDocumentationViewContainer.Controls.Add(this._pnlDocBottom);
            this._panelControlDocumentationViewContainer.Controls.Add(this._pnlDocTop);
            this._panelControlDocumentationViewContainer.Controls.Add(this._popupControlDocumentation);
            this._panelControlDocumentationViewContainer.Controls.Add(this._popupControlPanelDocumentation);
            this._panelControlDocumentationViewContainer.Controls.Add(this._pnlDocCenter);
            resources.ApplyResources(this._panelControlDocumentationViewContainer, "_panelControlDocumentationViewContainer");
            this._panelControlDocumentationViewContainer.Name = "_panelControlDocumentationViewContainer";
            // 
            // _pnlDocBottom
            // 
            this._docTooltipController.SetAllowHtmlText(this._pnlDocBottom, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_pnlDocBottom.AllowHtmlText"))));
            this._pnlDocBottom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_pnlDocBottom.Appearance.BackColor")));
            this._pnlDocBottom.Appearance.Options.UseBackColor = true;
            this._pnlDocBottom.Controls.Add(this._btnDocShowInHelpCenter);
            this._pnlDocBottom.Controls.Add(this._lblDocTips);
            resources.ApplyResources(this._pnlDocBottom, "_pnlDocBottom");
            this._pnlDocBottom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._pnlDocBottom.LookAndFeel.UseDefaultLookAndFeel = false;
            this._pnlDocBottom.Name = "_pnlDocBottom";
            // 
            // _btnDocShowInHelpCenter
            // 
            resources.ApplyResources(this._btnDocShowInHelpCenter, "_btnDocShowInHelpCenter");
            this._btnDocShowInHelpCenter.Image = Properties.Resources.bar_enabled;
            this._btnDocShowInHelpCenter.Name = "_btnDocShowInHelpCenter";
            this._btnDocShowInHelpCenter.Click += new System.EventHandler(this._btnDocShowInHelpCenter_Click);
            // 
            // _lblDocTips
            // 
            this._lblDocTips.AllowHtmlString = true;
            this._lblDocTips.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_lblDocTips.Appearance.ForeColor")));
            this._lblDocTips.Appearance.Image = Properties.Resources.ignore_16;
            this._lblDocTips.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._lblDocTips.AutoEllipsis = true;
            resources.ApplyResources(this._lblDocTips, "_lblDocTips");
            this._lblDocTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblDocTips.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._lblDocTips.Name = "_lblDocTips";
            this._lblDocTips.Click += new System.EventHandler(this._btnDocShowInHelpCenter_Click);
            // 
            // _pnlDocTop
            // 
            this._docTooltipController.SetAllowHtmlText(this._pnlDocTop, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_pnlDocTop.AllowHtmlText"))));
            this._pnlDocTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_pnlDocTop.Appearance.BackColor")));
            this._pnlDocTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("_pnlDocTop.Appearance.GradientMode")));
            this._pnlDocTop.Appearance.Options.UseBackColor = true;
            this._pnlDocTop.Controls.Add(this._picDocCloseButton);
            this._pnlDocTop.Controls.Add(this._lblDocumentation);
            resources.ApplyResources(this._pnlDocTop, "_pnlDocTop");
            this._pnlDocTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._pnlDocTop.LookAndFeel.UseDefaultLookAndFeel = false;
            this._pnlDocTop.Name = "_pnlDocTop";
            // 
            // _picDocCloseButton
            // 
            resources.ApplyResources(this._picDocCloseButton, "_picDocCloseButton");
            this._picDocCloseButton.EditValue = Properties.Resources.close_bw_16;
            this._picDocCloseButton.MenuManager = this._ribbon;
            this._picDocCloseButton.Name = "_picDocCloseButton";
            this._picDocCloseButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_picDocCloseButton.Properties.Appearance.BackColor")));
            this._picDocCloseButton.Properties.Appearance.Options.UseBackColor = true;
            this._picDocCloseButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._picDocCloseButton.Click += new System.EventHandler(this._picDocCloseButton_Click);
            // 
            // _lblDocumentation
            // 
            this._lblDocumentation.AllowHtmlString = true;
            this._lblDocumentation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_lblDocumentation.Appearance.ForeColor")));
            this._lblDocumentation.Appearance.Image = Properties.Resources.star_yellow_new;
            this._lblDocumentation.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._lblDocumentation.AutoEllipsis = true;
            resources.ApplyResources(this._lblDocumentation, "_lblDocumentation");
            this._lblDocumentation.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblDocumentation.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._lblDocumentation.Name = "_lblDocumentation";
            this._lblDocumentation.Click += new System.EventHandler(this._lblDocumentation_Click);
            // 
            // _pnlDocCenter
            // 
            this._docTooltipController.SetAllowHtmlText(this._pnlDocCenter, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_pnlDocCenter.AllowHtmlText"))));
            this._pnlDocCenter.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_pnlDocCenter.Appearance.BackColor")));
            this._pnlDocCenter.Appearance.Options.UseBackColor = true;
            this._pnlDocCenter.Controls.Add(this._lblDocArticle);
            this._pnlDocCenter.Controls.Add(this._picDocCloseArrow);
            resources.ApplyResources(this._pnlDocCenter, "_pnlDocCenter");
            this._pnlDocCenter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._pnlDocCenter.LookAndFeel.UseDefaultLookAndFeel = false;
            this._pnlDocCenter.LookAndFeel.UseWindowsXPTheme = true;
            this._pnlDocCenter.Name = "_pnlDocCenter";
            // 
            // _lblDocArticle
            // 
            this._lblDocArticle.AllowHtmlString = true;
            this._lblDocArticle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_lblDocArticle.Appearance.Font")));
            this._lblDocArticle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_lblDocArticle.Appearance.ForeColor")));
            this._lblDocArticle.Appearance.Image = Properties.Resources.bar_enabled;
            this._lblDocArticle.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._lblDocArticle.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._lblDocArticle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._lblDocArticle.AutoEllipsis = true;
            resources.ApplyResources(this._lblDocArticle, "_lblDocArticle");
            this._lblDocArticle.Cursor = System.Windows.Forms.Cursors.Default;
            this._lblDocArticle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._lblDocArticle.Name = "_lblDocArticle";
            this._lblDocArticle.ToolTipController = this._commandsToolTipController;
            // 
            // _picDocCloseArrow
            // 
            resources.ApplyResources(this._picDocCloseArrow, "_picDocCloseArrow");
            this._picDocCloseArrow.EditValue = Properties.Resources.close_bw_16;
            this._picDocCloseArrow.MenuManager = this._ribbon;
            this._picDocCloseArrow.Name = "_picDocCloseArrow";
            this._picDocCloseArrow.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_picDocCloseArrow.Properties.Appearance.BackColor")));
            this._picDocCloseArrow.Properties.Appearance.Options.UseBackColor = true;
            this._picDocCloseArrow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._picDocCloseArrow.Click += new System.EventHandler(this._picDocCloseArrow_Click);
            // 
            // _gettingStartedControl
            // 
            this._docTooltipController.SetAllowHtmlText(this._gettingStartedControl, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_gettingStartedControl.AllowHtmlText"))));
            resources.ApplyResources(this._gettingStartedControl, "_gettingStartedControl");
            this._gettingStartedControl.BackColor = System.Drawing.Color.Transparent;
            this._gettingStartedControl.Name = "_gettingStartedControl";
            this._gettingStartedControl.TooltipItem = null;
            this._gettingStartedControl.OnWelcomeAction += new System.EventHandler<WelcomeScreenEventArgs>(this._gettingStartedControl_OnWelcomeAction);
            // 
            // _xtraTabControlViewContainer
            // 
            resources.ApplyResources(this._xtraTabControlViewContainer, "_xtraTabControlViewContainer");
            this._xtraTabControlViewContainer.Name = "_xtraTabControlViewContainer";
            this._xtraTabControlViewContainer.SelectedTabPage = this._xtraTabPageClip;
            this._xtraTabControlViewContainer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._xtraTabPageCmds,
            this._xtraTabPageClip});
            this._xtraTabControlViewContainer.ToolTipController = this._commandsToolTipController;
            this._xtraTabControlViewContainer.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this._xtraTabControlViewContainer_SelectedPageChanged);
            // 
            // _xtraTabPageClip
            // 
            this._xtraTabPageClip.Image = Properties.Resources.cmd_autocorrect16;
            this._xtraTabPageClip.Name = "_xtraTabPageClip";
            resources.ApplyResources(this._xtraTabPageClip, "_xtraTabPageClip");
            // 
            // _xtraTabPageCmds
            // 
            this._xtraTabPageCmds.Image = Properties.Resources.newphrase16;
            this._xtraTabPageCmds.Name = "_xtraTabPageCmds";
            resources.ApplyResources(this._xtraTabPageCmds, "_xtraTabPageCmds");
            // 
            // _imageCollectionLarge
            // 
            this._imageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollectionLarge.ImageStream")));
            // 
            // barButtonItem42
            // 
            resources.ApplyResources(this.barButtonItem42, "barButtonItem42");
            this.barButtonItem42.Id = 53;
            this.barButtonItem42.ImageIndex = 13;
            this.barButtonItem42.LargeImageIndex = 9;
            this.barButtonItem42.Name = "barButtonItem42";
            // 
            // _structNotifyIcon
            // 
            resources.ApplyResources(this._structNotifyIcon, "_structNotifyIcon");
            this._structNotifyIcon.BalloonTipClicked += new System.EventHandler(this._structNotifyIcon_BalloonTipClicked);
            this._structNotifyIcon.DoubleClick += new System.EventHandler(this._structNotifyIcon_DoubleClick);
            this._structNotifyIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this._structNotifyIcon_MouseDown);
            this._structNotifyIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this._structNotifyIcon_MouseUp);
            // 
            // contextMenuGroup2
            // 
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem55);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem118);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem63, true);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem57, true);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem59, true);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem62);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem58, true);
            this.contextMenuGroup2.ItemLinks.Add(this.barButtonItem56, true);
            this.contextMenuGroup2.Name = "contextMenuGroup2";
            this.contextMenuGroup2.Ribbon = this._ribbon;
            this.contextMenuGroup2.CloseUp += new System.EventHandler(this.contextMenuGroup2_CloseUp);
            this.contextMenuGroup2.Popup += new System.EventHandler(this.contextMenuGroup2_Popup);
            // 
            // _imageCollectionSmartTemplates
            // 
            resources.ApplyResources(this._imageCollectionSmartTemplates, "_imageCollectionSmartTemplates");
            this._imageCollectionSmartTemplates.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollectionSmartTemplates.ImageStream")));
            // 
            // _docTooltipController
            // 
            this._docTooltipController.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // _panelControl1
            // 
            this._docTooltipController.SetAllowHtmlText(this._panelControl1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_panelControl1.AllowHtmlText"))));
            this._panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panelControl1.Controls.Add(this._memoEdit1);
            this._panelControl1.Controls.Add(this._textEdit1);
            resources.ApplyResources(this._panelControl1, "_panelControl1");
            this._panelControl1.Name = "_panelControl1";
            // 
            // _memoEdit1
            // 
            resources.ApplyResources(this._memoEdit1, "_memoEdit1");
            this._memoEdit1.MenuManager = this._ribbon;
            this._memoEdit1.Name = "_memoEdit1";
            this._memoEdit1.Properties.AcceptsTab = true;
            this._memoEdit1.Enter += new System.EventHandler(this._memoEdit1_Enter);
            this._memoEdit1.Leave += new System.EventHandler(this._memoEdit1_Leave);
            // 
            // _textEdit1
            // 
            resources.ApplyResources(this._textEdit1, "_textEdit1");
            this._textEdit1.MenuManager = this._ribbon;
            this._textEdit1.Name = "_textEdit1";
            this._textEdit1.Properties.AllowFocused = false;
            this._textEdit1.Properties.ReadOnly = true;
            this._textEdit1.DoubleClick += new System.EventHandler(this._textEdit1_DoubleClick);
            // 
            // _clipHistoryControl
            // 
            this._docTooltipController.SetAllowHtmlText(this._clipHistoryControl, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_clipHistoryControl.AllowHtmlText"))));
            this._clipHistoryControl.KeepVisible = false;
            resources.ApplyResources(this._clipHistoryControl, "_clipHistoryControl");
            this._clipHistoryControl.Name = "_clipHistoryControl";
            // 
            // _cmdDetailsControl
            // 
            this._docTooltipController.SetAllowHtmlText(this._cmdDetailsControl, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_cmdDetailsControl.AllowHtmlText"))));
            this._cmdDetailsControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_cmdDetailsControl.Appearance.BackColor")));
            this._cmdDetailsControl.Appearance.Options.UseBackColor = true;
            this._cmdDetailsControl.ExecScanner = null;
            this._cmdDetailsControl.HasUnsavedChanges = false;
            resources.ApplyResources(this._cmdDetailsControl, "_cmdDetailsControl");
            this._cmdDetailsControl.Name = "_cmdDetailsControl";
            this._cmdDetailsControl.TooltipItem = null;
            // 
            // _tablessControlTimer
            // 
            this._tablessControlTimer.Interval = 5000;
            this._tablessControlTimer.Tick += new System.EventHandler(this._tablessControlTimer_Tick);
            // 
            // _layoutControl1
            // 
            this._layoutControl1.Controls.Add(this._cmdDetailsControl);
            this._layoutControl1.Controls.Add(this._clipHistoryControl);
            this._layoutControl1.Controls.Add(this._xtraTabControlViewContainer);
            this._layoutControl1.Controls.Add(this._panelControl1);
            this._layoutControl1.Controls.Add(this._panelControlDocumentationViewContainer);
            resources.ApplyResources(this._layoutControl1, "_layoutControl1");
            this._layoutControl1.Name = "_layoutControl1";
            this._layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(976, 245, 589, 600);
            this._layoutControl1.Root = this.layoutControlGroup1;
            this._layoutControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this._layoutControl1_MouseMove);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutGroupRight,
            this._layoutGroupOtherCommands,
            this._layoutControlItemAppFinder,
            this.layoutControlItem4,
            this._tabbedControlGroup1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1027, 519);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // _layoutGroupRight
            // 
            this._layoutGroupRight.BestFitWeight = 45;
            resources.ApplyResources(this._layoutGroupRight, "_layoutGroupRight");
            this._layoutGroupRight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemDocumentationContainer,
            this.layoutControlItem3,
            this._layoutGroupDocumentation});
            this._layoutGroupRight.Location = new System.Drawing.Point(239, 0);
            this._layoutGroupRight.Name = "_layoutGroupRight";
            this._layoutGroupRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutGroupRight.Size = new System.Drawing.Size(437, 515);
            this._layoutGroupRight.TextVisible = false;
            // 
            // _layoutControlItemDocumentationContainer
            // 
            this._layoutControlItemDocumentationContainer.Control = this._panelControlDocumentationViewContainer;
            resources.ApplyResources(this._layoutControlItemDocumentationContainer, "_layoutControlItemDocumentationContainer");
            this._layoutControlItemDocumentationContainer.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemDocumentationContainer.MinSize = new System.Drawing.Size(104, 24);
            this._layoutControlItemDocumentationContainer.Name = "_layoutControlItemDocumentationContainer";
            this._layoutControlItemDocumentationContainer.Size = new System.Drawing.Size(431, 374);
            this._layoutControlItemDocumentationContainer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemDocumentationContainer.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemDocumentationContainer.TextToControlDistance = 0;
            this._layoutControlItemDocumentationContainer.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AllowHotTrack = true;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 374);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(431, 6);
            this.layoutControlItem3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.layoutControlItem3_MouseDown);
            this.layoutControlItem3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.layoutControlItem3_MouseUp);
            // 
            // _layoutGroupDocumentation
            // 
            this._layoutGroupDocumentation.BestFitWeight = 20;
            resources.ApplyResources(this._layoutGroupDocumentation, "_layoutGroupDocumentation");
            this._layoutGroupDocumentation.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this._layoutGroupDocumentation.ExpandButtonVisible = true;
            this._layoutGroupDocumentation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItem2});
            this._layoutGroupDocumentation.Location = new System.Drawing.Point(0, 380);
            this._layoutGroupDocumentation.Name = "_layoutGroupDocumentation";
            this._layoutGroupDocumentation.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._layoutGroupDocumentation.Size = new System.Drawing.Size(431, 129);
            // 
            // _layoutControlItem2
            // 
            this._layoutControlItem2.Control = this._panelControl1;
            resources.ApplyResources(this._layoutControlItem2, "_layoutControlItem2");
            this._layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItem2.Name = "_layoutControlItem2";
            this._layoutControlItem2.Size = new System.Drawing.Size(421, 100);
            this._layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this._layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItem2.TextToControlDistance = 0;
            this._layoutControlItem2.TextVisible = false;
            // 
            // _layoutGroupOtherCommands
            // 
            this._layoutGroupOtherCommands.BestFitWeight = 80;
            resources.ApplyResources(this._layoutGroupOtherCommands, "_layoutGroupOtherCommands");
            this._layoutGroupOtherCommands.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemCommands});
            this._layoutGroupOtherCommands.Location = new System.Drawing.Point(682, 0);
            this._layoutGroupOtherCommands.Name = "_layoutGroupOtherCommands";
            this._layoutGroupOtherCommands.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutGroupOtherCommands.Size = new System.Drawing.Size(341, 515);
            // 
            // _layoutControlItemCommands
            // 
            this._layoutControlItemCommands.Control = this._cmdDetailsControl;
            resources.ApplyResources(this._layoutControlItemCommands, "_layoutControlItemCommands");
            this._layoutControlItemCommands.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemCommands.Name = "_layoutControlItemCommands";
            this._layoutControlItemCommands.Size = new System.Drawing.Size(335, 490);
            this._layoutControlItemCommands.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemCommands.TextToControlDistance = 0;
            this._layoutControlItemCommands.TextVisible = false;
            // 
            // _layoutControlItemAppFinder
            // 
            this._layoutControlItemAppFinder.AllowHotTrack = true;
            resources.ApplyResources(this._layoutControlItemAppFinder, "_layoutControlItemAppFinder");
            this._layoutControlItemAppFinder.Location = new System.Drawing.Point(233, 0);
            this._layoutControlItemAppFinder.Name = "_layoutControlItemAppFinder";
            this._layoutControlItemAppFinder.Size = new System.Drawing.Size(6, 515);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AllowHotTrack = true;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(676, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(6, 515);
            // 
            // _tabbedControlGroup1
            // 
            this._tabbedControlGroup1.BestFitWeight = 40;
            resources.ApplyResources(this._tabbedControlGroup1, "_tabbedControlGroup1");
            this._tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this._tabbedControlGroup1.Name = "_tabbedControlGroup1";
            this._tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._tabbedControlGroup1.SelectedTabPage = this._layoutControlTabGroupClip;
            this._tabbedControlGroup1.SelectedTabPageIndex = 0;
            this._tabbedControlGroup1.Size = new System.Drawing.Size(233, 515);
            this._tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlTabGroupClip,
            this._layoutControlTabGroupTemplate});
            // 
            // _layoutControlTabGroupClip
            // 
            resources.ApplyResources(this._layoutControlTabGroupClip, "_layoutControlTabGroupClip");
            this._layoutControlTabGroupClip.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemClipHistory});
            this._layoutControlTabGroupClip.Location = new System.Drawing.Point(0, 0);
            this._layoutControlTabGroupClip.Name = "_layoutControlTabGroupClip";
            this._layoutControlTabGroupClip.Size = new System.Drawing.Size(223, 483);
            // 
            // _layoutControlItemClipHistory
            // 
            this._layoutControlItemClipHistory.Control = this._xtraTabControlViewContainer;
            resources.ApplyResources(this._layoutControlItemClipHistory, "_layoutControlItemClipHistory");
            this._layoutControlItemClipHistory.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemClipHistory.MinSize = new System.Drawing.Size(104, 24);
            this._layoutControlItemClipHistory.Name = "_layoutControlItemClipHistory";
            this._layoutControlItemClipHistory.Size = new System.Drawing.Size(223, 483);
            this._layoutControlItemClipHistory.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemClipHistory.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemClipHistory.TextToControlDistance = 0;
            this._layoutControlItemClipHistory.TextVisible = false;
            // 
            // _layoutControlTabGroupTemplate
            // 
            resources.ApplyResources(this._layoutControlTabGroupTemplate, "_layoutControlTabGroupTemplate");
            this._layoutControlTabGroupTemplate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemSmartTemplates});
            this._layoutControlTabGroupTemplate.Location = new System.Drawing.Point(0, 0);
            this._layoutControlTabGroupTemplate.Name = "_layoutControlTabGroupTemplate";
            this._layoutControlTabGroupTemplate.Size = new System.Drawing.Size(223, 483);
            // 
            // _layoutControlItemSmartTemplates
            // 
            this._layoutControlItemSmartTemplates.Control = this._clipHistoryControl;
            resources.ApplyResources(this._layoutControlItemSmartTemplates, "_layoutControlItemSmartTemplates");
            this._layoutControlItemSmartTemplates.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemSmartTemplates.Name = "_layoutControlItemSmartTemplates";
            this._layoutControlItemSmartTemplates.Size = new System.Drawing.Size(223, 483);
            this._layoutControlItemSmartTemplates.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemSmartTemplates.TextToControlDistance = 0;
            this._layoutControlItemSmartTemplates.TextVisible = false;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // FormGlobal
            // 
            this._docTooltipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._layoutControl1);
            this.Controls.Add(this._ribbonStatusBar);
            this.Controls.Add(this._ribbon);
            this.Controls.Add(this._gettingStartedControl);
            this.IsMdiContainer = true;
            this.Name = "FormGlobal";
            this.Ribbon = this._ribbon;
            this.StatusBar = this._ribbonStatusBar;
            this.Activated += new System.EventHandler(this.DirectAccessMainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGlobal_FormClosing);
            this.Load += new System.EventHandler(this.FormGlobal_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupControlDocumentation)).EndInit();
            this._popupControlDocumentation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupControlPanelDocumentation)).EndInit();
            this._popupControlPanelDocumentation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._xPnlDocNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._meDocNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonEditSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonSimpleSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAnnounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile_colorful_List)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_NewPhrase_Roots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLockdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlDocumentationViewContainer)).EndInit();
            this._panelControlDocumentationViewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocBottom)).EndInit();
            this._pnlDocBottom.ResumeLayout(false);
            this._pnlDocBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocTop)).EndInit();
            this._pnlDocTop.ResumeLayout(false);
            this._pnlDocTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picDocCloseButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlDocCenter)).EndInit();
            this._pnlDocCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picDocCloseArrow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xtraTabControlViewContainer)).EndInit();
            this._xtraTabControlViewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionSmartTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControl1)).EndInit();
            this._panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl1)).EndInit();
            this._layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemDocumentationContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupDocumentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupOtherCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemAppFinder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlTabGroupClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemClipHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlTabGroupTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemSmartTemplates)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
