namespace VALLAREX.EOL
{
   partial class EOLGUI
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         try
         {
            if (disposing && (components != null))
            {
               components.Dispose();
            }
            base.Dispose(disposing);
         }
         catch
         {
         }
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EOLGUI));
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         this.MenuBarPanel = new System.Windows.Forms.Panel();
         this.ButtonHelp = new System.Windows.Forms.Button();
         this.ButtonExit = new System.Windows.Forms.Button();
         this.menuStripEOLManager = new System.Windows.Forms.MenuStrip();
         this.toolStripMenuItemEOLManager = new System.Windows.Forms.ToolStripMenuItem();
         this.ToolStripMenuItemShowXMLConfig = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
         this.ToolStripMenuItemWork = new System.Windows.Forms.ToolStripMenuItem();
         this.ToolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.ToolStripMenuItemWrite = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.ToolStripMenuItemSetToDefault = new System.Windows.Forms.ToolStripMenuItem();
         this.panel1 = new System.Windows.Forms.Panel();
         this.braroliaProgressBar1 = new BRAROLIA.TalraNor.CustomProgressbar.BRAROLIAProgressBar();
         this.glassButtonReset = new BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton();
         this.customLabelStatus = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
         this.glassButtonWrite = new BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton();
         this.glassButtonRead = new BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton();
         this.EOLTreeView = new BRAROLIA.TalraNor.BRAROLIATreeView.CustomTreeView();
         this.EOLDataGrid = new BRAROLIA.TalraNor.BRAROLIADataGrid.CustomDataGrid();
         this.EOLtoolTip = new System.Windows.Forms.ToolTip(this.components);
         this.backgroundWorkerReadEOL = new System.ComponentModel.BackgroundWorker();
         this.backgroundWorkerWriteEOL = new System.ComponentModel.BackgroundWorker();
         this.TreeViewimageList = new System.Windows.Forms.ImageList(this.components);
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this.splitContainer2 = new System.Windows.Forms.SplitContainer();
         this.EOLwebBrowser = new System.Windows.Forms.WebBrowser();
         this.ereignislistenExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.differenzReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.MenuBarPanel.SuspendLayout();
         this.menuStripEOLManager.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.EOLDataGrid)).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.splitContainer2.Panel1.SuspendLayout();
         this.splitContainer2.Panel2.SuspendLayout();
         this.splitContainer2.SuspendLayout();
         this.SuspendLayout();
         // 
         // MenuBarPanel
         // 
         this.MenuBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.MenuBarPanel.BackColor = System.Drawing.Color.Black;
         this.MenuBarPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MenuBarPanel.BackgroundImage")));
         this.MenuBarPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
         this.MenuBarPanel.Controls.Add(this.ButtonHelp);
         this.MenuBarPanel.Controls.Add(this.ButtonExit);
         this.MenuBarPanel.Controls.Add(this.menuStripEOLManager);
         this.MenuBarPanel.Location = new System.Drawing.Point(0, 0);
         this.MenuBarPanel.Name = "MenuBarPanel";
         this.MenuBarPanel.Size = new System.Drawing.Size(793, 58);
         this.MenuBarPanel.TabIndex = 7;
         this.MenuBarPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MenuBarPanel_Paint);
         // 
         // ButtonHelp
         // 
         this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonHelp.BackColor = System.Drawing.Color.White;
         this.ButtonHelp.FlatAppearance.BorderSize = 0;
         this.ButtonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MediumBlue;
         this.ButtonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
         this.ButtonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("ButtonHelp.Image")));
         this.ButtonHelp.Location = new System.Drawing.Point(692, 3);
         this.ButtonHelp.Name = "ButtonHelp";
         this.ButtonHelp.Size = new System.Drawing.Size(50, 50);
         this.ButtonHelp.TabIndex = 3;
         this.ButtonHelp.UseVisualStyleBackColor = false;
         this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
         // 
         // ButtonExit
         // 
         this.ButtonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonExit.BackColor = System.Drawing.Color.White;
         this.ButtonExit.FlatAppearance.BorderSize = 0;
         this.ButtonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MediumBlue;
         this.ButtonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
         this.ButtonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExit.Image")));
         this.ButtonExit.Location = new System.Drawing.Point(739, 0);
         this.ButtonExit.Name = "ButtonExit";
         this.ButtonExit.Size = new System.Drawing.Size(50, 56);
         this.ButtonExit.TabIndex = 2;
         this.ButtonExit.UseVisualStyleBackColor = false;
         this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
         // 
         // menuStripEOLManager
         // 
         this.menuStripEOLManager.BackColor = System.Drawing.Color.Transparent;
         this.menuStripEOLManager.Dock = System.Windows.Forms.DockStyle.None;
         this.menuStripEOLManager.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.menuStripEOLManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEOLManager,
            this.ToolStripMenuItemWork});
         this.menuStripEOLManager.Location = new System.Drawing.Point(5, 10);
         this.menuStripEOLManager.Name = "menuStripEOLManager";
         this.menuStripEOLManager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.menuStripEOLManager.Size = new System.Drawing.Size(592, 24);
         this.menuStripEOLManager.Stretch = false;
         this.menuStripEOLManager.TabIndex = 8;
         this.menuStripEOLManager.Text = "EOL Manager";
         // 
         // toolStripMenuItemEOLManager
         // 
         this.toolStripMenuItemEOLManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemShowXMLConfig,
            this.toolStripSeparator3,
            this.ToolStripMenuItemClose});
         this.toolStripMenuItemEOLManager.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.toolStripMenuItemEOLManager.ForeColor = System.Drawing.Color.Black;
         this.toolStripMenuItemEOLManager.Name = "toolStripMenuItemEOLManager";
         this.toolStripMenuItemEOLManager.Size = new System.Drawing.Size(189, 20);
         this.toolStripMenuItemEOLManager.Text = "toolStripMenuItemEOLManager";
         // 
         // ToolStripMenuItemShowXMLConfig
         // 
         this.ToolStripMenuItemShowXMLConfig.Font = new System.Drawing.Font("Tahoma", 9F);
         this.ToolStripMenuItemShowXMLConfig.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemShowXMLConfig.ImageTransparentColor = System.Drawing.Color.FromArgb(80, 80, 80);
         this.ToolStripMenuItemShowXMLConfig.Name = "ToolStripMenuItemShowXMLConfig";
         this.ToolStripMenuItemShowXMLConfig.Size = new System.Drawing.Size(139, 22);
         this.ToolStripMenuItemShowXMLConfig.Text = "ShowXML";
         this.ToolStripMenuItemShowXMLConfig.Click += new System.EventHandler(this.ToolStripMenuItemShowXMLConfig_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(136, 6);
         // 
         // ToolStripMenuItemClose
         // 
         this.ToolStripMenuItemClose.Font = new System.Drawing.Font("Tahoma", 9F);
         this.ToolStripMenuItemClose.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemClose.ImageTransparentColor = System.Drawing.Color.FromArgb(80, 80, 80);
         this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
         this.ToolStripMenuItemClose.Size = new System.Drawing.Size(139, 22);
         this.ToolStripMenuItemClose.Text = "Beenden";
         this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
         // 
         // ToolStripMenuItemWork
         // 
         this.ToolStripMenuItemWork.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRead,
            this.toolStripSeparator4,
            this.ToolStripMenuItemWrite,
            this.toolStripSeparator5,
            this.ToolStripMenuItemSetToDefault});
         this.ToolStripMenuItemWork.Font = new System.Drawing.Font("Tahoma", 9F);
         this.ToolStripMenuItemWork.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemWork.Name = "ToolStripMenuItemWork";
         this.ToolStripMenuItemWork.Size = new System.Drawing.Size(395, 20);
         this.ToolStripMenuItemWork.Text = "             Bearbeiten                                                        Dummy";
         // 
         // ToolStripMenuItemRead
         // 
         this.ToolStripMenuItemRead.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemRead.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemRead.Image")));
         this.ToolStripMenuItemRead.ImageTransparentColor = System.Drawing.Color.FromArgb(80, 80, 80);
         this.ToolStripMenuItemRead.Name = "ToolStripMenuItemRead";
         this.ToolStripMenuItemRead.Size = new System.Drawing.Size(159, 22);
         this.ToolStripMenuItemRead.Text = "Read";
         this.ToolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size(156, 6);
         // 
         // ToolStripMenuItemWrite
         // 
         this.ToolStripMenuItemWrite.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemWrite.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemWrite.Image")));
         this.ToolStripMenuItemWrite.ImageTransparentColor = System.Drawing.Color.FromArgb(80, 80, 80);
         this.ToolStripMenuItemWrite.Name = "ToolStripMenuItemWrite";
         this.ToolStripMenuItemWrite.Size = new System.Drawing.Size(159, 22);
         this.ToolStripMenuItemWrite.Text = "Write";
         this.ToolStripMenuItemWrite.Click += new System.EventHandler(this.ToolStripMenuItemWrite_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new System.Drawing.Size(156, 6);
         // 
         // ToolStripMenuItemSetToDefault
         // 
         this.ToolStripMenuItemSetToDefault.ForeColor = System.Drawing.Color.Black;
         this.ToolStripMenuItemSetToDefault.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemSetToDefault.Image")));
         this.ToolStripMenuItemSetToDefault.ImageTransparentColor = System.Drawing.Color.FromArgb(80, 80, 80);
         this.ToolStripMenuItemSetToDefault.Name = "ToolStripMenuItemSetToDefault";
         this.ToolStripMenuItemSetToDefault.Size = new System.Drawing.Size(159, 22);
         this.ToolStripMenuItemSetToDefault.Text = "SetToDefault";
         this.ToolStripMenuItemSetToDefault.Click += new System.EventHandler(this.ToolStripMenuItemSetToDefault_Click);
         // 
         // panel1
         // 
         this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.panel1.BackColor = System.Drawing.Color.Black;
         this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
         this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
         this.panel1.Controls.Add(this.braroliaProgressBar1);
         this.panel1.Controls.Add(this.glassButtonReset);
         this.panel1.Controls.Add(this.customLabelStatus);
         this.panel1.Controls.Add(this.glassButtonWrite);
         this.panel1.Controls.Add(this.glassButtonRead);
         this.panel1.Font = new System.Drawing.Font("Arial", 12F);
         this.panel1.ForeColor = System.Drawing.Color.White;
         this.panel1.Location = new System.Drawing.Point(0, 509);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(793, 58);
         this.panel1.TabIndex = 8;
         // 
         // braroliaProgressBar1
         // 
         this.braroliaProgressBar1.Location = new System.Drawing.Point(12, 17);
         this.braroliaProgressBar1.Name = "braroliaProgressBar1";
         this.braroliaProgressBar1.Size = new System.Drawing.Size(222, 19);
         this.braroliaProgressBar1.TabIndex = 7;
         this.braroliaProgressBar1.Value = 0;
         // 
         // glassButtonReset
         // 
         this.glassButtonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.glassButtonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.glassButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("glassButtonReset.Image")));
         this.glassButtonReset.InnerBorderColor = System.Drawing.Color.Silver;
         this.glassButtonReset.Location = new System.Drawing.Point(647, 8);
         this.glassButtonReset.Name = "glassButtonReset";
         this.glassButtonReset.OuterBorderColor = System.Drawing.Color.Black;
         this.glassButtonReset.Size = new System.Drawing.Size(40, 40);
         this.glassButtonReset.TabIndex = 6;
         this.glassButtonReset.Click += new System.EventHandler(this.glassButtonReset_Click);
         // 
         // customLabelStatus
         // 
         this.customLabelStatus.AutoSize = true;
         this.customLabelStatus.BackColor = System.Drawing.Color.Transparent;
         this.customLabelStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.customLabelStatus.ForeColor = System.Drawing.Color.White;
         this.customLabelStatus.Location = new System.Drawing.Point(243, 19);
         this.customLabelStatus.Name = "customLabelStatus";
         this.customLabelStatus.Size = new System.Drawing.Size(392, 16);
         this.customLabelStatus.TabIndex = 5;
         this.customLabelStatus.Tag = "                                                      ";
         this.customLabelStatus.Text = "                                                                                                ";
         // 
         // glassButtonWrite
         // 
         this.glassButtonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.glassButtonWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.glassButtonWrite.Image = ((System.Drawing.Image)(resources.GetObject("glassButtonWrite.Image")));
         this.glassButtonWrite.InnerBorderColor = System.Drawing.Color.Silver;
         this.glassButtonWrite.Location = new System.Drawing.Point(739, 8);
         this.glassButtonWrite.Name = "glassButtonWrite";
         this.glassButtonWrite.OuterBorderColor = System.Drawing.Color.Black;
         this.glassButtonWrite.Size = new System.Drawing.Size(40, 40);
         this.glassButtonWrite.TabIndex = 3;
         this.glassButtonWrite.Click += new System.EventHandler(this.glassButtonWrite_Click);
         // 
         // glassButtonRead
         // 
         this.glassButtonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.glassButtonRead.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.glassButtonRead.Image = ((System.Drawing.Image)(resources.GetObject("glassButtonRead.Image")));
         this.glassButtonRead.InnerBorderColor = System.Drawing.Color.Silver;
         this.glassButtonRead.Location = new System.Drawing.Point(693, 8);
         this.glassButtonRead.Name = "glassButtonRead";
         this.glassButtonRead.OuterBorderColor = System.Drawing.Color.Black;
         this.glassButtonRead.Size = new System.Drawing.Size(40, 40);
         this.glassButtonRead.TabIndex = 2;
         this.glassButtonRead.Click += new System.EventHandler(this.glassButtonRead_Click);
         // 
         // EOLTreeView
         // 
         this.EOLTreeView.BackColor = System.Drawing.Color.White;
         this.EOLTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.EOLTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.EOLTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.EOLTreeView.ForeColor = System.Drawing.Color.Black;
         this.EOLTreeView.ItemHeight = 20;
         this.EOLTreeView.Location = new System.Drawing.Point(0, 0);
         this.EOLTreeView.Name = "EOLTreeView";
         this.EOLTreeView.ShowNodeToolTips = true;
         this.EOLTreeView.Size = new System.Drawing.Size(261, 327);
         this.EOLTreeView.TabIndex = 9;
         this.EOLTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.EOLTreeView_AfterSelect);
         // 
         // EOLDataGrid
         // 
         this.EOLDataGrid.AllowUserToAddRows = false;
         this.EOLDataGrid.AllowUserToDeleteRows = false;
         this.EOLDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.EOLDataGrid.BackgroundColor = System.Drawing.Color.White;
         this.EOLDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.EOLDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.EOLDataGrid.ColumnHeadersHeight = 28;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.EOLDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
         this.EOLDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.EOLDataGrid.EnableHeadersVisualStyles = false;
         this.EOLDataGrid.GridColor = System.Drawing.Color.FromArgb(153, 153, 153);
         this.EOLDataGrid.Location = new System.Drawing.Point(0, 0);
         this.EOLDataGrid.MultiSelect = false;
         this.EOLDataGrid.Name = "EOLDataGrid";
         this.EOLDataGrid.RowHeadersVisible = false;
         this.EOLDataGrid.RowTemplate.Height = 24;
         this.EOLDataGrid.Size = new System.Drawing.Size(522, 327);
         this.EOLDataGrid.TabIndex = 10;
         this.EOLDataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.EOLDataGrid_CellBeginEdit);
         this.EOLDataGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.EOLDataGrid_CellLeave);
         this.EOLDataGrid.SizeChanged += new System.EventHandler(this.EOLDataGrid_SizeChanged);
         this.EOLDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.EOLDataGrid_CellEndEdit);
         this.EOLDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.EOLDataGrid_DataError);
         this.EOLDataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.EOLDataGrid_CellEnter);
         this.EOLDataGrid.SelectionChanged += new System.EventHandler(this.EOLDataGrid_SelectionChanged);
         // 
         // backgroundWorkerReadEOL
         // 
         this.backgroundWorkerReadEOL.WorkerReportsProgress = true;
         this.backgroundWorkerReadEOL.WorkerSupportsCancellation = true;
         this.backgroundWorkerReadEOL.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerReadEOL_DoWork);
         this.backgroundWorkerReadEOL.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReadEOL_RunWorkerCompleted);
         // 
         // backgroundWorkerWriteEOL
         // 
         this.backgroundWorkerWriteEOL.WorkerSupportsCancellation = true;
         this.backgroundWorkerWriteEOL.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerWriteEOL_DoWork);
         this.backgroundWorkerWriteEOL.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerWriteEOL_RunWorkerCompleted);
         // 
         // TreeViewimageList
         // 
         this.TreeViewimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeViewimageList.ImageStream")));
         this.TreeViewimageList.TransparentColor = System.Drawing.Color.Transparent;
         this.TreeViewimageList.Images.SetKeyName(0, "TreeSelect.png");
         this.TreeViewimageList.Images.SetKeyName(1, "TreeOK.png");
         this.TreeViewimageList.Images.SetKeyName(2, "TreeError.png");
         this.TreeViewimageList.Images.SetKeyName(3, "treeChanged.png");
         this.TreeViewimageList.Images.SetKeyName(4, "EOL.bmp");
         this.TreeViewimageList.Images.SetKeyName(5, "TreeOKlocked2.png");
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.Location = new System.Drawing.Point(0, 0);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Panel1.Controls.Add(this.EOLTreeView);
         this.splitContainer1.Panel2.Controls.Add(this.EOLDataGrid);
         this.splitContainer1.Size = new System.Drawing.Size(787, 327);
         this.splitContainer1.SplitterDistance = 261;
         this.splitContainer1.TabIndex = 11;
         // 
         // splitContainer2
         // 
         this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.splitContainer2.Location = new System.Drawing.Point(2, 60);
         this.splitContainer2.Name = "splitContainer2";
         this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
         this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
         this.splitContainer2.Panel2.Controls.Add(this.EOLwebBrowser);
         this.splitContainer2.Size = new System.Drawing.Size(787, 443);
         this.splitContainer2.SplitterDistance = 327;
         this.splitContainer2.TabIndex = 12;
         // 
         // EOLwebBrowser
         // 
         this.EOLwebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
         this.EOLwebBrowser.Location = new System.Drawing.Point(0, 0);
         this.EOLwebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.EOLwebBrowser.Name = "EOLwebBrowser";
         this.EOLwebBrowser.Size = new System.Drawing.Size(787, 112);
         this.EOLwebBrowser.TabIndex = 0;
         this.EOLwebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
         // 
         // ereignislistenExportToolStripMenuItem
         // 
         this.ereignislistenExportToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ereignislistenExportToolStripMenuItem.Name = "ereignislistenExportToolStripMenuItem";
         this.ereignislistenExportToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
         this.ereignislistenExportToolStripMenuItem.Text = "Ereignislisten Export";
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(198, 6);
         // 
         // differenzReportToolStripMenuItem
         // 
         this.differenzReportToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.differenzReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("differenzReportToolStripMenuItem.Image")));
         this.differenzReportToolStripMenuItem.Name = "differenzReportToolStripMenuItem";
         this.differenzReportToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
         this.differenzReportToolStripMenuItem.Text = "Differenz Report";
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
         // 
         // beendenToolStripMenuItem
         // 
         this.beendenToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
         this.beendenToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
         this.beendenToolStripMenuItem.Text = "Beenden";
         // 
         // EOLGUI
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
         this.ClientSize = new System.Drawing.Size(792, 566);
         this.Controls.Add(this.splitContainer2);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.MenuBarPanel);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MainMenuStrip = this.menuStripEOLManager;
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(800, 599);
         this.Name = "EOLGUI";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Form1";
         this.Deactivate += new System.EventHandler(this.EOLGUI_Deactivate);
         this.Load += new System.EventHandler(this.EOLGUI_Load);
         this.SizeChanged += new System.EventHandler(this.EOLGUI_SizeChanged);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EOLGUI_FormClosing);
         this.LocationChanged += new System.EventHandler(this.EOLGUI_LocationChanged);
         this.ResizeEnd += new System.EventHandler(this.EOLGUI_ResizeEnd);
         this.MenuBarPanel.ResumeLayout(false);
         this.MenuBarPanel.PerformLayout();
         this.menuStripEOLManager.ResumeLayout(false);
         this.menuStripEOLManager.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.EOLDataGrid)).EndInit();
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.ResumeLayout(false);
         this.splitContainer2.Panel1.ResumeLayout(false);
         this.splitContainer2.Panel2.ResumeLayout(false);
         this.splitContainer2.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Panel MenuBarPanel;
      private System.Windows.Forms.Button ButtonHelp;
      private System.Windows.Forms.Button ButtonExit;
      private System.Windows.Forms.Panel panel1;
      private BRAROLIA.TalraNor.BRAROLIATreeView.CustomTreeView EOLTreeView;
      private BRAROLIA.TalraNor.BRAROLIADataGrid.CustomDataGrid EOLDataGrid;
      private System.Windows.Forms.ToolTip EOLtoolTip;
      private BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton glassButtonWrite;
      private BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton glassButtonRead;
      private System.ComponentModel.BackgroundWorker backgroundWorkerReadEOL;
      private System.ComponentModel.BackgroundWorker backgroundWorkerWriteEOL;
      private System.Windows.Forms.ImageList TreeViewimageList;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabelStatus;
      private System.Windows.Forms.SplitContainer splitContainer2;
      private System.Windows.Forms.WebBrowser EOLwebBrowser;
      private BRAROLIA.TalraNor.BRAROLIAGlassButton.CustomButton glassButtonReset;
      private System.Windows.Forms.ToolStripMenuItem ereignislistenExportToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripMenuItem differenzReportToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
      private System.Windows.Forms.MenuStrip menuStripEOLManager;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEOLManager;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShowXMLConfig;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWork;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRead;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWrite;
      private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetToDefault;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private BRAROLIA.TalraNor.CustomProgressbar.BRAROLIAProgressBar braroliaProgressBar1;
   }
}
