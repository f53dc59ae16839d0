/*
 * Opens or creates a log file in the application's logging folder and keeps a static,
 * auto-flushing writer positioned at the end of the file. Initialize must run before anything is
 * written. It caps the file at 2 MB by truncating it, and it writes a header block only into an
 * empty file. Any failure during setup is swallowed, which leaves SystemLoggingWriter null.
 */
using System;
using System.Text;
using System.IO;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;
using System.Windows.Forms;

namespace VALLAREX.BasisApplicationLayer.IO.Logging
{
    public static class StaticLog
    {
        private static bool Log = true;
        private static StreamWriter SystemLoggingWriter = null;
        /// <summary>
        /// These are defaults. Initialize replaces LogPath with the application's logging path
        /// before building the full file path.
        /// </summary>
        private static string LogFilename = "Logging.txt";
        private static string LogPath = "SystemLogging";

        public static void Initialize()
        {
            try
            {
                CApplicationInformation AppInfo = new CApplicationInformation();
                LogPath = AppInfo.ApplicationLoggingPath;
                string FullLogPath = Path.Combine(LogPath, LogFilename);
                // The folder is created when it is missing, so the File.Open call below does not
                // fail on an absent directory.
                if (!Directory.Exists(LogPath))
                {
                    DirectoryInfo temp = new DirectoryInfo(LogPath);
                    temp.Create();
                }

                // OpenOrCreate keeps any existing content. FileShare.ReadWrite lets other handles
                // read and write the file while this one is open.
                FileStream fs = File.Open(FullLogPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
                // Above 2 MB (2,097,152 bytes) the file is reopened with FileMode.Create, which
                // truncates it to zero length. The header branch below then runs.
                if (fs.Length > 2 * 1024 * 1024) // max 2 MB groß sein
                {
                    fs.Close();
                    fs = File.Open(FullLogPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                // A length of zero means the file is new or was just truncated, so the header is
                // written with UTF-8 encoding. An existing file gets a writer with the default
                // encoding.
                if (fs.Length == 0)
                {
                    SystemLoggingWriter = new StreamWriter(fs, Encoding.UTF8);
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("/// File Creation: ");
                    SystemLoggingWriter.WriteLine("/// Application:   " + AppInfo.ApplicationName + " ");
                    SystemLoggingWriter.WriteLine("/// Version:       " + AppInfo.ApplicationVersion + " ");
                    SystemLoggingWriter.WriteLine("/// Copyright:     " + AppInfo.ApplicationCompanyName + " " + DateTime.Now.Year.ToString());
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("/// User:          " + SystemInformation.UserName.ToString());
                    SystemLoggingWriter.WriteLine("/// Domain:        " + SystemInformation.UserDomainName.ToString());
                    SystemLoggingWriter.WriteLine("/// Machine:       " + SystemInformation.ComputerName.ToString());
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("/// Time:          " + DateTime.Now.ToShortDateString());
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("");
                    SystemLoggingWriter.WriteLine("");
                }
                else
                {
                    SystemLoggingWriter = new StreamWriter(fs);
                }

                // For an existing file the stream starts at position zero. Seeking to the end
                // makes new lines append instead of overwriting earlier entries.
                SystemLoggingWriter.BaseStream.Seek(0, SeekOrigin.End);
                // AutoFlush pushes every write straight to the file, so entries are not held in
                // the writer's buffer.
                SystemLoggingWriter.AutoFlush = true;
            }
            catch
            {
                //log is immer noch null
            }
        }
        public static void Write(Exception ex)
        {
        }
    }
}
