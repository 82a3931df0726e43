using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Constants = Cydemex.DirectAccess.Constants;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class LicensingTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
        private readonly object _noEffects;
        private readonly bool _evaluatingStandard = Start.IsEvaluatingStandardVersion;

        public LicensingTests()
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            Assert.True(ConfigurationManager.Instance().LoadConfigData());
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.REGKEY_PATH))
            {
                _noEffects = key.GetValue(Constants.NOEFFECTS);
            }
        }

        public void Dispose()
        {
            // ValidateLicense writes the unlicensed mark and the registration form the edition chosen.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.REGKEY_PATH))
            {
                if (_noEffects == null)
                    key.DeleteValue(Constants.NOEFFECTS, false);
                else
                    key.SetValue(Constants.NOEFFECTS, _noEffects);
            }
            Start.IsEvaluatingStandardVersion = _evaluatingStandard;
            ConfigurationManager.CustomConfigPath = null;
            Directory.Delete(_dir, true);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Runs start while the modal windows it opens are handled, each once, by step (from the
        /// message loop's idle time, nested loops included).
        /// </summary>
        private static void WhileModal(Action start, Action<Form> step)
        {
            // A thread of its own: a main window closed earlier (Application.Exit) leaves its
            // thread's loops ending at once.
            // Under Mono the first thread to create a control owns the UI synchronization context of
            // the whole process: the tests' thread takes it first, not this one, which ends.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Exception error = null;
            var thread = new Thread(() => { try { RunWhileModal(start, step); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("STA thread failed", error);
        }

        private static void RunWhileModal(Action start, Action<Form> step)
        {
            var done = new System.Collections.Generic.HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (done.Add(form))
                        step(form);
                }
            };
            Application.Idle += idle;
            try
            {
                start();
            }
            finally
            {
                Application.Idle -= idle;
                AsRealMain.CloseTrayBalloons();
            }
        }

        [Fact]
        public void PhraseManager_WithoutLicence_ReportsUnlicensedAndNoDaysLeft()
        {
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
                Assert.NotEqual(LicenseStatus.Valid, phraseMan.GetLicenseStatus());
                Assert.Equal(0, phraseMan.GetEvaluationDaysLeft());
                Assert.Throws<System.InvalidOperationException>(() => phraseMan.GetLicensedUserData());
            }

            using (var licenseInfo = new LicenseInfo())
            {
                Assert.Equal(LicenseStateEnum.Evaluation, licenseInfo.GetLicenseState());
                Assert.Equal(0, licenseInfo.LightSpeedTrialLeftTime());
            }
        }

        [Fact]
        public void LicenseManager_RefusesPastedKey()
        {
            string key = LicenseManager.DecodeKey(" " + LicenseManager.KeyPrefix + "-1234\r\n  5678-ABCD ");
            Assert.Equal(LicenseManager.KeyPrefix + "-12345678-ABCD", key);

            using (var manager = new LicenseManager())
            {
                Assert.False(manager.IsKeyValid(key));
                Assert.False(manager.StoreKey(key));
                Assert.NotEqual(eCheckResult.Success, manager.Check());
            }
        }

        [Fact]
        public void ValidateLicense_ShowsTheExpiredTrial_AndRefusesTheStart()
        {
            string trialText = null;
            bool continueOffered = true;
            bool result = true;
            WhileModal(() => result = Start.ValidateLicense(), form =>
            {
                var registration = Assert.IsType<FormRegistration>(form);
                trialText = Field<LabelControl>(registration, "lblAppTrial").Text;
                continueOffered = Field<SimpleButton>(registration, "btnCancelRegister").Enabled;
                registration.Close();
            });

            Assert.False(result);
            Assert.False(string.IsNullOrEmpty(trialText));
            Assert.Equal(GlobalPictures.YourTrialLicenseHasExpired, trialText);
            Assert.False(continueOffered);
        }

        [Fact]
        public void EnterLicense_RefusesTheKey_AndStaysOpen()
        {
            string refusal = null;
            bool stayedOpen = false;
            bool licenseOK = true;
            FormEnterLicense enter = null;
            WhileModal(() => { using (enter = new FormEnterLicense()) { enter.ShowDialog(); licenseOK = enter.IsLicenseOK; } }, form =>
            {
                if (form == enter)
                {
                    Field<MemoEdit>(enter, "txtLicense").Text = LicenseManager.KeyPrefix + "-" + new string('7', 60);
                    Field<SimpleButton>(enter, "btnSave").PerformClick();
                    stayedOpen = enter.Visible && enter.DialogResult == DialogResult.None;
                    enter.Close();
                }
                else
                {
                    // The message box the OK path shows (its caption, then its text).
                    refusal = form.Text + "|" + Field<string>(form, "msgbox_text");
                    form.Close();
                }
            });

            Assert.False(licenseOK);
            Assert.Equal(GlobalizedStrings.ErrorValidatingLicenseKey + "|" + GlobalizedStrings.LicenseIsInvalid, refusal);
            Assert.True(stayedOpen);
        }

        [Fact]
        public void ProMacro_InTheStandardEdition_OpensUpgradeToPro()
        {
            var macros = new MacroFactory();
            var engine = new ExecutionEngine(macros, new ExecutionScanner(macros)) { TestingMode = true };
            string proMacro = macros.MacrosNonStandardEdition.First();
            Start.IsEvaluatingStandardVersion = true;
            var mainForm = typeof(Start).GetProperty("MainForm");
            string shown = null;
            WhileModal(() =>
            {
                AsRealMain.ReadProgramConfig();
                using (var global = new FormGlobal())
                {
                    mainForm.SetValue(null, global);
                    try
                    {
                        engine.Execute("Dear " + Tokens.AbbreviationPrefix + proMacro, new CommandExecutionContext(), PhraseFormatTypes.Plain);
                    }
                    finally
                    {
                        mainForm.SetValue(null, null);
                        // As the program ends (the keyboard hook would keep this window's manager).
                        global.CloseApplication(false);
                    }
                }
            }, form =>
            {
                shown = Field<LabelControl>(Assert.IsType<FormUpgradeToPro>(form), "labelControl1").Text;
                form.Close();
            });

            Assert.Contains(proMacro, shown);
            Assert.Equal(string.Empty, engine.TestingInsertedString);
        }
    }
}
