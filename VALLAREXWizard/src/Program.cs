/*
 * Starts the wizard: it turns on visual styles and GDI text rendering, then runs FormWizard until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace VALLAREX_Wizard
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormWizard());
        }
    }
}
