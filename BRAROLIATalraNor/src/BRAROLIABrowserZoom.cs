/*
 * Hosts the zoom browser above a status strip whose drop-down offers preset zoom levels and
 * ten-point zoom in and zoom out steps. Each handler writes the shared iZoom field, passes the
 * level to ZoomBrowserBrarolia.Zoom and, if it returns true, shows that level in the status label.
 * If Zoom returns false, the label is set back to "100 %" and the whole zoom drop-down is
 * disabled, and nothing in this class enables it again.
 */
using System;
using System.Windows.Forms;
using BRAROLIA.TalraNor.Renderers;

namespace BRAROLIA.TalraNor
{
    public partial class BRAROLIABrowserZoom : UserControl
    {
        public BRAROLIABrowserZoom()
        {
            this.InitializeComponent();
            // statusStrip1 only exists once InitializeComponent has run, so the renderer must be
            // assigned after that call.
            statusStrip1.Renderer = new BRAROLIARenderer();
        }
        /// <summary>
        /// The current zoom percentage, shared by every handler. It starts at 100 to match the "100
        /// %" text the designer gives the label.
        /// </summary>
        int iZoom = 100;
       
        
        private void customeTrackBar1_ValueChanged(object sender, decimal value)
        {
        }

        private void toolStripMenuItemZ50_Click(object sender, EventArgs e)
        {
            iZoom = 50;
            // iZoom has already been changed before Zoom is asked. On failure it keeps the new
            // value even though the label reads 100, so a later zoom in or out step starts from
            // the rejected level.
            if (ZoomBrowserBrarolia.Zoom(50))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ75_Click(object sender, EventArgs e)
        {
            iZoom = 75;
            if (ZoomBrowserBrarolia.Zoom(75))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ100_Click(object sender, EventArgs e)
        {
            iZoom = 100;
            if (ZoomBrowserBrarolia.Zoom(100))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ125_Click(object sender, EventArgs e)
        {
            iZoom = 125;
            if (ZoomBrowserBrarolia.Zoom(125))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ150_Click(object sender, EventArgs e)
        {
            iZoom = 150;
            if (ZoomBrowserBrarolia.Zoom(150))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ200_Click(object sender, EventArgs e)
        {
            iZoom = 200;
            if (ZoomBrowserBrarolia.Zoom(200))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZ400_Click(object sender, EventArgs e)
        {
            iZoom = 400;
            if (ZoomBrowserBrarolia.Zoom(400))
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }

        private void toolStripMenuItemZoomIn_Click(object sender, EventArgs e)
        {
            // Adds 10 only while the level is at or below 390, so it never goes past 400. For
            // example, 390 becomes 400 and then stays there, while 395 (reached by stepping up
            // from 125) is left unchanged.
            if (iZoom <= 390)
            {
                iZoom += 10;
            }
            // Zoom is still called when the step above left the level unchanged.
            if (ZoomBrowserBrarolia.Zoom(iZoom) )
            {
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            }
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;
            }
        }

        private void toolStripMenuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Subtracts 10 only while the level is above 20. For example, 30 becomes 20 and then
            // stays there, but 25 (reached by stepping down from 75 or 125) drops to 15.
            if (iZoom >20) 
            {
                iZoom-=10;
            }
            if(ZoomBrowserBrarolia.Zoom(iZoom))
            {
                toolStripStatusLabel1.Text = iZoom.ToString() + " %";
            }
            else
            {
                toolStripStatusLabel1.Text = "100 %";
                toolStripDropDownButton1.Enabled = false;

            }
        }
       
    }
}
