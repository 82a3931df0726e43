using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using LogLibrary;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.Converters
{
    /// <summary>
    /// Container class that parses data from a string if CMC text
    /// </summary>
    public class SamplePhrasesConverter : GlossaryConverter
    {
        #region Constants

        #endregion

        #region Fields

        #endregion
        #region Properties

        #endregion
        #region Constructors

        /// <summary>
        /// Reads from TextToImport rather than a file, so no file type is offered.
        /// </summary>
        public SamplePhrasesConverter()
        {
            FileType = String.Empty;
        }
        #endregion

        /// <summary>
        /// Overrides the base name, so the default glossaries start with string.Empty as their
        /// name.
        /// </summary>
        protected override string GetDefaultGlossaryName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Must hold the complete XML document before ExtractData runs.
        /// </summary>
        public string TextToImport { set; get; }

        /// <summary>
        /// Extracts the data from the file.  A progress window is provided for long running processes,
        /// However this progress form is not shown unless the process takes longer than expected.
        /// </summary>
        /// <param name="asyncWindow"></param>
        /// <returns></returns>
        public override List<IGlossary> ExtractData(IReportProgress asyncWindow)
        {
            // Same flow as the base class, but without the zip step, and using the sample-specific
            // invalid-data message.
            string errorGlossaryFileInvalid = GlossaryStrings.InvalidSampleGlossary;
            string errorGlossaryCannotOpenFile = GlossaryStrings.CannotOpenFileInUse;

            try
            {
                Logger.Main.LogMessage("Import sample glossary text");
                string xml = TextToImport;
                // Parsing from a string, so the version check, upgrade chain and schema validation
                // are the same as for files.
                XDocument doc = XDocument.Parse(xml);

                /*
                 * look for version number
                 * if version is old, port from old version to next version, then from next version to the version after that, 
                 *                          repeat until version is up to the current version.
                 * Load the file
                 */
                string version = GetDocumentVersion(doc);

                XDocument port = PortToCurrentVersion(doc, version);

                List<IGlossary> glossaryList = LoadCurrentVersion(port);

                return glossaryList;
            }
            catch (XmlException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (XmlSchemaValidationException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (XmlSchemaException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (FileNotFoundException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(GlossaryStrings.XmlFileDoesNotExist);
            }
            catch (IOException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(string.Format(errorGlossaryCannotOpenFile, Filename));
            }
        }
    }
}
