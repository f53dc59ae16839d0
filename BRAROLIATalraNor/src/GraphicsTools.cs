using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRAROLIA.TalraNor
{
    /// <summary>
    /// Path helpers for the custom painted controls.
    /// </summary>
    public static class GraphicsTools
    {
        /// <summary>
        /// A rectangle whose two top corners are rounded with the given radius; the bottom corners
        /// stay square.
        /// </summary>
        public static GraphicsPath CreateTopRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = radius * 2;
            if (diameter <= 0)
            {
                path.AddRectangle(rectangle);
                return path;
            }
            diameter = System.Math.Min(diameter, System.Math.Min(rectangle.Width, rectangle.Height));
            path.AddArc(rectangle.Left, rectangle.Top, diameter, diameter, 180, 90);
            path.AddArc(rectangle.Right - diameter, rectangle.Top, diameter, diameter, 270, 90);
            path.AddLine(rectangle.Right, rectangle.Bottom, rectangle.Left, rectangle.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
