/*
 * Asks a SOAP web service for the current application status, either blocking in CheckForUpdates
 * or through the Begin/End pair in CheckForUpdatesAsync and FetchCompleted. Both paths send a
 * request string built from the product version, the licence state and the machine code. The XML
 * reply is parsed into ProgramUpdateData, and the general settings record whether it names a newer
 * version, judged by IsNewVersion against Application.ProductVersion. The asynchronous path ends
 * by raising OnWebDataAvailable with the parsed data and the result of the comparison.
 * AbortOperation and Dispose abort the client while isAsyncOperationOngoing is set.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.CydemexService;
using PhraseExpander;
using System.ServiceModel;
using System.Xml.Linq;

namespace Cydemex.DirectAccess
{
    public class LastVersionInfo : IDisposable
    {
        public delegate void WebdataAvailableDelegate(object sender, LastVersionInfoArgs info);

        public event WebdataAvailableDelegate OnWebDataAvailable;
        private CydemexWSSoapClient webService;
        /// <summary>
        /// Set to true at the start of either check and cleared only in FetchCompleted.
        /// AbortOperation reads it.
        /// </summary>
        private bool isAsyncOperationOngoing = false;
        public LastVersionInfo()
        {
            // The client uses a default BasicHttpBinding against the address in
            // Constants.Links.GetApplicationStatus.
            webService = new CydemexWSSoapClient(new BasicHttpBinding(), new EndpointAddress(new Uri(Constants.Links.GetApplicationStatus)));
        }

        /// <summary>
        /// Starts the request for the update info web site asynchronously.
        /// This method won't work if another update check operation is ongoing.
        /// </summary>
        public void CheckForUpdatesAsync()
        {
            // The check time is recorded before the request, so it is kept even when the request
            // fails.
            ConfigurationManager.Instance().GeneralConfigInfo.LastUpdateCheck = DateTime.Now;
            Logger.Main.LogMessage("Checking for updates");
            isAsyncOperationOngoing = true;
            string send = FormatSendString();
            // Returns at once, and FetchCompleted runs when the call completes. The returned
            // IAsyncResult is not needed because the callback receives its own.
            var result=webService.BeginGetApplicationStatus(send, FetchCompleted,null);
        }

        /// <summary>
        /// Fills the Assistant.CheckForUpdates format string with, in order: Directions.Request,
        /// false, the product version, the evaluation days left, the serial, the edition text and
        /// the machine code.
        /// </summary>
        private string FormatSendString()
        {
            string version = Application.ProductVersion;
            string code = Start.LocalMachineCode;
            string serial = string.Empty;
            string levelValue;
            // A licensed install reports the edition from the cached licence and its serial
            // number. Otherwise the evaluated edition is reported and the serial stays empty.
            if(Start.IsLicensedCached)
            {
                levelValue = Start.IsStandardEditionCached() ? "Standard" : "Professional";
                serial = Start.SerialNumber;
            }
            else
            {
                levelValue = Start.IsEvaluatingStandardVersion ? "Standard" : "Professional";
            }
            levelValue = levelValue.Trim();
            string send = string.Format(Assistant.CheckForUpdates, Directions.Request, false, version,Start.EvaluationDaysLeft ,serial,levelValue, code);
            return send;
        }

        public ProgramUpdateData CheckForUpdates()
        {
            ConfigurationManager.Instance().GeneralConfigInfo.LastUpdateCheck = DateTime.Now;
            Logger.Main.LogMessage("Checking for updates");
            isAsyncOperationOngoing = true;
            string send = FormatSendString();
            // Blocks until the reply arrives. Exceptions from the call are not caught here, so
            // they reach the caller.
            string data = webService.GetApplicationStatus(send);
			
            // The setting is read again after the reply. If it was turned off meanwhile, null is
            // returned and nothing is saved.
            if(!ConfigurationManager.Instance().GeneralConfigInfo.CheckForUpdates)
            {
                Logger.Main.LogMessage("Received update info but option has become disabled already - ignoring response.");
                return null;
            }
            ProgramUpdateData upd = null;
            // An empty reply leaves upd null, so SaveUpdateData clears UpgradeAvailable.
            if (!CommandHelper.IsNullOrEmpty(data))
            {

                upd = new ProgramUpdateData(data);
                upd.ProcessData();
            }
            SaveUpdateData(upd);
            return upd;
        }

        /// <summary>
        /// UpgradeAvailable holds the offered version only when the reply parsed and IsNewVersion
        /// says it is newer. In every other case it is set to empty.
        /// </summary>
        private void SaveUpdateData(ProgramUpdateData prog)
        {
            GeneralSettings settings = ConfigurationManager.Instance().GeneralConfigInfo;
            settings.LastUpdateCheck = DateTime.Now;
            if (prog == null || !prog.IsDataValid)
            {
                settings.UpgradeAvailable = string.Empty;
                return;
            }
            if (IsNewVersion(prog.Version))
            {
                settings.UpgradeAvailable = prog.Version;
            }
            else
            {
                settings.UpgradeAvailable = string.Empty;
            }
        }

        /// <summary>
        /// Completion callback for BeginGetApplicationStatus. It parses and saves the reply the
        /// same way CheckForUpdates does.
        /// </summary>
        private void FetchCompleted(IAsyncResult res)
        {
            string data = string.Empty;
            ProgramUpdateData upd = null;
            try
            {
                // If the result is not marked completed, nothing is parsed and the event still
                // fires, with null data.
                if (res.IsCompleted)
                {
                    data = webService.EndGetApplicationStatus(res);
                    if (!CommandHelper.IsNullOrEmpty(data))
                    {
                        upd = new ProgramUpdateData(data);
                        upd.ProcessData();
                    }
                    SaveUpdateData(upd);
                }
            }
            catch (CommunicationException err)
            {
                Logger.Main.LogException("Webservice communication exception in LastVersionInfo", err);
            }
            catch (Exception err)
            {
                Logger.Main.LogException(err);
            }
            finally
            {
                // Runs on success and on every caught failure, so subscribers always get the
                // event; upd is null when the fetch or parsing threw before it was assigned.
                isAsyncOperationOngoing = false;
                OperationCompleted(upd);
            }
        }

        /// <summary>
        /// newer stays false for null data. A non-null but unparsed object has a null Version,
        /// which IsNewVersion also answers with false.
        /// </summary>
        private void OperationCompleted(ProgramUpdateData prog)
        {
            bool newer = false;
            if (prog != null)
            {
                newer = IsNewVersion(prog.Version);
                Logger.Main.LogBool("Is go with new version(ie. we have to do something)?", newer);
            }

            LastVersionInfoArgs args = new LastVersionInfoArgs(prog, newer);
            // Without subscribers the result is dropped.
            if (OnWebDataAvailable != null)
            {
                OnWebDataAvailable(this, args);
            }
        }

        /// <summary>
        /// If an asynchronous operation of CheckForUpdatesAsync is running,
        /// it is aborted. The method returns immediatly.
        /// </summary>
        public void AbortOperation()
        {
            // The client is aborted only while the flag is set.
            if (isAsyncOperationOngoing)
            {
                webService.Abort();
            }
        }

        /// <summary>
        /// Simple string compare between two strings, that should contain numbers
        /// formatted like so: ddd.ddd.ddd.ddd
        /// It is here to ensure that versions like 6.0.346 won't get confused
        /// with versions like 6.0.34.5 etc.
        /// </summary>
        public static bool IsNewVersion(string versionNumber)
        {
            // Compares dot-separated parts as integers from left to right. For example, "6.1"
            // against a product version "6.0.346" gives 1 > 0, so true, while "6.0.35" gives 35 <
            // 346, so the loop breaks and the result is false.
            if(string.IsNullOrEmpty(versionNumber))
            {
                Logger.Main.LogError("IsNewVersion: an empty string was passed as parameter");
                return false;
            }
            char[] delimiter = { '.' };
            string[] inputNumber = versionNumber.Split(delimiter);
            string[] currentNumber = Application.ProductVersion.Split(delimiter);

            int minLength = Math.Min(inputNumber.Length,currentNumber.Length);
            try
            {
                for (int i = 0; i < minLength; i++)
                {
                    // A part that is not a number throws here, and the catch below logs it and
                    // returns false.
                    int cur = Convert.ToInt32(inputNumber[i]);
                    int my = Convert.ToInt32(currentNumber[i]);
                    if (cur != my)
                    {
                        if (cur > my)
                        {
                            return true;
                        }
                        if (cur < my)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Main.LogException(err);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Holds the raw reply text. ProcessData fills the other properties, and IsDataValid
        /// becomes true only after every field has parsed.
        /// </summary>
        public class ProgramUpdateData
        {
            public ProgramUpdateData(string data)
            {
                Data = data;
                IsDataValid = false;
            }

            public string Data
            {
                get { return originalData; }
                set { originalData = value; }
            }

            public string Version
            {
                get { return version; }
                set { version = value; }
            }

            public bool IsBeta
            {
                get { return isBeta; }
                set { isBeta = value; }
            }

            public string NewFeatures
            {
                get { return newFeatures; }
                set { newFeatures = value; }
            }

            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            public DateTime ReleaseDate
            {
                get { return releaseDate; }
                set { releaseDate = value; }
            }

            public bool IsDataValid
            {
                get { return isDataValid; }
                set { isDataValid = value; }
            }

            public string DownloadUrl
            {
                get { return downloadUrl; }
                set { downloadUrl = value; }
            }

            public string Changes
            {
                get { return changes; }
                set { changes = value; }
            }

            private string originalData;
            private string version;
            private bool isBeta = false;
            private string newFeatures;
            private string description;
            private DateTime releaseDate;
            private bool isDataValid = false;
            private string downloadUrl;
            private string changes;

            /// <summary>
            /// Expects a Product root element with IsBeta, Version, Description, NewFeatures,
            /// DownloadUrl and ReleaseDate children. A missing element or a bad date throws inside
            /// the try and is logged. IsDataValid then stays false, while fields assigned before
            /// the failure keep their values.
            /// </summary>
            public void ProcessData()
            {
                if (CommandHelper.IsNullOrEmpty(Data))
                {
                    return;
                }

                try
                {
                    XDocument prod = XDocument.Parse(Data);
                    XElement root = prod.Element("Product");
                    IsBeta = root.Element("IsBeta").Value == "0";
                    Version = root.Element("Version").Value;
                    Description = root.Element("Description").Value;
                    NewFeatures = root.Element("NewFeatures").Value;
                    DownloadUrl = root.Element("DownloadUrl").Value;
                    string dateString = root.Element("ReleaseDate").Value;
                    // The invariant culture makes the date parse the same whatever the machine's
                    // regional settings are.
                    ReleaseDate = DateTime.Parse(dateString, System.Globalization.CultureInfo.InvariantCulture);
                    IsDataValid = true;
                }
                catch (Exception err)
                {
                    Logger.Main.LogException("Error while parsing a program update. Data==" + Data, err);
                }
            }
        }

        /// <summary>
        /// The ongoing request is aborted before the client is closed.
        /// </summary>
        public void Dispose()
        {
            AbortOperation();
            webService.Close();
        }
    }


    /// <summary>
    /// Payload of OnWebDataAvailable. Info is null when the fetch or parsing failed, and
    /// IsNewVersion is then false.
    /// </summary>
    public class LastVersionInfoArgs: EventArgs
    {
        public LastVersionInfo.ProgramUpdateData Info
        {
            get { return prog; }
            set { prog = value; }
        }
        public bool IsNewVersion
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public LastVersionInfoArgs(LastVersionInfo.ProgramUpdateData prog, bool isNew)
        {
            Info = prog;
            IsNewVersion = isNew;
        }

        private LastVersionInfo.ProgramUpdateData prog;
        private bool isNew;
    }
}
