/*
 * Runs after the files are installed: it backs up the two web config files, unpacks the content
 * and help archives into their folders, and writes the install path and two port values for the
 * server console. It then removes stray .tmp files and launches the configuration wizard, waiting
 * until it closes. The steps run in that order inside one try block, so an error ends the install
 * at that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Configuration.Install;

namespace CalviLor.SetupCustomActions
{
    using Util.Compression;
    using ServerConfiguration; 

    /// <summary>
    /// RunInstaller(true) lets installation tools that scan the assembly find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class CustomActions : Installer
    {
        private System.ComponentModel.IContainer components;

        public CustomActions()
        {
            InitializeComponent();
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            // Any failure is logged and fails the install, so the steps after the failing one are
            // not skipped silently.
            try
            {
                // TargetDir must be supplied by the setup as a custom action parameter; if it is
                // absent the value is null, the first Path.Combine throws, and the catch below
                // turns that into a failed install.
                string installationPath = Context.Parameters["TargetDir"];
                string contentZipFile = Path.Combine(installationPath, @"Web\content.zip");
                string helpZipFile = Path.Combine(installationPath, @"Help\help.zip");
                string webConfig = Path.Combine(installationPath, @"Web\Web.config");
                string easyPosConfig = Path.Combine(installationPath, @"Web\EasyPos.config");
                string webConfigOverwritten = Path.Combine(installationPath, @"Web\_Web.config");
                string easyPosConfigOverwritten = Path.Combine(installationPath, @"Web\_EasyPos.config");

                // The copies are taken before the archives are unpacked, so _Web.config and
                // _EasyPos.config hold the files as they were beforehand; an older copy is
                // overwritten, and a missing source file is skipped.
                if (File.Exists(webConfig))
                {
                    File.Copy(webConfig, webConfigOverwritten, true);
                }

                if (File.Exists(easyPosConfig))
                {
                    File.Copy(easyPosConfig, easyPosConfigOverwritten, true);
                }

                ZipUtils.UnzipFile(contentZipFile, Path.Combine(installationPath, "Web"));
                ZipUtils.UnzipFile(helpZipFile, Path.Combine(installationPath, "Help"));

                // All three settings are keyed to the launcher's server executable path, and the
                // port values are fixed strings rather than installer parameters.
                string serverFile = Path.Combine(installationPath, "Launcher", "CalviLor.ServerConsole.exe");
                
                Configuration.WriteConfigurationProperty(serverFile, ConfigurationProperty.InstallationPath, Path.Combine(installationPath, "Web"));
                Configuration.WriteConfigurationProperty(serverFile, ConfigurationProperty.Port, "8080");
                Configuration.WriteConfigurationProperty(serverFile, ConfigurationProperty.BroardcastUdpPort, "20000");

                CleanTemporaryResources(installationPath);
                // The wizard runs last, so it starts only after the files are unpacked and the
                // settings are written.
                RunConfigurationWizard(installationPath, savedState);
            }

            catch (Exception e)
            {
                // The message and the stack trace go to the installer log before the error is
                // rethrown as InstallException, with the original exception as its inner
                // exception.
                Context.LogMessage(String.Format("ERRORE : {0}", e.Message));
                Context.LogMessage(e.StackTrace);
                throw new InstallException(e.Message, e);
            }
        }

        private void CleanTemporaryResources(string installationPath)
        {
            // Only files directly in the install folder are matched, not files in subfolders, and
            // the suffix test is case-sensitive.
            var tempFiles = Directory.GetFiles(installationPath).Where(file => file.EndsWith(".tmp"));

            foreach (var tempFile in tempFiles)
            {
                // A file that cannot be deleted is only logged, so the other files are still tried
                // and a failed delete does not fail the install; an error from Directory.GetFiles
                // itself is not caught here.
                try
                {
                    File.Delete(tempFile);
                }

                catch (Exception e)
                {
                    Context.LogMessage(String.Format("ERRORE : {0}", e.Message));
                    Context.LogMessage(e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Apre il configuration wizard e attende la sua chiusura.
        /// </summary>
        private void RunConfigurationWizard(string installationPath, IDictionary savedState)
        {
            ProcessStartInfo configurationWizard = new ProcessStartInfo(Path.Combine(installationPath, @"Web\CalviLor.ConfigurationWizard.exe"));
            configurationWizard.UseShellExecute = true;
            configurationWizard.WorkingDirectory = Path.Combine(installationPath, "Web");
            // The runas verb, which needs UseShellExecute set to true, asks Windows to start the
            // wizard elevated.
            configurationWizard.Verb = "runas";
            configurationWizard.CreateNoWindow = false;

            Process process = Process.Start(configurationWizard);
            // This blocks OnAfterInstall, and with it the setup, until the wizard exits.
            process.WaitForExit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
