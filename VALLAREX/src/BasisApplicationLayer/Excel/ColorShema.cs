/*
 * Holds a foreground and background color pair, black on white unless set otherwise, and renders
 * each color as a "#RRGGBB" hex string for style output.
 */
using System.Drawing;

namespace VALLAREX.BasisApplicationLayer.Excel
{
    public class ColorShema
    {
        private Color cBackground = Color.White;
        private Color cForeground = Color.Black;

        public ColorShema(Color foreground, Color background)
        {
            cBackground = background;
            cForeground = foreground;
        }

        public ColorShema()
        {
        }

        public Color Background
        {
            get { return cBackground; }
            set { cBackground = value; }
        }
        public Color Foreground
        {
            get { return cForeground; }
            set { cForeground = value; }
        }

        public string strForeground()
        {
            // Each channel becomes two uppercase hex digits and alpha is dropped. For example,
            // R=0, G=51, B=204 gives "#0033CC". strBackground formats the background the same way.
            return ("#" + cForeground.R.ToString("X2") + cForeground.G.ToString("X2") + cForeground.B.ToString("X2"));            
        }
        public string strBackground()
        {
            return ("#" + cBackground.R.ToString("X2") + cBackground.G.ToString("X2") + cBackground.B.ToString("X2"));
        }
    }
}
