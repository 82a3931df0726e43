/*
 * Reads the autotext or building-block entries of a Word template through Word automation and
 * turns them into commands. ExtractCommands passes Filename to Import, then hands the resulting
 * items to CreateCommands. Import starts a new Word instance, creates a document based on the
 * template and reads the entries from the template attached to that document. Each entry's name
 * becomes the command and its value becomes the phrase. The document and Word are closed without
 * saving, even when reading fails.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Converters
{
    public class WordAutotextConverter : AbstractConverter
    {
        /// <summary>
        /// Set to a new Word instance on each Import call and quit in that call's finally block.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application word;

        /// <summary>
        /// Constructor that sets the type description and document icon
        /// </summary>
        public WordAutotextConverter()
        {
            TypeDescription = Resources.WordAutotexts;
            ImageIndex = 6;
            FileType = Resources.FileType_WordTemplate;
            AllAutocorrect = false;
            TooltipText = Resources.tooltipTextWordAutotexts;
            // This resolves to Microsoft\Templates under the user's roaming application data
            // folder.
            DefaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft\\Templates");
            DefaultFilename = Resources.defaultFilenameWordAutotexts;
        }

        protected override string GetDefaultGlossaryName()
        {
            // For example, a file name of Normal.dotm gives Normal_dAx.
            var result = Path.GetFileNameWithoutExtension(GetFileName()) + "_dAx";
            return result;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var list = Import(Filename);
            return CreateCommands(list);
        }

        // Import autotext entries from a Word template
        private List<ImportedItem> Import(string filename)
        {
            Microsoft.Office.Interop.Word.Document doc = null;
            dynamic entries = null;
            word = new Microsoft.Office.Interop.Word.Application();
            var list = new List<ImportedItem>();
            try
            {
                // Creating the document from the template file makes that file the
                // AttachedTemplate read on the next line.
                doc = word.Documents.Add(filename, Type.Missing, Type.Missing, Type.Missing);
                Template template = (Template)doc.AttachedTemplate;
                Thread.Sleep(500);
                // Only a Word version string starting with "10." reads AutoTextEntries. Every
                // other version reads BuildingBlockEntries.
                if (!word.Version.StartsWith("10."))
                    entries = template.BuildingBlockEntries;
                else
                    entries = template.AutoTextEntries;

                // Clear the document and bring the document to focus
                doc.Range().Delete();
                doc.Activate();

                // Parse entries to ImportedItem objects
                list.Clear();
                // entries is dynamic, so Count and Item are resolved at run time. The collection
                // is 1-based, so the loop runs from 1 through Count inclusive.
                if (entries != null && entries.Count > 0)
                {
                    for (int entry = 1; entry <= entries.Count; entry++)
                    {
                        // If reading one entry throws, that entry is left out and the loop
                        // continues with the next one.
                        try
                        {
                            var command = (string)entries.Item(entry).Name;
                            var phrase = (string)entries.Item(entry).Value;
                            list.Add(new ImportedItem(string.Empty, phrase, command));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return list;
            }
            finally
            {
                // The finally block runs after a return or an exception. It closes the document
                // with SaveChanges false and then quits Word without saving.
                Thread.Sleep(300);
                if (doc != null)
                    doc.Close(false, Missing.Value, Missing.Value);
                word.Quit(false, Missing.Value, Missing.Value);
            }
        }

    }
}
