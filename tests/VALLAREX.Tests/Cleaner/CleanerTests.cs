/*
 * Drives CleanerInstaller through its after-install and before-uninstall handlers against real
 * folders. Install uses the built application folder, and uninstall uses a temporary folder
 * holding a copy of the scanner. Both tests use the machine's shared data folder and poll every
 * 100 ms for files that the started programs delete or create. Each test instance snapshots the
 * settings files when it is built and restores them in Dispose.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using Cleaner;
using VALLAREX.Tests.Basis;
using Xunit;

namespace VALLAREX.Tests.Cleaner
{
    /// <summary>
    /// Runs alone: uninstall deletes the machine's shared data folder, which the other tests use.
    /// </summary>
    [CollectionDefinition("machine", DisableParallelization = true)]
    public class MachineCollection
    {
    }

    /// <summary>
    /// Does the setup's part. Mono's Installer.Install and Uninstall raise none of the install
    /// events, and its InstallContext takes the parameter without the leading slash, so the
    /// events are raised the way the setup raises them on Windows.
    /// </summary>
    internal static class Setup
    {
        public static void Raise(Installer installer, string step)
        {
            // The handler is found by name among Installer's non-public instance methods and
            // invoked with an empty saved-state table; a wrong name makes GetMethod return null
            // and the call throw.
            typeof(Installer).GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(installer, new object[] { new Hashtable() });
        }
    }

    [Collection("machine")]
    public class CleanerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the settings files are captured before
        /// every test.
        /// </summary>
        private readonly SettingsFiles machineFiles = new SettingsFiles();

        /// <summary>
        /// Puts back the settings folder that uninstall deletes.
        /// </summary>
        public void Dispose()
        {
            // SettingsFiles.Dispose lists the folder's files, which throws if uninstall left the
            // folder missing, so it is created again first.
            Directory.CreateDirectory(BasisMachine.SettingsFolder);
            machineFiles.Dispose();
        }

        private static string BuiltFolder
        {
            // Goes four levels up from the test output folder and then into bin, where the built
            // programs are expected.
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin")); }
        }

        [Fact]
        public void InstallStartsTheWizardOfTheTargetFolder()
        {
            string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZenririxDiagnosticTools");
            Directory.CreateDirectory(data);
            string cache = Path.Combine(data, "IFMConfiguration.xml");
            File.WriteAllText(cache, "<cache/>");
            CleanerInstaller installer = new CleanerInstaller();
            installer.Context = new InstallContext(null, new[] { "target=" + BuiltFolder });
            try
            {
                Setup.Raise(installer, "OnAfterInstall");

                // The wizard deletes the cached configuration as it opens.
                for (int i = 0; i < 300 && File.Exists(cache); i++)
                {
                    // The loop waits at most 300 × 100 ms, about 30 seconds, for the wizard to
                    // remove the cache.
                    Thread.Sleep(100);
                }
                Assert.False(File.Exists(cache));
            }
            finally
            {
                // The wizard is still running after the assertion, so it is ended by matching its
                // command line, and the test waits for that to finish before the next test starts.
                System.Diagnostics.Process.Start("pkill", "-f VALLAREXWizard.exe").WaitForExit();
            }
        }

        [Fact]
        public void UninstallStartsTheScannerWithDeleteAndRemovesTheDataFolder()
        {
            string target = Path.Combine(Path.GetTempPath(), "cleaner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            File.Copy(Path.Combine(BuiltFolder, "VALLAREXScanner.exe"), Path.Combine(target, "VALLAREXScanner.exe"));
            string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZenririxDiagnosticTools");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "cleaner-test.txt"), "x");
            try
            {
                CleanerInstaller installer = new CleanerInstaller();
                installer.Context = new InstallContext(null, new[] { "target=" + target });
                // The data folder is checked at once, so it must be removed inside the handler,
                // while the scanner's log is polled for up to 100 × 100 ms.
                Setup.Raise(installer, "OnBeforeUninstall");

                Assert.False(Directory.Exists(data));
                string log = Path.Combine(target, "VALLAREXScanner.log");
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("delete", File.ReadAllText(log));
            }
            finally
            {
                // Removing the folder recursively also removes the copied scanner and its log.
                Directory.Delete(target, true);
            }
        }
    }
}
