using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// Holds a copy of a phrase's general settings so they can be put back later with
    /// RestoreCommand.
    /// </summary>
    public class CommandBackupInfo
    {
        // General Settings
        private PhraseFormatTypes _phraseFormat;
        private string _hint;
		private string _abbreviation;
        private int? _hotkey;
        private bool _instantConfirmation;
        private string m_Expansion;


        public CommandBackupInfo()
        {
        }


        public PhraseFormatTypes PhraseFormat
        {
            get { return _phraseFormat; }
            set { _phraseFormat = value; }
        }


        public string Hint
        {
            get { return _hint; }
            set { _hint = value; }
        }

        
		public string Abbreviation
        {
			get { return _abbreviation; }
			set { _abbreviation = value; }
        }


        public int? Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; }
        }


        public bool InstantConfirmation
        {
            get { return _instantConfirmation; }
            set { _instantConfirmation = value; }
        }


        public string Expansion
        {
            get { return m_Expansion; }
            set { m_Expansion = value; }
        }




        /// <summary>
        /// Copies the six settings from original, which must not be null. The phrase's Short value
        /// is stored as Abbreviation.
        /// </summary>
        public void CreateBackupFromCommand(ICommandInfo original)
        {
            this.Hint = original.Hint;

			Abbreviation = original.Short;

            this.Hotkey = original.Hotkey;
            this.PhraseFormat = original.PhraseFormat;
            this.InstantConfirmation = original.InstantConfirmation;
            Expansion = original.Expansion;
        }

        /// <summary>
        /// Writes the same six settings back onto torestore and overwrites its current values,
        /// including a null Hotkey and null strings.
        /// </summary>
        public void RestoreCommand(ICommandInfo torestore) 
        {
            torestore.Hint = this.Hint;
			torestore.Short = this.Abbreviation;
            torestore.Hotkey = this.Hotkey;
            torestore.PhraseFormat = this.PhraseFormat;
            torestore.InstantConfirmation = this.InstantConfirmation;
            torestore.Expansion = this.Expansion;
        }




    }
}
