using System;
using System.IO;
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
}
