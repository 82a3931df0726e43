/*
 * Declares the grid view that lists commands. It inherits attaching, save requests and popup
 * requests from IBaseView. It reports selection, focus, execute, edit, delete, create,
 * drag-and-drop and glossary-type changes through events. Callers drive it through selection,
 * focus and row-index calls, through layout save and restore, and through datasource attach and
 * detach.
 */
using System;
using System.Collections.Generic;

using DevExpress.Utils;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.CommandViewer
{
    /// <summary>
    /// Callers also get the one-argument AttachToDatasource from IBaseView; the two-argument
    /// overload below adds an isGroup flag.
    /// </summary>
    public interface ICommandsViewerControl : IBaseView
    {
        event EventHandler<SelectionEventArgs> OnSelectionChange;
        event EventHandler OnCommandsListFocusedPane;
        event EventHandler OnCommandExecute;
        event EventHandler OnCommandEdit;
        event EventHandler OnCommandDelete;
        event EventHandler OnCommandCreate;
        event EventHandler OnSelectAllGlossaries;
        event EventHandler<AbstractDragDropEventArgs> OnCommandsViewerDragAndDrop;
        event EventHandler<ShowHotkeyEventArgs> OnShowHotkeyForm;
        event EventHandler<ShowGroupInGlossaryEventArgs> OnShowGroupInGlossaryChanged;
        event EventHandler OnChangeGlossaryType;

        List<ICommandInfo> GetSelectedItems();
        ICommandInfo GetFocusedtem();
        /// <summary>
        /// Takes a whole list, while SelectCommand takes a single item; GetSelectedItems returns
        /// the same kind of list.
        /// </summary>
        void SelectCommands(List<ICommandInfo> commands);
        void SelectCommand(ICommandInfo command);
        void SelectAll();
        void FocusCommand(Cydemex.DirectAccess.DataLayer.ICommandInfo command);
        void DetachDatasource();
        void IsInWizard(bool inWizard);
        void ShowGroupColumn(bool visible);
        /// <summary>
        /// Works with plain int row positions, the same kind of value SetFocusedRowIndex accepts.
        /// </summary>
        int GetFirstSelectedRowIndex();
        void SetFocusedRowIndex(int rowtofocus);
        /// <summary>
        /// Counterpart of DeregisterGridEvents; the view exposes both so callers can switch grid
        /// event handling on and off.
        /// </summary>
        void RegisterGridEvents();
        void DeregisterGridEvents();
        /// <summary>
        /// Returns a CommandsGridLayout that RestoreGridLayout accepts, so a layout can be captured
        /// and reapplied later.
        /// </summary>
        CommandsGridLayout GetGridLayout();
        void RestoreGridLayout(CommandsGridLayout layout);
        bool Visible { get; set; }

        void SetImageCollection(ImageCollection imgColl);
        void ClearFilters();
        int GetCheckedItemCount();
        void AttachToDatasource(object source, bool isGroup);
        object GetDataSource();
        IEnumerable<Command> GetCheckedItems();
        /// <summary>
        /// Counterpart of EndUpdate; callers wrap a batch of changes between the two calls.
        /// </summary>
        void StartUpdate();
        void EndUpdate();
        void RefreshData();
        void StartEditing();

        bool IsWizardImport { get; set; }
        bool ShowParentColumn { get; set; }
        void SetFocused();
        /// <summary>
        /// Paired with GetFirstRowIndex, so callers can read the scroll position and set it again.
        /// </summary>
        void SetFirstRowIndex(int firstrowindex);
        int GetFirstRowIndex();
        void ClearFilterBox();

        void SetReadOnly();
    }
}
