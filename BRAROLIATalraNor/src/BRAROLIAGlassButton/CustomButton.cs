/*
 * Draws a two-pixel border over a flat button that has no border of its own. The base paints the
 * button first, then the outer color traces the outermost pixel ring and the inner color traces
 * the ring just inside it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIAGlassButton
{
    /// <summary>
    /// Flat button with an inner and an outer border color, drawn over the standard button.
    /// </summary>
    public class CustomButton : Button
    {
        private Color _innerBorderColor = Color.Transparent;
        private Color _outerBorderColor = Color.Transparent;

        public CustomButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color InnerBorderColor
        {
            get { return _innerBorderColor; }
            set { _innerBorderColor = value; Invalidate(); }
        }

        public Color OuterBorderColor
        {
            get { return _outerBorderColor; }
            set { _outerBorderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // DrawRectangle covers one pixel more than the given size, so the sizes are reduced.
            // On a 75x23 button the outer ring runs from 0,0 to 74,22 and the inner ring from 1,1
            // to 73,21.
            Rectangle outer = new Rectangle(0, 0, Width - 1, Height - 1);
            Rectangle inner = new Rectangle(1, 1, Width - 3, Height - 3);
            using (Pen outerPen = new Pen(_outerBorderColor))
            using (Pen innerPen = new Pen(_innerBorderColor))
            {
                e.Graphics.DrawRectangle(outerPen, outer);
                e.Graphics.DrawRectangle(innerPen, inner);
            }
        }
    }
}
