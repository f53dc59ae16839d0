/*
 * Starts the EOL window on a single-threaded apartment thread after routing all unhandled
 * exceptions to one handler, which shows the error text and ends the process with exit code 1.
 */
using System;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer;

namespace VALLAREX.EOL
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {

            try
            {
                SetExceptionHandler();

                // The form is created and run only if ProcessChecker.IsOnlyProcess returns true;
                // otherwise Application.Exit is called and Main returns without showing a window.
                if (ProcessChecker.IsOnlyProcess("Program Window Text"))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    EOLGUI Start = new EOLGUI();
                    Application.Run(Start);
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                HandleUnhandledException(ex);
            }

            
        }


        public static void SetExceptionHandler()
        {
            // AppDomain.UnhandledException covers exceptions on any thread, while
            // Application.ThreadException covers those raised inside the Windows Forms message
            // loop.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnGuiUnhandedException);
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject);
        }

        static void OnGuiUnhandedException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        /// <summary>
        /// Shows the full ToString text of an exception, or the object's own text when something
        /// other than an Exception was thrown, then exits with code 1, so no path continues after
        /// an unhandled error.
        /// </summary>
        static void HandleUnhandledException(object o)
        {
            Exception ex = o as Exception;
            if (ex != null)
            {
                MessageBox.Show(ex.ToString());
            }
            else
            {
                MessageBox.Show(o.ToString());
            }

            Environment.Exit(1);
        }

    }


   
}
