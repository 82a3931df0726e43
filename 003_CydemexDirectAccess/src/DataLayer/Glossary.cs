using System;
using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// A stored glossary, or a group when it has a Parent. The three collections keep the other
    /// side of their association in step: a command added to Commands gets this glossary as its
    /// Glossary (and leaves the Commands of the glossary it was in), one added to CommandsInGroup
    /// gets this group as its Group, and a glossary added to Groups gets this one as its Parent.
    /// </summary>
    public class Glossary : Entity<int>, IGlossary, ITriggerable
    {
        /// <summary>Set at start-up from the licence; not stored.</summary>
        public static bool IsStandardVersion { get; set; }

        public const string DefaultSeparator = ",";

        private string _glossaryName;
        private bool _isLinked;
        private bool _isEnabled;
        private DateTime? _lastUpdate;
        private int _glossaryType;
        private int? _hotkey;
        private string _short;
        private int _priority;
        private string _linkedFilename;
        private short? _linkMergeMode;
        private string _separator = DefaultSeparator;
        private Glossary _parent;
        private readonly EntityCollection<Command> _commands = new EntityCollection<Command>();
        private readonly EntityCollection<Command> _commandsInGroup = new EntityCollection<Command>();
        private readonly EntityCollection<Glossary> _groups = new EntityCollection<Glossary>();

        [Transient]
        private LinkedGlossaryStatusTypes _linkedStatus;

        public event EventHandler<GlossaryCardinalityChangeEventArgs> CommandAdded;
        public event EventHandler<GlossaryCardinalityChangeEventArgs> CommandRemoved;
        public event EventHandler<GlossaryCardinalityChangeEventArgs> GroupAdded;
        public event EventHandler<GlossaryCardinalityChangeEventArgs> GroupRemoved;

        public Glossary()
        {
            _commands.ItemAdded += (s, e) =>
            {
                var previous = e.Item.Glossary;
                e.Item.SetGlossary(this);
                if (previous != null && previous != this)
                    previous.Commands.Remove(e.Item);
                Raise(CommandAdded, e.Item, this);
            };
            _commands.ItemRemoved += (s, e) =>
            {
                if (e.Item.Glossary == this)
                    e.Item.SetGlossary(null);
                Raise(CommandRemoved, e.Item, this);
            };
            _commandsInGroup.ItemAdded += (s, e) =>
            {
                var previous = e.Item.Group;
                e.Item.SetGroup(this);
                if (previous != null && previous != this)
                    previous.CommandsInGroup.Remove(e.Item);
            };
            _commandsInGroup.ItemRemoved += (s, e) =>
            {
                if (e.Item.Group == this)
                    e.Item.SetGroup(null);
            };
            _groups.ItemAdded += (s, e) =>
            {
                var previous = e.Item._parent;
                e.Item._parent = this;
                if (previous != null && previous != this)
                    previous.Groups.Remove(e.Item);
                Raise(GroupAdded, null, e.Item);
            };
            _groups.ItemRemoved += (s, e) =>
            {
                if (e.Item._parent == this)
                    e.Item._parent = null;
                Raise(GroupRemoved, null, e.Item);
            };
        }

        public Glossary(GlossaryTypes glossaryType)
            : this()
        {
            _glossaryType = (int)glossaryType;
        }

        private void Raise(EventHandler<GlossaryCardinalityChangeEventArgs> handler, ICommandInfo command, IGlossary glossary)
        {
            if (handler != null)
                handler(this, new GlossaryCardinalityChangeEventArgs { CurrentCommand = command, CurrentGlossary = glossary });
        }

        public int GlossaryId
        {
            get { return Id; }
        }

        public string GlossaryName
        {
            get { return _glossaryName; }
            set { _glossaryName = value; }
        }

        public int GlossaryType
        {
            get { return _glossaryType; }
            set { _glossaryType = value; }
        }

        public string Short
        {
            get { return _short; }
            set { _short = value; }
        }

        public int? Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        /// <summary>The enabled state under the name the glossary views use.</summary>
        public bool Active
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        public bool? Enabled
        {
            get { return _isEnabled; }
        }

        public bool IsLinked
        {
            get { return _isLinked; }
            set { _isLinked = value; }
        }

        public string LinkedFilename
        {
            get { return _linkedFilename; }
            set { _linkedFilename = value; }
        }

        public DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        public short? LinkMergeMode
        {
            get { return _linkMergeMode; }
            set { _linkMergeMode = value; }
        }

        /// <summary>Worked out from the linked file each time; not stored.</summary>
        public LinkedGlossaryStatusTypes LinkedStatus
        {
            get { return _linkedStatus; }
            set { _linkedStatus = value; }
        }

        /// <summary>Field separator of the glossary's linked CSV file.</summary>
        public string Separator
        {
            get { return string.IsNullOrEmpty(_separator) ? DefaultSeparator : _separator; }
            set { _separator = value; }
        }

        public bool IsGroup
        {
            get { return _parent != null; }
        }

        /// <summary>A plain glossary, not a group.</summary>
        public bool IsSimple
        {
            get { return !IsGroup; }
        }

        public Glossary Parent
        {
            get { return _parent; }
            set
            {
                if (value == _parent)
                    return;
                if (value != null)
                    value.Groups.Add(this);
                else
                    _parent.Groups.Remove(this);
            }
        }

        public EntityCollection<Command> Commands
        {
            get { return _commands; }
        }

        public EntityCollection<Command> CommandsInGroup
        {
            get { return _commandsInGroup; }
        }

        public EntityCollection<Glossary> Groups
        {
            get { return _groups; }
        }

        public bool IsAutosuggest()
        {
            return _glossaryType == (int)GlossaryTypes.Autosuggest;
        }

        /// <summary>Writes the unit of work the glossary belongs to.</summary>
        public void Save()
        {
            if (UnitOfWork == null)
                throw new InvalidOperationException("The glossary is not part of an open database.");
            UnitOfWork.SaveChanges();
        }

        public override string ToString()
        {
            return _glossaryName ?? string.Empty;
        }
    }
}
