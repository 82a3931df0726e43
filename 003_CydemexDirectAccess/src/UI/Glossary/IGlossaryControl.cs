/*
 * Declares the glossary list view and extends IBaseView. It reports selection, deletion,
 * drag-and-drop, active-status and hotkey requests through events. Callers drive selection,
 * renaming, ordering, expanding and layout through its methods.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.Glossary
{
    public interface IGlossaryControl : IBaseView
	{
		GlossaryTypes SelectedGlossaryType { get; }

        /// <summary>
        /// Takes the glossaries to delete as a list of int ids rather than as IGlossary objects.
        /// </summary>
        void DeleteGlossaries(List<int> groupIdsTodelete);

        event EventHandler<GlossaryEventArgs> OnSelectedGlossaryChange;
        event EventHandler OnGlossaryFocusedPane;
        event EventHandler OnGlossaryDelete;
        event EventHandler<AbstractDragDropEventArgs> OnGlossaryDragAndDrop;
        event EventHandler<GlossaryActiveStatusEventArgs> OnGlossaryActiveStatusChanged;
        event EventHandler<ShowHotkeyEventArgs> OnGlossaryShowHotkeyForm;
        void SelectAllGlossaries();
        IGlossary GetFocusedtem();

        void LoadLayout(bool restoreSelection);
        void RefreshDataSource();

        void Rename();

        /// <summary>
        /// Counterpart of ResumeNotifications; changes made between the two calls come in one
        /// batch.
        /// </summary>
        void SuspendNotifications();

        void ResumeNotifications();

        void MoveUp();
        void MoveDown();
        /// <summary>
        /// Returns a bool that GetMoveDownStatus matches, so callers can enable or disable MoveUp
        /// and MoveDown.
        /// </summary>
        bool GetMoveUpStatus();
        bool GetMoveDownStatus();
        void UpdateSelection();

        void SetFocusedItem(IGlossary glossary);

        List<IGlossary> SelectedGlossaries();

        /// <summary>
        /// Returns the concrete DataLayer Glossary type in a UowWrappingBindingList, while other
        /// members use IGlossary.
        /// </summary>
        UowWrappingBindingList<Cydemex.DirectAccess.DataLayer.Glossary> GetGlossaries();

        /// <summary>
        /// Counterpart of LoadLayout, whose restoreSelection flag chooses whether the selection is
        /// restored too.
        /// </summary>
        void SaveLayout();

        void RefreshDisplay();

        void ExpandGlossary(IGlossary glossary);

        void SetReadOnly();

        void ExpandCollapseAll(bool expand);
    }
}
