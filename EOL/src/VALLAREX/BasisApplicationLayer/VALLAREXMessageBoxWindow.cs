using System;
using System.Drawing;
using System.Windows.Forms;
using BRAROLIA.TalraNor;

namespace VALLAREX.BasisApplicationLayer
{
    public enum VALLAREXMessageBoxButtons
    {
        OK,
        OkCancel
    }

    public enum VALLAREXMessageBoxIcons
    {
        Error,
        Info
    }

    /// <summary>
    /// Message box of the diagnostic tools on the banner form: the title in the window bar, the
    /// header in the top banner, the icon and the message in the middle and the buttons in the
    /// bottom banner. OK closes with DialogResult.OK, the second button and the exit button with
    /// DialogResult.Cancel.
    /// </summary>
    public class VALLAREXMessageBoxWindow : BRAROLIADynForm
    {
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public VALLAREXMessageBoxWindow(string message, string title, string header, VALLAREXMessageBoxButtons buttons, VALLAREXMessageBoxIcons icon)
        {
            Text = title;
            ClientSize = new Size(520, 300);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ButtonHelp.Visible = false;
            ButtonExit.DialogResult = DialogResult.Cancel;

            panel1.Controls.Add(new Label { Text = header, Location = new Point(12, 16), AutoSize = true, BackColor = Color.Transparent, Font = new Font("Arial", 12F, FontStyle.Bold) });
            panel3.Controls.Add(new PictureBox
            {
                Image = (icon == VALLAREXMessageBoxIcons.Error ? SystemIcons.Error : SystemIcons.Information).ToBitmap(),
                Location = new Point(16, 16),
                Size = new Size(32, 32)
            });
            panel3.Controls.Add(new Label { Text = message, Location = new Point(64, 16), Size = new Size(panel3.Width - 80, panel3.Height - 24), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right });

            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(ClientSize.Width - 180, 14);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(ClientSize.Width - 92, 14);
            buttonCancel.Visible = buttons == VALLAREXMessageBoxButtons.OkCancel;
            if (!buttonCancel.Visible) buttonOK.Location = buttonCancel.Location;
            panel2.Controls.Add(buttonOK);
            panel2.Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Texts of the OK button and of the second button (shown only with OkCancel).
        /// </summary>
        public void SetButtonsText(string ok, string cancel)
        {
            buttonOK.Text = ok;
            buttonCancel.Text = cancel;
        }
    }
}
