/*
 * Paints tool strips from one color table, which is also handed to the professional base renderer.
 * Top-level strips get a vertical background gradient with a second gradient over their upper
 * half. Drop-downs, item text and arrows use the base drawing, and the text and arrow colors
 * depend on whether the item sits on a drop-down.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.Renderers
{
    /// <summary>
    /// Tool strip renderer that paints with BRAROLIARendererColorTable: the table's overrides drive
    /// the professional renderer, and its own colors paint the strip background, the glossy top
    /// half and the text.
    /// </summary>
    public class BRAROLIARenderer : ToolStripProfessionalRenderer
    {
        private readonly BRAROLIARendererColorTable colors;

        public BRAROLIARenderer() : this(new BRAROLIARendererColorTable())
        {
        }

        public BRAROLIARenderer(BRAROLIARendererColorTable colorTable) : base(colorTable)
        {
            colors = colorTable;
            // With this off, the base renderer draws square strip corners.
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            Rectangle rect = new Rectangle(Point.Empty, e.ToolStrip.Size);
            // LinearGradientBrush throws on an empty rectangle, so a strip with no size is not
            // painted.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (Brush background = new LinearGradientBrush(rect, colors.BackgroundNorth, colors.BackgroundSouth, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(background, rect);
            }
            // The band is at least one pixel high so its brush rectangle is never empty; a
            // 25-pixel strip gets a 12-pixel band.
            Rectangle glossy = new Rectangle(rect.Left, rect.Top, rect.Width, System.Math.Max(1, rect.Height / 2));
            using (Brush gloss = new LinearGradientBrush(glossy, colors.GlossyEffectNorth, colors.GlossyEffectSouth, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(gloss, glossy);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.IsOnDropDown ? colors.MenuText : colors.Text;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Arrows on drop-downs keep the color the base passes in.
            if (!e.Item.IsOnDropDown)
            {
                e.ArrowColor = colors.DropDownArrow;
            }
            base.OnRenderArrow(e);
        }
    }
}
