using System;
using System.Linq;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Tests
{
    /// <summary>
    /// What Start.RealMain does when the program already runs: reads the switches and the first
    /// input file into CommandLineParameters, sends them through the copy-data channel from a
    /// hidden form's handle, prints how many windows received them, and ends.
    /// </summary>
    internal static class SecondStart
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var clp = new CommandLineParameters();
            clp.EnableKeystrokeDetection = args.Contains(Constants.COMMANDLINE_PARAM_ENABLEKEY);
            clp.DisableKeystrokeDetection = args.Contains(Constants.COMMANDLINE_PARAM_DISABLEKEY);
            clp.AddCommand = args.Contains(Constants.COMMANDLINE_PARAM_ADD_COMMAND);
            clp.ReadOnly = args.Contains(Constants.COMMANDLINE_PARAM_READONLY);
            clp.Filename = args.FirstOrDefault(a => !a.StartsWith("-"));

            var copyControl = new CopyData();
            var handle = new Form();
            copyControl.AssignHandle(handle.Handle);
            copyControl.Channels.Add(Constants.COPYCHANNEL_NAME);
            int response = copyControl.Channels[Constants.COPYCHANNEL_NAME].Send(clp);
            Console.WriteLine(response);
            copyControl.Dispose();
            return 0;
        }
    }
}
