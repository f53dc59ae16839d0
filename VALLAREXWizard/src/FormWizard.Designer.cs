using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALLAREX_Wizard
{
    partial class FormWizard
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizard));
            this.customLabelEOLCols = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.customLabelDescriptionEOLCols = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.customLabel3 = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.customLabel1 = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.customLabelYourLevel = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.customLabelLevel = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.textBoxSecCode = new System.Windows.Forms.MaskedTextBox();
            this.customLabel2 = new BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel();
            this.customTextBoxMail = new BRAROLIA.TalraNor.BRAROLIATextBox.CustomTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // customLabelEOLCols
            // 
            this.customLabelEOLCols.BackColor = System.Drawing.Color.Transparent;
            this.customLabelEOLCols.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelEOLCols.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.customLabelEOLCols.Location = new System.Drawing.Point(12, 20);
            this.customLabelEOLCols.Name = "customLabelEOLCols";
            this.customLabelEOLCols.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customLabelEOLCols.Size = new System.Drawing.Size(226, 20);
            this.customLabelEOLCols.TabIndex = 31;
            this.customLabelEOLCols.Text = "Welcome to Zenririx BRAROLIA";
            this.customLabelEOLCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(209, 56);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(134, 21);
            this.comboBoxLanguage.TabIndex = 32;
            // 
            // customLabelDescriptionEOLCols
            // 
            this.customLabelDescriptionEOLCols.AutoSize = true;
            this.customLabelDescriptionEOLCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customLabelDescriptionEOLCols.ForeColor = System.Drawing.Color.Black;
            this.customLabelDescriptionEOLCols.Location = new System.Drawing.Point(12, 59);
            this.customLabelDescriptionEOLCols.Name = "customLabelDescriptionEOLCols";
            this.customLabelDescriptionEOLCols.Size = new System.Drawing.Size(226, 13);
            this.customLabelDescriptionEOLCols.TabIndex = 33;
            this.customLabelDescriptionEOLCols.Text = "Please select your language:                           ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(11, 157);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(197, 14);
            this.pictureBox1.TabIndex = 52;
            this.pictureBox1.TabStop = false;
            // 
            // customLabel3
            // 
            this.customLabel3.BackColor = System.Drawing.Color.Transparent;
            this.customLabel3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.customLabel3.Location = new System.Drawing.Point(12, 140);
            this.customLabel3.Name = "customLabel3";
            this.customLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customLabel3.Size = new System.Drawing.Size(226, 20);
            this.customLabel3.TabIndex = 51;
            this.customLabel3.Text = "User Level:";
            this.customLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customLabel1.ForeColor = System.Drawing.Color.Black;
            this.customLabel1.Location = new System.Drawing.Point(12, 190);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(120, 13);
            this.customLabel1.TabIndex = 50;
            this.customLabel1.Text = "Your E-Mail address:     ";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(268, 325);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 57;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // customLabelYourLevel
            // 
            this.customLabelYourLevel.AutoSize = true;
            this.customLabelYourLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customLabelYourLevel.ForeColor = System.Drawing.Color.Black;
            this.customLabelYourLevel.Location = new System.Drawing.Point(97, 309);
            this.customLabelYourLevel.Name = "customLabelYourLevel";
            this.customLabelYourLevel.Size = new System.Drawing.Size(13, 13);
            this.customLabelYourLevel.TabIndex = 56;
            this.customLabelYourLevel.Text = "Y";
            // 
            // customLabelLevel
            // 
            this.customLabelLevel.AutoSize = true;
            this.customLabelLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.customLabelLevel.Location = new System.Drawing.Point(12, 307);
            this.customLabelLevel.Name = "customLabelLevel";
            this.customLabelLevel.Size = new System.Drawing.Size(89, 16);
            this.customLabelLevel.TabIndex = 55;
            this.customLabelLevel.Text = "Actual Level:  ";
            // 
            // textBoxSecCode
            // 
            this.textBoxSecCode.BackColor = System.Drawing.Color.White;
            this.textBoxSecCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSecCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxSecCode.ForeColor = System.Drawing.Color.Black;
            this.textBoxSecCode.Location = new System.Drawing.Point(11, 269);
            this.textBoxSecCode.Mask = "######";
            this.textBoxSecCode.Name = "textBoxSecCode";
            this.textBoxSecCode.PromptChar = '*';
            this.textBoxSecCode.Size = new System.Drawing.Size(180, 21);
            this.textBoxSecCode.TabIndex = 54;
            this.textBoxSecCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxSecCode_KeyUp);
            // 
            // customLabel2
            // 
            this.customLabel2.AutoSize = true;
            this.customLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.customLabel2.ForeColor = System.Drawing.Color.Black;
            this.customLabel2.Location = new System.Drawing.Point(12, 253);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(98, 13);
            this.customLabel2.TabIndex = 53;
            this.customLabel2.Text = "Your Access-Code:";
            // 
            // customTextBoxMail
            // 
            this.customTextBoxMail.Location = new System.Drawing.Point(11, 206);
            this.customTextBoxMail.Name = "customTextBoxMail";
            this.customTextBoxMail.OnlyASCII = false;
            this.customTextBoxMail.Size = new System.Drawing.Size(308, 20);
            this.customTextBoxMail.TabIndex = 58;
            this.customTextBoxMail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.customTextBoxMail_KeyUp);
            // 
            // FormWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(353, 360);
            this.Controls.Add(this.customTextBoxMail);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.customLabelYourLevel);
            this.Controls.Add(this.customLabelLevel);
            this.Controls.Add(this.textBoxSecCode);
            this.Controls.Add(this.customLabel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.customLabel3);
            this.Controls.Add(this.customLabel1);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.customLabelDescriptionEOLCols);
            this.Controls.Add(this.customLabelEOLCols);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormWizard";
            this.Text = "BRAROLIA Fast Initialisation";
            this.Load += new System.EventHandler(this.FormWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabelEOLCols;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabelDescriptionEOLCols;
        private System.Windows.Forms.PictureBox pictureBox1;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabel3;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabel1;
        private System.Windows.Forms.Button button1;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabelYourLevel;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabelLevel;
        private System.Windows.Forms.MaskedTextBox textBoxSecCode;
        private BRAROLIA.TalraNor.BRAROLIALabel.CustomLabel customLabel2;
        private BRAROLIA.TalraNor.BRAROLIATextBox.CustomTextBox customTextBoxMail;

    }
}
