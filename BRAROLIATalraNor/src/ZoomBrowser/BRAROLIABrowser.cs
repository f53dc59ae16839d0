using System;
using System.Reflection;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.ZoomBrowser
{
    /// <summary>
    /// The browser of BRAROLIABrowserZoom: a WebBrowser that can zoom its page.
    /// </summary>
    public class BRAROLIABrowser : WebBrowser
    {
        // OLECMDID_OPTICAL_ZOOM and OLECMDEXECOPT_DONTPROMPTUSER of the browser's ExecWB command.
        private const int OpticalZoom = 63;
        private const int DontPromptUser = 2;

        /// <summary>
        /// Zooms the page to the given percentage. Returns false when the browser cannot zoom
        /// (no page loaded, or no native browser behind the control).
        /// </summary>
        public bool Zoom(int percent)
        {
            try
            {
                object browser = this.ActiveXInstance;
                if (browser == null)
                {
                    return false;
                }
                browser.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, browser,
                    new object[] { OpticalZoom, DontPromptUser, percent, IntPtr.Zero });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
