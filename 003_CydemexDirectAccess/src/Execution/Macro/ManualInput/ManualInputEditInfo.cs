/*
 * Mutable holder for an edit in progress: the command to select, the nested commands of an
 * insert-phrase command, and the macro text they belong to. It travels inside
 * ManualInputEditInfoArgs and PhraseExpanderStandardWindowCreationExceptionEx.
 */
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class ManualInputEditInfo
    {
        private ICommandInfo commandToSelect;
        private List<ICommandInfo> insertPhraseNestedCommands;
        private string associatedMacroText;

        public ManualInputEditInfo()
        {
        }

        public ICommandInfo CommandToSelect
        {
            get
            {
                return this.commandToSelect;
            }
            set
            {
                this.commandToSelect = value;
            }
        }


        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes the caller makes
        /// to that list show through this property.
        /// </summary>
        public List<ICommandInfo> InsertPhraseNestedCommands
        {
            get
            {
                return this.insertPhraseNestedCommands;
            }
            set
            {
                this.insertPhraseNestedCommands = value;
            }
        }

        public string AssociatedMacroText
        {
            get
            {
                return this.associatedMacroText;
            }
            set
            {
                this.associatedMacroText = value;
            }
        }
    }
}
