using System;
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasisApplicationLayer.Settings;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    /// <summary>
    /// The basis layer keeps its state in statics, the shared settings folder, the application
    /// data folder and the registry, so these tests run alone.
    /// </summary>
    [CollectionDefinition("basis", DisableParallelization = true)]
    public class BasisCollection
    {
    }

    internal static class BasisMachine
    {
        /// <summary>
        /// What Windows and the start command provide: the Program Files variables and the shared
        /// settings folder.
        /// </summary>
        public static void Prepare()
        {
            foreach (string name in new[] { "ProgramFiles", "ProgramFiles(x86)" })
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)))
                    Environment.SetEnvironmentVariable(name, Path.GetTempPath());
            }
            Directory.CreateDirectory(SettingsFolder);
        }

        public static string SettingsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZenririxDiagnosticTools"); }
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "basis_" + Guid.NewGuid().ToString("N") + extension);
        }
    }

    /// <summary>
    /// Leaves the machine's settings files as they were found: the files a test made are deleted,
    /// the others get their content back, and the next Settings reads them again.
    /// </summary>
    internal sealed class SettingsFiles : IDisposable
    {
        private readonly Dictionary<string, byte[]> machineFiles = new Dictionary<string, byte[]>();

        public SettingsFiles()
        {
            BasisMachine.Prepare();
            foreach (string file in Directory.GetFiles(BasisMachine.SettingsFolder))
                machineFiles[file] = File.ReadAllBytes(file);
        }

        public void Dispose()
        {
            new Settings().AllSettings = null;
            foreach (string file in Directory.GetFiles(BasisMachine.SettingsFolder))
                if (!machineFiles.ContainsKey(file)) File.Delete(file);
            foreach (KeyValuePair<string, byte[]> file in machineFiles)
                File.WriteAllBytes(file.Key, file.Value);
        }
    }
}
