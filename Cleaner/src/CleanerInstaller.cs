/*
 * Hooks the installer's AfterInstall and BeforeUninstall events. After install, it launches the
 * wizard from the folder given in the "target" parameter; before uninstall, it runs the scanner
 * there with "delete" and then removes a folder under common application data. Each handler
 * swallows all exceptions, so a failure inside it does not abort setup.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Configuration.Install;
using System.ComponentModel;

namespace Cleaner
{
    [RunInstaller(true)]
    public class CleanerInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }



        public CleanerInstaller()
        {
            InitializeComponent();

            // Cleanup runs before uninstall, while the files in the target folder still exist.
            this.BeforeUninstall += new InstallEventHandler(this.BRAROLIAInstallerClass_Uninstall);
            this.AfterInstall += BRAROLIAInstallerClass_Install;
        }



        private void BRAROLIAInstallerClass_Install(object sender, InstallEventArgs e)
        {
            try
            {
                // If "target" is absent, Path.Combine throws on null, the empty catch swallows it,
                // and nothing starts.
                String target = Context.Parameters["target"];
                Process.Start(Path.Combine(target, "VALLAREXWizard.exe"));
            }
            catch { }



        }



        private void BRAROLIAInstallerClass_Uninstall(object sender, InstallEventArgs e)
        {
            try
            {
                String target = Context.Parameters["target"];
                // Process.Start does not wait, so the scanner may still be running when the folder
                // below is deleted.
                Process.Start(Path.Combine(target, "VALLAREXScanner.exe"), "delete");

                String path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString();

                path = Path.Combine(path, "ZenririxDiagnosticTools");

                // A missing folder throws DirectoryNotFoundException, which the catch silences.
                Directory.Delete(path, true);
            }
            catch { }
        }
    }
}
