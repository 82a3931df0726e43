/*
 * Holds the glossary tree's column widths, focused item id and expanded nodes as plain get/set
 * values, with the expanded node ids kept as one separator-joined string. GetExpandedNodesList
 * turns that string back into integer ids on demand, so ExpandedNodes must be set before the list
 * is read; nothing is cached and a new list is built on each call.
 */
using System;
using System.Collections.Generic;

using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// Responsible for getting and setting the layout of the glossary tree.
    /// </summary>
    public class GlossaryTreeLayout
    {
        /// <summary>
        /// Sentinel stored by the constructor so a fresh layout reports no focused item rather than
        /// id 0.
        /// </summary>
        public const int INVALID_FOCUSED_ID = -1;
        /// <summary>
        /// Delimiter between ids inside ExpandedNodes; GetExpandedNodesList splits on it.
        /// </summary>
        public const Char EXPANDED_NODE_SEPARATOR = ';';
        private int _descWidth;
        private int _shortWidth;
        private int _hotkeyWidth;
        private int _focusedTemId;
        private string _expandedNodes;

        public GlossaryTreeLayout()
        {
            FocusedtemId = INVALID_FOCUSED_ID;
        }
               
        public int DescWidth
        {
            get
            {
                return _descWidth;
            }
            set
            {
                _descWidth = value;
            }
        }

        public int ShortWidth
        {
            get
            {
                return _shortWidth;
            }
            set
            {
                _shortWidth = value;
            }
        }

        public int HotkeyWidth
        {
            get
            {
                return _hotkeyWidth;
            }
            set
            {
                _hotkeyWidth = value;
            }
        }

        public int FocusedtemId
        {
            get
            {
                return _focusedTemId;
            }
            set
            {
                _focusedTemId = value;               
            }
        }
                
        public string ExpandedNodes
        {
            set
            {
                _expandedNodes = value;
            }
            get
            {
                return _expandedNodes;
            }
        }

        public List<int> GetExpandedNodesList()
        {
            List<int> expanededNodes = new List<int>();
            // A null or empty string gives an empty list, never null.
            if (!CommandHelper.IsNullOrEmpty(ExpandedNodes))
            {
                string[] strings = ExpandedNodes.Split(EXPANDED_NODE_SEPARATOR);
                int idFromString;
                foreach (string str in strings)
                {
                    // Pieces that are not whole integers, including empty ones from "3;;7" or a
                    // trailing ';', are dropped silently, so "3;;x;7" yields [3, 7]; duplicates
                    // are kept.
                    if (int.TryParse(str, out idFromString))
                    {
                        expanededNodes.Add(idFromString);
                    }
                }
            }
            return expanededNodes;
        }
    }

}
