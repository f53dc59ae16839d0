using System;
using System.Threading;

namespace VALLAREX.EOL
{
    /// <summary>
    /// Lets one instance of the program run: the first call of a process takes a named mutex for
    /// the given name and keeps it until the process ends; when another process holds it, false.
    /// </summary>
    public static class ProcessChecker
    {
        private static Mutex instance;

        public static bool IsOnlyProcess(string name)
        {
            bool createdNew;
            Mutex mutex = new Mutex(true, "EOL " + name, out createdNew);
            if (!createdNew) return false;
            instance = mutex;
            return true;
        }
    }
}
