using System;
using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// A glossary of phrases, or a group inside one (a group is a glossary with a Parent). A
    /// glossary's Commands hold all its phrases, including those of its groups; a group lists its
    /// own phrases in CommandsInGroup.
    /// </summary>
    public interface IGlossary
    {
        event EventHandler<GlossaryCardinalityChangeEventArgs> CommandAdded;
        event EventHandler<GlossaryCardinalityChangeEventArgs> CommandRemoved;
        event EventHandler<GlossaryCardinalityChangeEventArgs> GroupAdded;
        event EventHandler<GlossaryCardinalityChangeEventArgs> GroupRemoved;

        int Id { get; }
        int GlossaryId { get; }
        string GlossaryName { get; set; }
        int GlossaryType { get; set; }
        string Short { get; set; }
        int? Hotkey { get; set; }
        int Priority { get; set; }
        bool IsEnabled { get; set; }
        bool Active { get; set; }
        bool? Enabled { get; }
        bool IsLinked { get; set; }
        string LinkedFilename { get; set; }
        DateTime? LastUpdate { get; set; }
        short? LinkMergeMode { get; set; }
        LinkedGlossaryStatusTypes LinkedStatus { get; set; }
        string Separator { get; }
        bool IsGroup { get; }
        Glossary Parent { get; }
        EntityCollection<Command> Commands { get; }
        EntityCollection<Command> CommandsInGroup { get; }
        EntityCollection<Glossary> Groups { get; }

        bool IsAutosuggest();
    }
}
