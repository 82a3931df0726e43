using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Forms;
using DevExpress.Utils;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Drives the import wizard for the main window: offers the converters, the pictures and the
    /// glossaries that can receive phrases, and passes on what the wizard read.
    /// </summary>
    public class WizardImportManager
    {
        private readonly IFormWizardImport form;

        public event EventHandler<CommandImportDataEventArgs> ImportCommands;
        public event EventHandler<CommandDataEventArgs> ReadIcons;

        public WizardImportManager(IFormWizardImport form)
        {
            this.form = form;
        }

        /// <summary>
        /// The importers offered, in the order shown. Each reads other programs' phrase files.
        /// </summary>
        public static List<ICommandImporter> CreateConverters()
        {
            return new List<ICommandImporter>
            {
                new TexterConverter(),
                new AbbExpansionConverter(),
                new InstantTextConverter(),
                new SmartTypeAssistantConverter(),
                new SpeedTypeConverter(),
                new WordAutocorrectConverter(),
                new WordAutotextConverter(),
                new AutohotkeyConverter(),
                new ShortkeyConverter(),
                new TextExpanderConverter(),
                new TypePilotConverter(),
                new ApplicationsConverter(),
                new GlossaryConverter(),
                new CommandPackConverter(),
            };
        }

        /// <summary>
        /// Fills the wizard. A text that names an existing file starts the wizard on that file.
        /// </summary>
        public void SetupImportForm(string textContent, ImageCollection images, List<IGlossary> destinations)
        {
            form.Setup(CreateConverters());
            form.SetupImages(images);
            form.LoadGlossaries(destinations ?? new List<IGlossary>());
            form.DataToImportAvailable += form_DataToImportAvailable;
            form.RequestReadIcons += form_RequestReadIcons;
            if (!string.IsNullOrEmpty(textContent) && System.IO.File.Exists(textContent))
            {
                form.GlossaryFileToLoadAtStartup(textContent);
            }
        }

        private void form_DataToImportAvailable(object sender, EventArgs e)
        {
            List<GlossariesToImportData> data = form.GetData();
            if (ImportCommands != null && data != null && data.Count > 0)
            {
                ImportCommands(this, new CommandImportDataEventArgs { GlossariesToImport = data });
            }
        }

        private void form_RequestReadIcons(object sender, CommandDataEventArgs e)
        {
            if (ReadIcons != null)
            {
                ReadIcons(this, e);
            }
        }
    }
}
