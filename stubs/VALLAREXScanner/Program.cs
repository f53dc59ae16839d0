// STAND-IN: VALLAREXScanner.exe is a separate program of the tool suite that is not part of this
// project. The Cleaner starts it as "VALLAREXScanner.exe delete" before uninstall; this plain
// stand-in takes that command, records it in VALLAREXScanner.log beside itself and exits 0. Any
// other command is refused with exit code 1.
using System;
using System.IO;

namespace VALLAREXScanner
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "delete")
            {
                Console.Error.WriteLine("usage: VALLAREXScanner delete");
                return 1;
            }
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VALLAREXScanner.log");
            File.AppendAllText(log, DateTime.Now.ToString("s") + " delete" + Environment.NewLine);
            return 0;
        }
    }
}
