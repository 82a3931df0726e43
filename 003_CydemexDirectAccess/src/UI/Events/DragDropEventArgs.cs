using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Something was dropped on a glossary (the tree) or on the phrase list.
    /// </summary>
    public abstract class AbstractDragDropEventArgs : EventArgs
    {
        readonly IGlossary m_targetGlossary;

        protected AbstractDragDropEventArgs(IGlossary targetGlossary)
        {
            m_targetGlossary = targetGlossary;
        }

        /// <summary>
        /// The glossary or group the drop lands in.
        /// </summary>
        public IGlossary TargetGlossary
        {
            get { return m_targetGlossary; }
        }
    }

    /// <summary>
    /// Phrases dragged from one glossary to another.
    /// </summary>
    public class CommandsDragDropEventArgs : AbstractDragDropEventArgs
    {
        readonly IGlossary m_sourceGlossary;
        readonly List<ICommandInfo> m_selectedCommands;

        public CommandsDragDropEventArgs(IGlossary sourceGlossary, IGlossary targetGlossary, List<ICommandInfo> selectedCommands)
            : base(targetGlossary)
        {
            m_sourceGlossary = sourceGlossary;
            m_selectedCommands = selectedCommands;
        }

        public IGlossary SourceGlossary
        {
            get { return m_sourceGlossary; }
        }

        public List<ICommandInfo> SelectedCommands
        {
            get { return m_selectedCommands; }
        }
    }

    /// <summary>
    /// Groups dragged into another glossary.
    /// </summary>
    public class GroupsDragAndDropEventArgs : AbstractDragDropEventArgs
    {
        readonly List<IGlossary> m_groups;

        public GroupsDragAndDropEventArgs(IGlossary targetGlossary, List<IGlossary> groups)
            : base(targetGlossary)
        {
            m_groups = groups;
        }

        public List<IGlossary> Groups
        {
            get { return m_groups; }
        }
    }

    /// <summary>
    /// Text dropped from another program; RichText is null when the drop had no RTF.
    /// </summary>
    public class TextDragDropEventArgs : AbstractDragDropEventArgs
    {
        readonly string m_plainText;
        readonly string m_richText;

        public TextDragDropEventArgs(IGlossary targetGlossary, string plainText, string richText)
            : base(targetGlossary)
        {
            m_plainText = plainText;
            m_richText = richText;
        }

        public string PlainText
        {
            get { return m_plainText; }
        }

        public string RichText
        {
            get { return m_richText; }
        }
    }

    /// <summary>
    /// Files or folders dropped from the shell.
    /// </summary>
    public class FilesDragDropEventArgs : AbstractDragDropEventArgs
    {
        readonly List<string> m_filesList;

        public FilesDragDropEventArgs(IGlossary targetGlossary, List<string> filesList)
            : base(targetGlossary)
        {
            m_filesList = filesList ?? new List<string>();
        }

        public List<string> FilesList
        {
            get { return m_filesList; }
        }
    }
}
