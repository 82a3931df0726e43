/*
 * A drop-down button whose popup menu lets the user pick a target in several ways: a file from a
 * dialog, a folder, clipboard text, the application behind an open top-level window, or one of the
 * fixed folder entries. Every route writes into the one shared SelectedFileInfo held in _selfile
 * and then raises OnNotifyFileSelection with that same object. The fixed entries get their paths
 * and icons when the control loads. When ListActiveWindows is on, the popup is rebuilt from the
 * current top windows each time it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using LogLibrary;


using Cydemex.DirectAccess.Helpers;
using System.IO;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    public class ChooseFileFolderControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the chosen target plus the launch settings that go with it. The constructor starts
        /// every string as empty rather than null, so readers can test for string.Empty.
        /// </summary>
        public class SelectedFileInfo
        {
            public SelectedFileInfo()
            {
                Arguments = string.Empty;
                RunIn = string.Empty;
                Target = string.Empty;
                WindowStyle = 0;
            }


            /// <summary>
            /// Set by LoadFile from WindowAppearance.GetIndex(), so it holds that index and not the
            /// shortcut's raw window style value.
            /// </summary>
            int _wingstyle;
            /// <summary>
            /// shell shortcut window style.
            /// </summary>
            public int WindowStyle
            {
                get
                {
                    return _wingstyle;
                }
                set
                {
                    _wingstyle = value;
                }
            }
            
            string _target;
            /// <summary>
            /// Executable or folder.
            /// </summary>
            public string Target
            {
                get
                {
                    return _target;
                }
                set
                {
                    _target = value;
                }
            }

            string _runin;
            /// <summary>
            /// working directory.
            /// </summary>
            public string RunIn
            {
                get
                {
                    return _runin;
                }
                set
                {
                    _runin = value;
                }
            }

            string _arguments;
            /// <summary>
            /// arguments to the program.
            /// </summary>
            public string Arguments
            {
                get
                {
                    return _arguments;
                }
                set
                {
                    _arguments = value;
                }
            }
        }//End of class


        /// <summary>
        /// The event carries the control's own SelectedFileInfo instance, not a copy, so a handler
        /// sees later changes made by the control and can change what the control holds.
        /// </summary>
        public class SelectedFileEventArgs : EventArgs
        {
            SelectedFileInfo _selfile = null;
            bool _addmode = false;


            public SelectedFileEventArgs(SelectedFileInfo fi)
            {
                SelectedFile = fi;
            }

            public SelectedFileInfo SelectedFile
            {
                get
                {
                    return _selfile;
                }
                set
                {
                    _selfile = value;
                }
            }

            public bool AddMode
            {
                get
                {
                    return _addmode;
                }
                set
                {
                    _addmode = value;
                }
            }
        }//End of class SelectedFileEventArgs


        /// <summary>
        /// Stored nowhere else: the value is read from and written to the visibility of the
        /// subFolders submenu, so showing that submenu and listing active windows in BeforePopup
        /// switch on and off together.
        /// </summary>
        [Browsable(true)]
        public bool ListActiveWindows
        {
            get
            {
                return (subFolders.Visibility == DevExpress.XtraBars.BarItemVisibility.Always);
            }
            set
            {
                if (value == true)
                    subFolders.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                else
                    subFolders.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public ChooseFileFolderControl()
        {
            InitializeComponent();

            // The control starts with an empty selection, so the Selfile-based dialogs and
            // handlers have an object to work with from the start.
            _selfile = new SelectedFileInfo();
        }


        /// <summary>
        /// The one selection that every menu action changes in place before it notifies listeners.
        /// A caller may replace it through Selfile, and its Target then becomes the start location
        /// for the file and folder dialogs.
        /// </summary>
        SelectedFileInfo _selfile;
        public SelectedFileInfo Selfile
        {
            get
            {
                return _selfile;
            }
            set
            {
                _selfile = value;
            }
        }


        public event EventHandler<SelectedFileEventArgs> OnNotifyFileSelection;
        /// <summary>
        /// Does nothing when there are no subscribers. The selection changes made by the calling
        /// action are kept either way.
        /// </summary>
        void NotifyFileSelection()
        {
            if (OnNotifyFileSelection != null)
            {
                SelectedFileEventArgs e = new SelectedFileEventArgs(_selfile);
                OnNotifyFileSelection(this, e);
            }
        }


        /// <summary>
        /// Rebuilds the popup so it lists one entry per top-level window whose application path can
        /// be resolved. The window list is read before the old entries are cleared.
        /// </summary>
        void GetActiveWindows()
        {
            AppForegroundWindow[] aws = AppForegroundWindow.GetTopWindowList(true,
                                                                false);
            List<DevExpress.XtraBars.BarButtonItem> xl = new List<DevExpress.XtraBars.BarButtonItem>();

            // Every button link except butAddFile and butBrowse is collected for disposal, which
            // includes entries from earlier rebuilds and also butClipboard and butClear.
            // subFolders is a BarSubItem, so the cast gives null and it is left out.
            foreach (var xitm in menuFile.ItemLinks)
            {
                var bix = (xitm as DevExpress.XtraBars.BarItemLink).Item as DevExpress.XtraBars.BarButtonItem;
                if (bix != null)
                {
                    if (bix == butAddFile) continue;
                    if (bix == butBrowse) continue;

                    bix.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(butAdd_ItemClick);
                    xl.Add(bix);
                }
            }
            menuFile.ItemLinks.Clear();
            // The index never advances: each pass disposes and removes element 0 until the list is
            // empty.
            for (int i = 0; i < xl.Count;)
            {
                xl[i].Dispose();
                xl.RemoveAt(i);
            }

            // After the clear, the menu always starts with these three items, and the window
            // entries follow them.
            menuFile.AddItem(butAddFile);
            menuFile.AddItem(butBrowse);
            menuFile.AddItem(subFolders);

            bool iFirst = true;
            foreach (AppForegroundWindow w in aws)
            {
                string apppath = FileSystemHelper.GetApplicationFromWinhandle
                    (true, w.WinHandle, false);

                // Windows whose application path comes back empty get no entry at all.
                if (!string.IsNullOrEmpty(apppath))
                {
                    var itemx = new DevExpress.XtraBars.BarButtonItem();
                    itemx.ItemClick +=
                        new DevExpress.XtraBars.ItemClickEventHandler(butAdd_ItemClick);

                    string caption = w.WindowCaption;
                    // Worked example: a 60-character caption is cut to its first 49 characters,
                    // trailing spaces are trimmed, and "..." is added, giving at most 52
                    // characters.
                    if (caption.Length > 50)
                    {
                        caption = caption.Substring(0, 49);
                        caption = caption.TrimEnd(' ');
                        caption += "...";
                    }

                    itemx.Caption = caption;

                    // The handle, not the path, is stored. butAdd_ItemClick resolves the
                    // application again when the entry is clicked.
                    itemx.Tag = w.WinHandle;
                    var appi = w.WindowIcon();
                    if (appi != null)
                    {
                        // Only 16-pixel-wide icons are used as glyphs. Any other size leaves the
                        // entry without an image.
                        if (appi.Width == 16)
                            itemx.Glyph = appi.ToBitmap();
                    }

                    var bl = menuFile.AddItem(itemx);
                    // Only the first window entry starts a group, which puts one separator between
                    // the fixed items and the window list.
                    bl.BeginGroup = iFirst;

                    if (iFirst)
                        iFirst = false;
                }
            }
        }

        /// <summary>
        /// The path is looked up again at click time from the handle saved in Tag. An empty result
        /// leads AddFile to show its warning.
        /// </summary>
        void butAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var been = e.Item as DevExpress.XtraBars.BarButtonItem;
            if (been == null)
                return;

            var whandle = (IntPtr)been.Tag;
            string p = FileSystemHelper.GetApplicationFromWinhandle
                    (true, whandle, false);

            var zi = p;
            AddFile(zi);
        }

        /// <summary>
        /// Sets only Target. RunIn, Arguments and WindowStyle keep whatever values earlier
        /// selections left.
        /// </summary>
        void AddFile(string fname)
        {
            if (fname != string.Empty)
            {
                Selfile.Target = fname;
                NotifyFileSelection();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this,
                    GUI.CouldNotFindAnApplicationToAdd,
                    GUI.NoApplicationActive,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only the first returned name is used. A cancelled dialog, a null array and an empty
        /// array all return without touching the selection.
        /// </summary>
        void AddFromFileDialog()
        {
            string[] majs;
            string ftype = GUI.FileType_AllFiles;
            string title = GUI.SelectTheFileToOpen;

            if (FileSystemHelper.ShowFileSelectDialog(
                Selfile.Target, true, false,false, title, ftype, out majs))
            {
                if (majs == null)
                    return;

                if (majs.Length <= 0)
                    return;

                LoadFile(majs[0]);
            }
        }

        /// <summary>
        /// When the name does not end in ".lnk" and IsLink reports a link, the shortcut's target,
        /// window style, working directory and arguments are copied, and the shortcut object is
        /// disposed. Otherwise Arguments is cleared and RunIn becomes the containing folder.
        /// </summary>
        void LoadFile(string fname)
        {
            string x = fname;
            if (!fname.EndsWith(".lnk") && FileSystemHelper.IsLink(fname))
            {
                var sho = new ShellShortcut(fname);
                x = sho.Path;

                var ai = new WindowAppearance(sho.WindowStyle);
                Selfile.WindowStyle = ai.GetIndex();
                Selfile.RunIn = sho.WorkingDirectory;
                Selfile.Arguments = sho.Arguments;

                sho.Dispose();
            }
            else
            {
                Selfile.Arguments = string.Empty;
                // Target is set only after this step. WindowStyle is not reset on this branch.
                Selfile.RunIn = GetFileFolder(x);
            }

            Selfile.Target = x;
            NotifyFileSelection();
        }

        /// <summary>
        /// Returns empty when no file exists at the path, for example for a folder or a missing
        /// file. GetDirectoryName is only reached for existing files.
        /// </summary>
        string GetFileFolder(string fname)
        {
            if (File.Exists(fname) == false)
                return string.Empty;

            return Path.GetDirectoryName(fname);
        }


        /// <summary>
        /// The folder dialog opens at the current Target. On confirm, RunIn and Arguments are
        /// cleared, because a folder carries no launch settings. WindowStyle is left as it was.
        /// </summary>
        public void SelectFolder()
        {
            string fname;
            bool r = FileSystemHelper.ShowFolderSelectDialog(
                        Selfile.Target, out fname);

            if (r)
            {
                Selfile.Target = fname;
                Selfile.RunIn = string.Empty;
                Selfile.Arguments = string.Empty;
                NotifyFileSelection();
            }
        }




        private void FileSelector_Load(object sender, EventArgs e)
        {
            LoadMostRecent();
        }

        /// <summary>
        /// The fixed folder entries keep their path string in Tag, and that string goes through the
        /// same LoadFile path as a picked file.
        /// </summary>
        void mruItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var mrui = e.Item as DevExpress.XtraBars.BarButtonItem;
            if (mrui != null)
            {
                var tg = mrui.Tag as string;
                LoadFile(tg);
            }
        }

        /// <summary>
        /// Fills each fixed entry's Tag and icon once the control loads. The
        /// Environment.SpecialFolder values are what each entry opens, whatever the field is named.
        /// Three entries instead hold literal text, and LoadFile and GetAssociatedIcon receive that
        /// text as it is.
        /// </summary>
        void LoadMostRecent()
        {
            lnkMyComputer.Tag = GetFolderPath(Environment.SpecialFolder.MyMusic);
            LoadItem(lnkMyComputer);

            lnkDocuments.Tag = GetFolderPath(Environment.SpecialFolder.MyPictures);
            LoadItem(lnkDocuments);

            lnkMostRecent.Tag = GetFolderPath(Environment.SpecialFolder.Favorites);
            LoadItem(lnkMostRecent);

            lnkDesktop.Tag = GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            LoadItem(lnkDesktop);

            lnkNetwork.Tag = "Network";
            LoadItem(lnkNetwork);

            lnkControlPanel.Tag = "Control Panel";
            LoadItem(lnkControlPanel);

            lnkInternet.Tag = "Internet";
            LoadItem(lnkInternet);

            lnkConceled.Tag = GetFolderPath(Environment.SpecialFolder.Personal);
            LoadItem(lnkConceled);
        }



        string GetFolderPath(Environment.SpecialFolder sf)
        {
            return Environment.GetFolderPath(sf);
        }

        /// <summary>
        /// The click handler is attached before the icon lookup, so an entry still works when the
        /// lookup throws. The exception is only logged.
        /// </summary>
        void LoadItem(DevExpress.XtraBars.BarButtonItem bli)
        {
            try
            {
                bli.ItemClick +=
                    new DevExpress.XtraBars.ItemClickEventHandler(mruItem_ItemClick);


                if (bli.Tag != null)
                {
                    var af = bli.Tag as string;

                    // Tag is passed on even when the as-cast gives null because Tag is not a
                    // string.
                    var appi = ImagesManager.GetAssociatedIcon(af, true);
                    if (appi != null)
                    {
                        var bmp = appi.ToBitmap();
                        bli.Glyph = bmp;
                    }
                }
            }
            catch (Exception xx)
            {
                Logger.Main.LogException("Error loading mru item.", xx);
            }
        }

        /// <summary>
        /// Runs every time the menu is about to open, so the window list reflects the windows open
        /// at that moment.
        /// </summary>
        private void menuFile_BeforePopup(object sender,
                    System.ComponentModel.CancelEventArgs e)
        {
            if (ListActiveWindows == true)
                GetActiveWindows();
        }


        /// <summary>
        /// Failures from the dialog helper are logged and shown to the user, not thrown out of the
        /// click handler.
        /// </summary>
        private void butAddFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                AddFromFileDialog();
            }
            catch (Exception xx)
            {
                Logger.Main.LogException("AddFromFileDialog", xx);

                DevExpress.XtraEditors.XtraMessageBox.Show(this,
                    "Could not launch Windows File Selection Dialog.",
                    "Unable To Add File",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void browse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectFolder();
        }

        /// <summary>
        /// The clipboard text becomes Target exactly as it is, with no check that it names an
        /// existing file. RunIn and Arguments are cleared, and errors are only logged.
        /// </summary>
        private void butClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Selfile.Target = Clipboard.GetText();
                Selfile.RunIn = string.Empty;
                Selfile.Arguments = string.Empty;

                NotifyFileSelection();
            }
            catch (Exception xx)
            {
                Logger.Main.LogException("Load file from clipboard", xx);
            }
        }

        /// <summary>
        /// Empties the three string fields and still notifies listeners. WindowStyle is left
        /// unchanged.
        /// </summary>
        private void butClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Selfile.Target = string.Empty;
            Selfile.RunIn = string.Empty;
            Selfile.Arguments = string.Empty;
            NotifyFileSelection();
        }

        /// <summary>
        /// Disposing components also disposes everything created with it in InitializeComponent:
        /// the popup menu, bar manager, image collection and tooltip controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DropDownButton dropDownChoose;
        private DevExpress.XtraBars.PopupMenu menuFile;
        private DevExpress.XtraBars.BarButtonItem butAddFile;
        private DevExpress.XtraBars.BarButtonItem butBrowse;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarSubItem subFolders;
        private DevExpress.XtraBars.BarButtonItem lnkConceled;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.BarButtonItem lnkMyComputer;
        private DevExpress.XtraBars.BarButtonItem lnkDocuments;
        private DevExpress.XtraBars.BarButtonItem lnkMostRecent;
        private DevExpress.XtraBars.BarButtonItem lnkDesktop;
        private DevExpress.XtraBars.BarButtonItem lnkNetwork;
        private DevExpress.XtraBars.BarButtonItem lnkInternet;
        private DevExpress.XtraBars.BarButtonItem lnkControlPanel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExtra;
        private DevExpress.XtraBars.BarButtonItem butClipboard;
        private DevExpress.XtraBars.BarButtonItem butClear;

        /// <summary>
        /// Items that start hidden, such as butClipboard and butClear, keep that setting here. The
        /// popup's link order is set here too, but GetActiveWindows rebuilds it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseFileFolderControl));
            this.dropDownChoose = new DevExpress.XtraEditors.DropDownButton();
            this.menuFile = new DevExpress.XtraBars.PopupMenu(this.components);
            this.butClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.butClear = new DevExpress.XtraBars.BarButtonItem();
            this.butAddFile = new DevExpress.XtraBars.BarButtonItem();
            this.butBrowse = new DevExpress.XtraBars.BarButtonItem();
            this.subFolders = new DevExpress.XtraBars.BarSubItem();
            this.lnkConceled = new DevExpress.XtraBars.BarButtonItem();
            this.lnkMyComputer = new DevExpress.XtraBars.BarButtonItem();
            this.lnkDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.lnkMostRecent = new DevExpress.XtraBars.BarButtonItem();
            this.lnkDesktop = new DevExpress.XtraBars.BarButtonItem();
            this.lnkNetwork = new DevExpress.XtraBars.BarButtonItem();
            this.lnkInternet = new DevExpress.XtraBars.BarButtonItem();
            this.lnkControlPanel = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItemExtra = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.menuFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // dropDownChoose
            // 
            resources.ApplyResources(this.dropDownChoose, "dropDownChoose");
            this.dropDownChoose.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownChoose.DropDownControl = this.menuFile;
            this.dropDownChoose.Image = GUI.navigate_close;
            this.dropDownChoose.Name = "dropDownChoose";
            // 
            // menuFile
            // 
            this.menuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.butClipboard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.butClear),
            new DevExpress.XtraBars.LinkPersistInfo(this.butAddFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.butBrowse),
            new DevExpress.XtraBars.LinkPersistInfo(this.subFolders)});
            this.menuFile.Manager = this.barManager;
            this.menuFile.Name = "menuFile";
            this.menuFile.BeforePopup += new System.ComponentModel.CancelEventHandler(this.menuFile_BeforePopup);
            // 
            // butClipboard
            // 
            resources.ApplyResources(this.butClipboard, "butClipboard");
            this.butClipboard.Id = 14;
            this.butClipboard.ImageIndex = 3;
            this.butClipboard.Name = "butClipboard";
            this.butClipboard.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.butClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butClipboard_ItemClick);
            // 
            // butClear
            // 
            resources.ApplyResources(this.butClear, "butClear");
            this.butClear.Id = 15;
            this.butClear.ImageIndex = 4;
            this.butClear.Name = "butClear";
            this.butClear.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.butClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butClear_ItemClick);
            // 
            // butAddFile
            // 
            resources.ApplyResources(this.butAddFile, "butAddFile");
            this.butAddFile.Id = 0;
            this.butAddFile.ImageIndex = 0;
            this.butAddFile.Name = "butAddFile";
            this.butAddFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butAddFile_ItemClick);
            // 
            // butBrowse
            // 
            resources.ApplyResources(this.butBrowse, "butBrowse");
            this.butBrowse.Id = 1;
            this.butBrowse.ImageIndex = 1;
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.browse_ItemClick);
            // 
            // subFolders
            // 
            resources.ApplyResources(this.subFolders, "subFolders");
            this.subFolders.Id = 4;
            this.subFolders.ImageIndex = 2;
            this.subFolders.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkConceled),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkMyComputer),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkDocuments),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkMostRecent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkDesktop),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkNetwork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkInternet),
            new DevExpress.XtraBars.LinkPersistInfo(this.lnkControlPanel)});
            this.subFolders.Name = "subFolders";
            // 
            // lnkConceled
            // 
            resources.ApplyResources(this.lnkConceled, "lnkConceled");
            this.lnkConceled.Id = 3;
            this.lnkConceled.Name = "lnkConceled";
            // 
            // lnkMyComputer
            // 
            resources.ApplyResources(this.lnkMyComputer, "lnkMyComputer");
            this.lnkMyComputer.Id = 8;
            this.lnkMyComputer.Name = "lnkMyComputer";
            // 
            // lnkDocuments
            // 
            resources.ApplyResources(this.lnkDocuments, "lnkDocuments");
            this.lnkDocuments.Id = 9;
            this.lnkDocuments.Name = "lnkDocuments";
            // 
            // lnkMostRecent
            // 
            resources.ApplyResources(this.lnkMostRecent, "lnkMostRecent");
            this.lnkMostRecent.Id = 10;
            this.lnkMostRecent.Name = "lnkMostRecent";
            // 
            // lnkDesktop
            // 
            resources.ApplyResources(this.lnkDesktop, "lnkDesktop");
            this.lnkDesktop.Id = 6;
            this.lnkDesktop.Name = "lnkDesktop";
            // 
            // lnkNetwork
            // 
            resources.ApplyResources(this.lnkNetwork, "lnkNetwork");
            this.lnkNetwork.Id = 12;
            this.lnkNetwork.Name = "lnkNetwork";
            // 
            // lnkInternet
            // 
            resources.ApplyResources(this.lnkInternet, "lnkInternet");
            this.lnkInternet.Id = 13;
            this.lnkInternet.Name = "lnkInternet";
            // 
            // lnkControlPanel
            // 
            resources.ApplyResources(this.lnkControlPanel, "lnkControlPanel");
            this.lnkControlPanel.Id = 11;
            this.lnkControlPanel.Name = "lnkControlPanel";
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.butAddFile,
            this.butBrowse,
            this.lnkConceled,
            this.subFolders,
            this.lnkDesktop,
            this.barButtonItemExtra,
            this.lnkMyComputer,
            this.lnkDocuments,
            this.lnkMostRecent,
            this.lnkControlPanel,
            this.lnkNetwork,
            this.lnkInternet,
            this.butClipboard,
            this.butClear});
            this.barManager.MaxItemId = 16;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "add_file");
            this.imageCollection.Images.SetKeyName(1, "browse_folder");
            this.imageCollection.Images.SetKeyName(2, "folders");
            this.imageCollection.Images.SetKeyName(3, "clipboard");
            this.imageCollection.Images.SetKeyName(4, "clear");
            // 
            // barButtonItemExtra
            // 
            resources.ApplyResources(this.barButtonItemExtra, "barButtonItemExtra");
            this.barButtonItemExtra.Id = 7;
            this.barButtonItemExtra.Name = "barButtonItemExtra";
            // 
            // ChooseFileFolderControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dropDownChoose);
            this.MinimumSize = new System.Drawing.Size(0, 22);
            this.Name = "ChooseFileFolderControl";
            this.Load += new System.EventHandler(this.FileSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.menuFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}//End of namespace
