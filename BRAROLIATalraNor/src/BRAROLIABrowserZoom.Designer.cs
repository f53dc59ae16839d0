namespace BRAROLIA.TalraNor
{
    partial class BRAROLIABrowserZoom
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRAROLIABrowserZoom));
            this.ZoomBrowserBrarolia = new BRAROLIA.TalraNor.ZoomBrowser.BRAROLIABrowser();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemZ400 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ150 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ125 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ75 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZ50 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZoomBrowserBrarolia
            // 
            this.ZoomBrowserBrarolia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ZoomBrowserBrarolia.Location = new System.Drawing.Point(0, 0);
            this.ZoomBrowserBrarolia.MinimumSize = new System.Drawing.Size(20, 20);
            this.ZoomBrowserBrarolia.Name = "ZoomBrowserBrarolia";
            this.ZoomBrowserBrarolia.Size = new System.Drawing.Size(754, 390);
            this.ZoomBrowserBrarolia.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(754, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel1.Text = "100 %";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZoomOut,
            this.toolStripMenuItemZoomIn,
            this.toolStripSeparator1,
            this.toolStripMenuItemZ400,
            this.toolStripMenuItemZ200,
            this.toolStripMenuItemZ150,
            this.toolStripMenuItemZ125,
            this.toolStripMenuItemZ100,
            this.toolStripMenuItemZ75,
            this.toolStripMenuItemZ50});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 20);
            this.toolStripDropDownButton1.Text = "Zoom";
            // 
            // toolStripMenuItemZoomOut
            // 
            this.toolStripMenuItemZoomOut.Name = "toolStripMenuItemZoomOut";
            this.toolStripMenuItemZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
            this.toolStripMenuItemZoomOut.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZoomOut.Text = "Zoom Out";
            this.toolStripMenuItemZoomOut.Click += new System.EventHandler(this.toolStripMenuItemZoomOut_Click);
            // 
            // toolStripMenuItemZoomIn
            // 
            this.toolStripMenuItemZoomIn.Name = "toolStripMenuItemZoomIn";
            this.toolStripMenuItemZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
            this.toolStripMenuItemZoomIn.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZoomIn.Text = "Zoom In";
            this.toolStripMenuItemZoomIn.Click += new System.EventHandler(this.toolStripMenuItemZoomIn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(213, 6);
            // 
            // toolStripMenuItemZ400
            // 
            this.toolStripMenuItemZ400.Name = "toolStripMenuItemZ400";
            this.toolStripMenuItemZ400.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ400.Text = "400%";
            this.toolStripMenuItemZ400.Click += new System.EventHandler(this.toolStripMenuItemZ400_Click);
            // 
            // toolStripMenuItemZ200
            // 
            this.toolStripMenuItemZ200.Name = "toolStripMenuItemZ200";
            this.toolStripMenuItemZ200.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ200.Text = "200%";
            this.toolStripMenuItemZ200.Click += new System.EventHandler(this.toolStripMenuItemZ200_Click);
            // 
            // toolStripMenuItemZ150
            // 
            this.toolStripMenuItemZ150.Name = "toolStripMenuItemZ150";
            this.toolStripMenuItemZ150.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ150.Text = "150%";
            this.toolStripMenuItemZ150.Click += new System.EventHandler(this.toolStripMenuItemZ150_Click);
            // 
            // toolStripMenuItemZ125
            // 
            this.toolStripMenuItemZ125.Name = "toolStripMenuItemZ125";
            this.toolStripMenuItemZ125.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ125.Text = "125%";
            this.toolStripMenuItemZ125.Click += new System.EventHandler(this.toolStripMenuItemZ125_Click);
            // 
            // toolStripMenuItemZ100
            // 
            this.toolStripMenuItemZ100.Name = "toolStripMenuItemZ100";
            this.toolStripMenuItemZ100.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ100.Text = "100%";
            this.toolStripMenuItemZ100.Click += new System.EventHandler(this.toolStripMenuItemZ100_Click);
            // 
            // toolStripMenuItemZ75
            // 
            this.toolStripMenuItemZ75.Name = "toolStripMenuItemZ75";
            this.toolStripMenuItemZ75.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ75.Text = "75%";
            this.toolStripMenuItemZ75.Click += new System.EventHandler(this.toolStripMenuItemZ75_Click);
            // 
            // toolStripMenuItemZ50
            // 
            this.toolStripMenuItemZ50.Name = "toolStripMenuItemZ50";
            this.toolStripMenuItemZ50.Size = new System.Drawing.Size(216, 22);
            this.toolStripMenuItemZ50.Text = "50%";
            this.toolStripMenuItemZ50.Click += new System.EventHandler(this.toolStripMenuItemZ50_Click);
            // 
            // BRAROLIABrowserZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ZoomBrowserBrarolia);
            this.Name = "BRAROLIABrowserZoom";
            this.Size = new System.Drawing.Size(754, 425);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public BRAROLIA.TalraNor.ZoomBrowser.BRAROLIABrowser ZoomBrowserBrarolia;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ75;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ100;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ125;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ150;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ200;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZ400;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomIn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomOut;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;




    }
}
