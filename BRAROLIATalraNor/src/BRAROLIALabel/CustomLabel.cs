/*
 * A label that keeps the size set by its layout instead of fitting its text, and draws its text
 * with ClearType grid-fitted rendering.
 */
namespace BRAROLIA.TalraNor.BRAROLIALabel
{
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public class CustomLabel : Label
    {
        public CustomLabel()
        {
            AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            }
            finally
            {
                // Runs in finally so the base label still paints even if setting the hint throws.
                base.OnPaint(e);
            }
        }
    }
}
