/*
 * Runs SetupStartMain.RunMain end to end with its single argument, the setup folder and the
 * product code joined by a comma. The success test answers the modal welcome dialog from a
 * WinForms timer. It then checks the settings saved from the argument and the dialog, the
 * extracted installer and a record file written by the started installer. The failure tests show
 * that the argument's fields are stored before a missing folder or a missing product code makes
 * RunMain throw. Dispose clears the stored product code after each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LifeMgrUtils;
using Xunit;

namespace SetupStart.Tests
{
    public class SetupStartMainTests : IDisposable
    {
        /// <summary>
        /// Fixed product code placed after the comma in RunMain's argument and expected back
        /// unchanged in the setting.
        /// </summary>
        private const string ProductCode = "{0A1B2C3D-0000-4000-8000-00000000ABCD}";

        public void Dispose()
        {
            AppSettings.ClickSetupToolProductCode = string.Empty;
        }

        [Fact]
        public void RunMain_OkAtWelcome_StoresArgumentsExtractsAndStartsFullInstaller()
        {
            // A fresh folder with a trailing separator, because the assert compares
            // AppSettings.SetupPath with this exact string.
            string setupPath = Path.Combine(Path.GetTempPath(), "SetupStartTest_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(setupPath);
            // Presses OK on the welcome dialog once it is open (the timer ticks in its modal loop).
            using (System.Windows.Forms.Timer okTimer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // The welcome form can be listed in OpenForms before it is shown, so the handler
                // waits until it is Visible. It stops the timer first so no later tick touches the
                // closing form.
                okTimer.Tick += (s, e) =>
                {
                    FrmSetupWelcome welcome = Application.OpenForms.OfType<FrmSetupWelcome>().FirstOrDefault();
                    if (welcome != null && welcome.Visible)
                    {
                        okTimer.Stop();
                        welcome.tbEmailAddress.Text = "tester@example.com";
                        welcome.chkAutomaticallyReportErrors.Checked = false;
                        // Setting DialogResult on a modal form closes it and makes ShowDialog
                        // return OK, so RunMain goes on to save the settings and extract the
                        // files.
                        welcome.DialogResult = DialogResult.OK;
                    }
                };
                okTimer.Start();

                // Blocks until the welcome dialog is closed, then extracts and starts the
                // installer.
                SetupStartMain.RunMain(new[] { setupPath + "," + ProductCode });
            }

            Assert.Equal(setupPath, AppSettings.SetupPath);
            Assert.Equal(ProductCode, AppSettings.ClickSetupToolProductCode);
            Assert.Equal("tester@example.com", AppSettings.UserEmailAddress);
            Assert.False(AppSettings.AutomaticallyReportErrors);
            Assert.True(File.Exists(setupPath + "SetupFullInstall.msi"));
            // The extracted SetupFullInstall.exe was started: it records its start beside itself.
            string startRecord = setupPath + "SetupFullInstall.log";
            // Polls for up to 300 × 100 ms = 30 seconds, because the installer runs as a separate
            // process and writes its record in its own time.
            for (int i = 0; i < 300 && !File.Exists(startRecord); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(startRecord));
            Directory.Delete(setupPath, true);
        }

        [Fact]
        public void RunMain_MissingFolder_StoresArgumentsThenThrows()
        {
            string missingPath = Path.Combine(Path.GetTempPath(), "SetupStartTest_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

            // The folder is never created, so RunMain fails after storing the argument.
            Exception ex = Assert.Throws<Exception>(() => SetupStartMain.RunMain(new[] { missingPath + "," + ProductCode }));

            Assert.Contains("does not exist", ex.Message);
            Assert.Equal(missingPath, AppSettings.SetupPath);
            Assert.Equal(ProductCode, AppSettings.ClickSetupToolProductCode);
            // Even on this failure the setup state is left as Finished.
            Assert.Equal(SetupStates.Finished, AppSettings.SetupState);
        }

        [Fact]
        public void RunMain_ArgumentWithoutProductCode_Throws()
        {
            // An existing folder with no comma, so the argument has a path field but no product
            // code field.
            string setupPath = Path.GetTempPath();

            Exception ex = Assert.Throws<Exception>(() => SetupStartMain.RunMain(new[] { setupPath }));

            // The path field is stored before the missing product code field fails in the main catch.
            Assert.StartsWith("Exception in main method:", ex.Message);
            Assert.Equal(setupPath, AppSettings.SetupPath);
        }
    }
}
