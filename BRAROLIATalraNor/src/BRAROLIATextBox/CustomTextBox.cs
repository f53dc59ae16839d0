using System.ComponentModel;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIATextBox
{
    /// <summary>
    /// Text box that, like CustomComboBox, can be limited to ASCII input.
    /// </summary>
    public class CustomTextBox : TextBox
    {
        private bool _OnlyASCII = false;

        /// <summary>
        /// With OnlyASCII set, characters above 127 are swallowed before KeyPress handlers see
        /// them.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_OnlyASCII && (int)e.KeyChar > 127)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        [Category("Behavior"), Description("TextBox nimmt nur ASCII Zeichen an")]
        public bool OnlyASCII
        {
            get { return _OnlyASCII; }
            set { _OnlyASCII = value; }
        }
    }
}
