using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Cydemex.DirectAccess.Tests
{
    /// <summary>
    /// A second start hands its command line to the running program: the second
    /// process (tests/SecondStart, Start's second-instance branch) sends it through the copy-data
    /// channel, and this process's window receives it on its UI thread.
    /// </summary>
    public partial class SecondStartTests
    {
        /// <summary>Runs Start's second-instance branch in a process of its own with these arguments; returns what it printed.</summary>
        internal static string RunSecondStart(params string[] args)
        {
            return RunProcess("SecondStart.exe", args);
        }

        /// <summary>Runs a program beside the tests (under mono here) with these arguments; returns what it printed.</summary>
        internal static string RunProcess(string program, params string[] args)
        {
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SecondStartTests).Assembly.CodeBase).LocalPath), program);
            bool mono = Type.GetType("Mono.Runtime") != null;
            string arguments = string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""));
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var errors = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(60000))
                    process.Kill();
                Assert.True(process.WaitForExit(10000) && process.ExitCode == 0, program + " failed or did not end: " + output.Result + errors.Result);
                return output.Result.Trim();
            }
        }

        /// <summary>Runs a window with a message loop on a thread of its own and calls setup on its UI thread once it is shown.</summary>
        internal static Thread RunWindow(Form form, Action setup)
        {
            // The tests' thread owns the process's UI synchronization context, not this one (see LicensingTests.WhileModal).
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var thread = new Thread(() =>
            {
                form.Shown += (s, e) => setup();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        [Fact]
        public void SecondStartSendsItsCommandLineToTheRunningWindow()
        {
            var form = new Form { ShowInTaskbar = false };
            CopyData copyData = null;
            DataReceivedEventArgs received = null;
            var ready = new ManualResetEvent(false);
            var arrived = new ManualResetEvent(false);
            Thread ui = RunWindow(form, () =>
            {
                copyData = new CopyData();
                copyData.AssignHandle(form.Handle);
                copyData.Channels.Add(Constants.COPYCHANNEL_NAME);
                copyData.DataReceived += (o, e) => { received = e; arrived.Set(); };
                ready.Set();
            });
            try
            {
                Assert.True(ready.WaitOne(30000));
                string count = RunSecondStart(Constants.COMMANDLINE_PARAM_DISABLEKEY, "notes.txt");

                Assert.True(arrived.WaitOne(10000), "no data received; second start printed " + count);
                Assert.Equal("1", count);
                Assert.Equal(Constants.COPYCHANNEL_NAME, received.ChannelName);
                Assert.True(received.DataToTransfer.DisableKeystrokeDetection);
                Assert.False(received.DataToTransfer.EnableKeystrokeDetection);
                Assert.False(received.DataToTransfer.AddCommand);
                Assert.Equal("notes.txt", received.DataToTransfer.Filename);
            }
            finally
            {
                form.Invoke(new MethodInvoker(() => { copyData.Dispose(); form.Close(); }));
                ui.Join(10000);
            }
        }
    }
}
