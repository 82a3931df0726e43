/*
 * Event data for a command selection: the selected list, the focused item, a filter flag and a
 * count, each null, false or zero until assigned.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    public class SelectionEventArgs : EventArgs
    {
        List<ICommandInfo> m_selectedItems;

        ICommandInfo m_focusedItem;

        bool m_isFiltered;

        public SelectionEventArgs()
        {
        }

        public List<ICommandInfo> SelectedItems
        {
            get { return m_selectedItems; }
            set { m_selectedItems = value; }
        }

        public ICommandInfo FocusedItem
        {
            get { return m_focusedItem; }
            set { m_focusedItem = value; }
        }

        public bool IsFiltered
        {
            get { return m_isFiltered; }
            set { m_isFiltered = value; }
        }

        /// <summary>
        /// A public field rather than a property, and nothing here keeps it equal to
        /// SelectedItems.Count.
        /// </summary>
        public int ItemsCount;

    }
}
