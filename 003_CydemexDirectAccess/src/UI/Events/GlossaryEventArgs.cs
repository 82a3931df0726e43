using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Raised by a glossary tree when its selection or focused row changes.
    /// </summary>
    public class GlossaryEventArgs : EventArgs
    {
        List<IGlossary> m_selectedItems = new List<IGlossary>();
        IGlossary m_focusedItem;
        int m_numItems;
        bool m_hasSelectedAllGlossaries;

        public GlossaryEventArgs()
        {
        }

        /// <summary>
        /// The selected glossaries and groups, in tree order. Never null.
        /// </summary>
        public List<IGlossary> SelectedItems
        {
            get { return m_selectedItems; }
            set { m_selectedItems = value ?? new List<IGlossary>(); }
        }

        public int SelectedItemsCount
        {
            get { return m_selectedItems.Count; }
        }

        public IGlossary FocusedItem
        {
            get { return m_focusedItem; }
            set { m_focusedItem = value; }
        }

        /// <summary>
        /// Number of rows the tree holds.
        /// </summary>
        public int NumItems
        {
            get { return m_numItems; }
            set { m_numItems = value; }
        }

        /// <summary>
        /// True when every glossary of the tree is selected.
        /// </summary>
        public bool HasSelectedAllGlossaries
        {
            get { return m_hasSelectedAllGlossaries; }
            set { m_hasSelectedAllGlossaries = value; }
        }
    }
}
