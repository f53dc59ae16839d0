using System;
using System.Drawing;
using System.Windows.Forms;
using BRAROLIA.TalraNor;

namespace VALLAREX.ZenririxBrowser
{
    /// <summary>
    /// Window that shows a page (the help) in the zoomable browser. SetURL keeps the address and
    /// opens it; RefreshURL opens the kept address again.
    /// </summary>
    public class ZenririxBrowser : Form
    {
        private readonly BRAROLIABrowserZoom browser = new BRAROLIABrowserZoom();
        private string url = "";

        public ZenririxBrowser()
        {
            Text = "Help";
            Size = new Size(640, 600);
            StartPosition = FormStartPosition.Manual;
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
        }

        public void SetURL(string url)
        {
            this.url = url;
            browser.ZoomBrowserBrarolia.Navigate(url);
        }

        public void RefreshURL()
        {
            browser.ZoomBrowserBrarolia.Navigate(url);
        }

        public void SetLocation(Point location)
        {
            Location = location;
        }
    }
}
