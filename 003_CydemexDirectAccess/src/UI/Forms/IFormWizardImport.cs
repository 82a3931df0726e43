/*
 * Declares the import wizard view. The host supplies converters through Setup, images through
 * SetupImages and the existing glossaries through LoadGlossaries, then reads the chosen items back
 * with GetData. The view calls on the host through DataToImportAvailable and RequestReadIcons.
 */
using System;
using System.Collections.Generic;

using DevExpress.Utils;

using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.Forms
{
    public interface IFormWizardImport
    {
        void Setup(List<ICommandImporter> convertersList);
        void SetupImages(ImageCollection images);
        void LoadGlossaries(List<IGlossary> glossaries);
        List<GlossariesToImportData> GetData();

        void RefreshIcons();

        void GlossaryFileToLoadAtStartup(string glossaryToOpen);
        
        event EventHandler DataToImportAvailable;
        event EventHandler<CommandDataEventArgs> RequestReadIcons;
    }
}
