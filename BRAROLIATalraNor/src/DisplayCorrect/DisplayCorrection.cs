using System.Drawing;
using System.Windows.Forms;

namespace BRAROLIA.DisplayCorrect
{
    /// <summary>
    /// Keeps forms laid out for 96 DPI readable on displays with another DPI setting.
    /// </summary>
    public class DisplayCorrection
    {
        private const float DesignDpi = 96F;

        /// <summary>
        /// The horizontal DPI of the screen.
        /// </summary>
        public int CheckDisplaySettings()
        {
            using (Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                return (int)graphics.DpiX;
            }
        }

        /// <summary>
        /// Scales the fonts of the form and of every control in the collection, with their
        /// children, so that text takes the space it was laid out for at 96 DPI.
        /// </summary>
        public void CorrectDisplaySettings(Control.ControlCollection controls, Form form)
        {
            float factor = DesignDpi / CheckDisplaySettings();
            form.Font = Scale(form.Font, factor);
            CorrectControls(controls, factor);
        }

        private static void CorrectControls(Control.ControlCollection controls, float factor)
        {
            foreach (Control control in controls)
            {
                control.Font = Scale(control.Font, factor);
                CorrectControls(control.Controls, factor);
            }
        }

        private static Font Scale(Font font, float factor)
        {
            return new Font(font.FontFamily, font.Size * factor, font.Style, font.Unit);
        }
    }
}
