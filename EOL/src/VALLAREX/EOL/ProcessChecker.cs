using System;
using System.IO;

namespace VALLAREX.EOL
{
    /// <summary>
    /// Lets one instance of the program run: the first call of a process locks a file named after
    /// the given name in the temp folder and keeps it until the process ends; when another process
    /// holds it, false.
    /// </summary>
    public static class ProcessChecker
    {
        private static FileStream instance;

        public static bool IsOnlyProcess(string name)
        {
            FileStream file = new FileStream(Path.Combine(Path.GetTempPath(), "EOL " + name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                file.Lock(0, 1);
            }
            catch (IOException)
            {
                file.Dispose();
                return false;
            }
            instance = file;
            return true;
        }
    }
}
