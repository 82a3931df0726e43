/*
 * Assembles a fixed set of system locations in order: the desktop and personal folder paths from
 * Environment.GetFolderPath, then five CommandHelper location entries, collected into a local list
 * inside ExtractCommands.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.ExecutionNode;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
    public class SpecialFoldersConverter : AbstractConverter
    {
        public SpecialFoldersConverter()
        {
        }

        protected override List<DataLayer.ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            List<string> names = new List<string>();

            // Only the first two entries are file-system paths; the other five are CommandHelper
            // constants.
            names.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            names.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            names.Add(CommandHelper.USERS);
            names.Add(CommandHelper.COMPUTER);
            names.Add(CommandHelper.CONTROLPANEL);
            names.Add(CommandHelper.PRINTERS);
            names.Add(CommandHelper.RECYCLEBIN);

            return null;
        }
    }
}
