/*
 * Reads the plain-text AutoCorrect entries of a Word instance started through COM interop and
 * passes them to CreateCommands. The constructor sets the display fields and AllAutocorrect.
 * ExtractCommands starts Word, filters and maps the entries, and quits Word in a finally block
 * even when reading throws.
 */
#region using

using System;
using System.Collections.Generic;
using Cydemex.LogLibrary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess;
using Microsoft.Office.Interop.Word;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.UI.Forms;

#endregion using

namespace Cydemex.DirectAccess.Converters {
	public class WordAutocorrectConverter : AbstractConverter {

		public WordAutocorrectConverter() {
			TypeDescription = GlobalPictures.WordAutocorrections;
			ImageIndex = 1;
            this.AllAutocorrect = true;
			TooltipText = LocalizableResources.WordAutocorrect_Objetive;
		}

		protected override string GetDefaultGlossaryName() {
			return GlobalPictures.WordAutocorrections;
		}

		protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow) {
            #region MS Word
            Application WordApp = null;
            // Type.Missing is passed by reference for each optional argument of Quit, so Word
            // applies its own defaults.
            object missing = Type.Missing;
            List<ImportedItem> autocorrections = new List<ImportedItem>();

            try {
                WordApp = new Application();
                foreach (AutoCorrectEntry item in WordApp.AutoCorrect.Entries) {
                    // Entries with RichText set are skipped, so only entries whose Value is plain
                    // text become items.
                    if (!item.RichText) {
                        string strName = item.Name;
                        string strValue = item.Value; 
                        // The entry's Value goes in the second argument and its Name in the third;
                        // the first is always empty.
                        ImportedItem imported = new ImportedItem(string.Empty, strValue, strName);
                        autocorrections.Add(imported);
                    }
                }
                // Returning from inside try still runs the finally, so Word is quit only after the
                // commands have been built.
                return CreateCommands(autocorrections);
            } finally {
                //cleaning MS Word
                if (WordApp != null) ((_Application)WordApp).Quit(ref missing, ref missing, ref missing);
            }
            #endregion MS Word
		}

	}
}
