/*
 * A TabControl that, in its Custom display mode, paints the whole control itself: a bordered dark
 * header strip with gradient bands and an optional glow, then each tab as a small rounded-top
 * outline with its text. Both OnPaintBackground and OnPaint call PaintAllTheTabs, which paints the
 * header background into a cached rectangle and then every tab in index order. Mouse movement and
 * mouse leave update HoverIndex and invalidate the control, so the hover highlight appears on the
 * next paint. A resize marks the cached rectangle stale, and the next paint with a non-empty clip
 * rectangle captures a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using BRAROLIA.TalraNor.Renderers;
using System.Drawing.Imaging;

namespace BRAROLIA.TalraNor
{
    /// <summary>
    /// Reuses the standard TabControl toolbox icon for this control.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TabControl))]
    public class CustomTabControl : TabControl
    {
        /// <summary>
        /// Custom selects the self-painted look; Default turns UserPaint off so the base TabControl
        /// draws itself.
        /// </summary>
        public enum TabControlDisplayManager
        {
            Default,
            Custom
        }
        /// <summary>
        /// Area the header background is painted into, taken from a paint's clip rectangle and kept
        /// until the next resize.
        /// </summary>
        private Rectangle tempRect;
        /// <summary>
        /// Index of the tab under the mouse; -1 matches no tab index, so no tab gets the hover fill
        /// or hover text color.
        /// </summary>
        private int HoverIndex = -1;
        /// <summary>
        /// Corner radius for the top-rounded glossy band drawn over the header strip.
        /// </summary>
        private int Radius = 1;
        /// <summary>
        /// Colors for header borders, fills, gradients, glow, hover and selected tab backgrounds
        /// and tab text; the alpha of 50 makes the outer border a faint white line.
        /// </summary>
        private Color tabHeaderOuterBorderColor = Color.FromArgb(50, 255, 255, 255);
        private Color tabHeaderInnerBorderColor = Color.Black;
        private Color tabHeaderBackcolor = Color.FromArgb(102, 102, 102);
        private Color tabHeaderGlossyEffectNorth = Color.FromArgb(102, 102, 102);
        private Color tabHeaderGlossyEffectSouth = Color.FromArgb(102, 102, 102);
        /// <summary>
        /// With both vertical-gradient colors and the glow color Transparent, those layers add
        /// nothing visible to the header.
        /// </summary>
        private Color tabHeaderGlossyEffectNorthVertical = Color.Transparent;
        private Color tabHeaderGlossyEffectSouthVertical = Color.Transparent;
        private Color tabHeaderGlowColor = Color.Transparent;
        private Color tabHoverBrushNorth = Color.FromArgb(150, 150, 150);
        private Color tabHoverBrushSouth = Color.FromArgb(120, 120, 120);
        private Color tabSelectedOuterBorder = Color.Black;
        private Color tabSelectedBackgroundColor = Color.White;
        private Color HoverTabcolor = Color.White;
        private Color SelectedTabColor = Color.Black;
        private Color NormalTabColor = Color.White;
        /// <summary>
        /// True while tempRect must be recaptured; it starts true so the first usable paint fills
        /// it.
        /// </summary>
        bool newRect = true;
        private TabControlDisplayManager _DisplayManager = TabControlDisplayManager.Custom;


        public CustomTabControl()
        {
            // _DisplayManager is Custom here, so this branch runs: UserPaint makes the control
            // raise OnPaint, and the item height of 15 is the header strip height
            // PaintTabControlBackground uses.
            if (_DisplayManager.Equals(TabControlDisplayManager.Custom))
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.ItemSize = new System.Drawing.Size(0, 15);
            }

            // Double buffering and painting everything in WM_PAINT reduce flicker, since every
            // mouse move invalidates the whole control.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.ResizeRedraw = true;
        }
        
        [DefaultValue(typeof(TabControlDisplayManager), "Custom")]
        public TabControlDisplayManager DisplayManager
        {
            get { return _DisplayManager; }
            // Changes take effect only when the value differs; switching to Default turns
            // UserPaint off and resets ItemSize to 0,0, while Custom restores the settings the
            // constructor applies.
            set
            {
                if (_DisplayManager != value)
                {
                    _DisplayManager = value;
                    if (_DisplayManager.Equals(TabControlDisplayManager.Custom))
                    {
                        this.SetStyle(ControlStyles.UserPaint, true);
                        this.ItemSize = new System.Drawing.Size(0, 15);

                    }
                    else
                    {
                        this.SetStyle(ControlStyles.UserPaint, false);
                        this.ItemSize = new System.Drawing.Size(0, 0);
                    }
                }
            }
        }

        #region Overrides
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                // In the designer the area is filled with black; at run time the parent's
                // background and contents are painted into this control's Graphics so the area
                // behind the tabs shows what lies under the control.
                if (this.DesignMode)
                {
                    LinearGradientBrush newBrush = new LinearGradientBrush(this.Bounds, Color.Black, Color.Black, LinearGradientMode.Vertical);
                    
                    // Fill in background color.
                    pevent.Graphics.FillRectangle(newBrush, this.RectangleToScreen(this.Bounds));

                    // Dispose of objects.
                    newBrush.Dispose();
                }
                else
                {
                    // Call the OnPaintBackground method of the parent class.
                    base.InvokePaintBackground(this.Parent, pevent);

                    // Call the OnPaint method of the parent class.
                    base.InvokePaint(this.Parent, pevent);
                }

                // Use custom paint method for having a different Look of the TabPages
                PaintAllTheTabs(pevent);
            }
            finally
            {
                // Runs in finally so base background painting happens even if the custom painting
                // throws.
                base.OnPaintBackground(pevent);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Use custom paint method for having a different Look of the TabPages
                PaintAllTheTabs(e);
            }
            finally
            {
                base.OnPaint(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            newRect = true;
        }

        #endregion

        #region Custom Tab Methods

        private void PaintAllTheTabs(PaintEventArgs e)
        {

            // The clip rectangle is cached only when it has non-zero size, otherwise newRect stays
            // true and a later paint retries. Example: after a resize, a paint with clip
            // 0,0,300,200 sets tempRect to that and clears newRect; later smaller invalidations
            // still draw the background into 0,0,300,200.
            if (newRect)
            {
                Rectangle r = e.ClipRectangle;
                if (r.Width > 0 && r.Height > 0)
                {
                    tempRect = r;
                    newRect = false;
                }
            }

            PaintTabControlBackground(e, tempRect);
            // Tabs are drawn in index order, so a later tab paints over an earlier one where they
            // overlap.
            if (this.TabCount > 0)
            {
                for (int i = 0; i < this.TabCount; i++)
                {
                    PaintTab(e, i);
                }
            }
        }

        private void PaintTab(PaintEventArgs e, int index)
        {
            // The outline from GetPath is filled and bordered first, then the text is drawn on top
            // of it.
            GraphicsPath path = this.GetPath(index);
            PaintTabBackground(e.Graphics, index, path);
            PaintTabText(e.Graphics, index);
        }

        private void PaintTabControlBackground(PaintEventArgs e, Rectangle TheRect)
        {


            // Nested rectangles for borders, header and bands. Example with TheRect 0,0,200,100
            // and item height 15: outerRect 0,0,199,99; innerRect 1,1,197,97; tabHeaderRect
            // 1,1,197,15; tabHeaderFill 2,2,195,13; glossy band height 7; vertical band height 6.
            Rectangle rect = TheRect; // fill
            Rectangle outerRect = new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1)); // draw outer border && inner glow
            Rectangle innerRect = new Rectangle(new Point(rect.Left + 1, rect.Top + 1), new Size(outerRect.Width - 2, outerRect.Height - 2)); // draw inner border
            Rectangle tabHeaderRect = new Rectangle(innerRect.Location, new Size(innerRect.Width, this.ItemSize.Height));
            Rectangle tabHeaderFill = new Rectangle(new Point(tabHeaderRect.Left + 1, tabHeaderRect.Top + 1), new Size(tabHeaderRect.Width - 2, tabHeaderRect.Height - 2));
            Rectangle tabHeaderGlossyEffect = tabHeaderRect;
            tabHeaderGlossyEffect.Height /= 2;

            Rectangle tabHeaderGlossyEffectVertical = tabHeaderFill;
            tabHeaderGlossyEffectVertical.Height /= 2;
            // South band starts 87% down the header: for height 15, 15 × 0.87 = 13.05 rounds to
            // 13, so with Top 1 it spans 14 to 16, a two-pixel strip at the header's bottom.
            Rectangle tabHeaderGlossyEffectSouth = Rectangle.FromLTRB(tabHeaderRect.Left, tabHeaderRect.Top + Convert.ToInt32(Convert.ToSingle(tabHeaderRect.Height) * .87F), tabHeaderRect.Right, tabHeaderRect.Bottom);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Borders are drawn before the fills and drawn again at the end, so the last pass
            // keeps them visible above the gradients.
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(tabHeaderInnerBorderColor)), innerRect);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(tabHeaderOuterBorderColor)), outerRect);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(tabHeaderInnerBorderColor)), tabHeaderRect);
            e.Graphics.FillRectangle(new SolidBrush(tabHeaderBackcolor), tabHeaderFill);
            using (GraphicsPath glossyEffect = GraphicsTools.CreateTopRoundRectangle(tabHeaderGlossyEffect, Radius)) // horizontal-normal gradient 
            using (Brush glossyEffectBrush = new LinearGradientBrush(new Point(0, tabHeaderGlossyEffect.Top), new Point(0, tabHeaderGlossyEffect.Bottom), tabHeaderGlossyEffectNorth, this.tabHeaderGlossyEffectSouth))
            {
                // The fill area is first covered with the south color, then the top-rounded upper
                // half gets the north-to-south vertical gradient.
                e.Graphics.FillRectangle(new SolidBrush(this.tabHeaderGlossyEffectSouth), tabHeaderFill);
                e.Graphics.FillPath(glossyEffectBrush, glossyEffect);
            }

            // The glow is skipped while tabHeaderGlowColor is Transparent, its initial value.
            if (tabHeaderGlowColor != Color.Transparent)
                using (GraphicsPath bottomRadialPath = CreateBottomRadialPath(tabHeaderGlossyEffectSouth))
                using (PathGradientBrush bottomRadialBrush = new PathGradientBrush(bottomRadialPath))
                {
                    // The radial brush fades from alpha 205 at the path's center to alpha 0 at its
                    // edge, giving a soft glow over the bottom strip.
                    int alpha = 205;
                    RectangleF bottomRadialPathRect = bottomRadialPath.GetBounds();
                    bottomRadialBrush.CenterPoint = new PointF((bottomRadialPathRect.Left + bottomRadialPathRect.Right) / 2, (bottomRadialPathRect.Top + bottomRadialPathRect.Bottom) / 2);
                    bottomRadialBrush.CenterColor = Color.FromArgb(alpha, tabHeaderGlowColor);
                    bottomRadialBrush.SurroundColors = new Color[] { Color.FromArgb(0, tabHeaderGlowColor) };
                    e.Graphics.FillPath(bottomRadialBrush, bottomRadialPath);
                }

            // Horizontal gradient across the header fill; with both colors Transparent it leaves
            // the pixels unchanged.
            Brush verticalGlossyEffect = new LinearGradientBrush(tabHeaderFill, tabHeaderGlossyEffectNorthVertical, tabHeaderGlossyEffectSouthVertical, LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(verticalGlossyEffect, tabHeaderFill); // vertical gradient
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(tabHeaderInnerBorderColor)), tabHeaderRect);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(tabHeaderOuterBorderColor)), outerRect);
        }

        private void PaintTabBackground(Graphics graph, int index, GraphicsPath path)
        {
            // The tab rectangle only bounds the hover gradient; the fill itself follows the path.
            Rectangle x = this.GetTabRect(index);

            //fill this tab with some color if we are painting the Hot tab...
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            Brush bkgrBrush = new LinearGradientBrush(x, tabHoverBrushNorth, tabHoverBrushSouth, LinearGradientMode.Vertical);
            //fill this tab with a solid white if this is the selected tab...
            Brush fillBrush = bkgrBrush;
            fillBrush = bkgrBrush;
            // The hovered tab gets a border and a grey north-to-south gradient fill inside its
            // outline.
            if (index == this.HoverIndex)
            {
                graph.DrawPath(new Pen(tabSelectedOuterBorder), path);
                graph.FillPath(fillBrush, path);
                fillBrush.Dispose();
            }
            // Runs after the hover branch, so a selected tab that is also hovered ends up with the
            // selected look. Example: path bounds 12,5,56,14 give extraWidth 57 and extraHeight
            // 12; the white filler is 13,5 sized 56×16, and lines run along the top and both sides
            // down to y 17 with no bottom line, so the tab appears joined to the page below.
            if (index == this.SelectedIndex)
            {
                fillBrush = new SolidBrush(tabSelectedBackgroundColor);
                RectangleF rectPath = path.GetBounds();
                int extraWidth = (int)rectPath.Width + 1;
                int extraHeight = (int)rectPath.Height;
                extraHeight -= 2;
                PointF pathPoint = rectPath.Location;
                Point location = new Point((int)pathPoint.X, (int)rectPath.Location.Y);
                Rectangle filler = new Rectangle(new Point(location.X + 1, location.Y), new Size(extraWidth - 1, extraHeight + 4));

                // Antialiasing is turned off so the filler and the one-pixel border lines land on
                // whole pixels.
                graph.SmoothingMode = SmoothingMode.None;
                graph.FillRectangle(fillBrush, filler);
                graph.DrawLine(new Pen(tabSelectedOuterBorder), location, new Point(location.X + extraWidth, location.Y));
                graph.DrawLine(new Pen(tabSelectedOuterBorder), location, new Point(location.X, location.Y + extraHeight));
                graph.DrawLine(new Pen(tabSelectedOuterBorder), new Point(location.X + extraWidth, location.Y), new Point(location.X + extraWidth, location.Y + extraHeight));
                fillBrush.Dispose();
            }
        }

        private void PaintTabText(Graphics graph, int index)
        {
            // get the displayed text of the tab at the desired index...

            Rectangle x = this.GetTabRect(index);
            // The first tab's text starts one header height plus 2 pixels in. Example: tab
            // rectangle 2,2,80,15 gives a text area of 19,2,65,15.
            Rectangle tabTextArea = new Rectangle(x.Left + x.Height + 2, x.Top, x.Width - x.Height, x.Height);

           // Later tabs use a fixed 8-pixel left indent instead.
           if(index > 0)
               tabTextArea = new Rectangle(x.Left + 8, x.Top, x.Width - 6, x.Height);
            string TabText = this.TabPages[index].Text;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            SolidBrush TextBrush = new SolidBrush(NormalTabColor);

            // Text color precedence: selected, then hover, then normal, because each later check
            // overwrites the brush.
            if (index == this.HoverIndex)
                TextBrush = new SolidBrush(HoverTabcolor);
            if (index == this.SelectedIndex)
                TextBrush = new SolidBrush(SelectedTabColor);

            // Text is drawn near-aligned and vertically centered; text wider than the area is
            // trimmed with an ellipsis.
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph.DrawString(TabText, this.Font, TextBrush, tabTextArea, sf);
            TextBrush.Dispose();
        }

        /// <summary>
        /// Builds an ellipse 1.7 times as wide as the band, centered horizontally by shifting left
        /// 0.35 of the width, and 2.3 times as tall, shifted up 0.15 of the height. Example: band
        /// 1,14,197,2 becomes about -67.95,13.7,334.9,4.6.
        /// </summary>
        private static GraphicsPath CreateBottomRadialPath(Rectangle rectangle)
        {
            GraphicsPath bottomPath = new GraphicsPath();
            RectangleF rect = (RectangleF)rectangle;
            rect.X -= rect.Width * 0.35F;
            rect.Y -= rect.Height * 0.15F;
            rect.Width *= 1.7F;
            rect.Height *= 2.3F;

            bottomPath.AddEllipse(rect);
            bottomPath.CloseFigure();
            return bottomPath;
        }

        /// <summary>
        /// Builds a closed outline with small rounded top corners from the tab's rectangle; the
        /// inset and height depend on whether the tab is first and whether it is selected.
        /// </summary>
        private GraphicsPath GetPath(int index)
        {
            //This is our customized tabpage looks.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            path.Reset();

            Rectangle recta = this.GetTabRect(index);

            // x1 is the corner radius and x2 the arc diameter, 2 pixels.
            int x = 1;
            int x1 = x;

            // The first tab is inset 4 pixels on the left, narrowed by 6, and shortened by 8, or
            // extended to Height+1 when selected so it reaches down to the page.
            if (index == 0)
            {
                int recta0 = recta.Left + 4;
                int recta1 = recta.Top + 3;
                int recta2 = recta.Width - 6;
                int recta3 = recta.Height - 8;
                int x2 = x1 << 1;
                if (index == this.SelectedIndex)
                    recta3 = recta.Height + 1;
                
                // Order: top-left arc from 180°, top edge, top-right arc from 270°, right edge,
                // bottom edge, left edge, then close.
                path.AddArc(recta0, recta1, x2, x2, 180, 90);
                path.AddLine(recta0 + x1, recta1, recta0 + recta2 - x1, recta1);
                path.AddArc(recta0 + recta2 - x2, recta1, x2, x2, 270, 90);
                path.AddLine(recta0 + recta2, recta1 + x1, recta0 + recta2, recta1 + recta3);
                path.AddLine(recta0 + recta2, recta1 + recta3, recta0, recta1 + recta3);
                path.AddLine(recta0, recta1 + recta3, recta0, recta1 + x1);

                path.CloseFigure();
            }
            else if (index == this.SelectedIndex)
            {
                // A selected tab other than the first is inset 2, narrowed by 4, and only 1
                // shorter than its rectangle, so it stands taller than unselected tabs.
                int recta0 = recta.Left + 2;
                int recta1 = recta.Top + 3;
                int recta2 = recta.Width - 4;
                int recta3 = recta.Height - 1;
                int x2 = x1 << 1;

                path.AddArc(recta0, recta1, x2, x2, 180, 90);
                path.AddLine(recta0 + x1, recta1, recta0 + recta2 - x1, recta1);
                path.AddArc(recta0 + recta2 - x2, recta1, x2, x2, 270, 90);
                path.AddLine(recta0 + recta2, recta1 + x1, recta0 + recta2, recta1 + recta3);
                path.AddLine(recta0 + recta2, recta1 + recta3, recta0, recta1 + recta3);
                path.AddLine(recta0, recta1 + recta3, recta0, recta1 + x1);

                path.CloseFigure();
            }
            else
            {
                // Unselected tabs other than the first are shortened by 8, leaving a gap below
                // them.
                int recta0 = recta.Left + 2;
                int recta1 = recta.Top + 3;
                int recta2 = recta.Width - 4;
                int recta3 = recta.Height - 8;
                int x2 = x1 << 1;

                path.AddArc(recta0, recta1, x2, x2, 180, 90);
                path.AddLine(recta0 + x1, recta1, recta0 + recta2 - x1, recta1);
                path.AddArc(recta0 + recta2 - x2, recta1, x2, x2, 270, 90);
                path.AddLine(recta0 + recta2, recta1 + x1, recta0 + recta2, recta1 + recta3);
                path.AddLine(recta0 + recta2, recta1 + recta3, recta0, recta1 + recta3);
                path.AddLine(recta0, recta1 + recta3, recta0, recta1 + x1);

                path.CloseFigure();
            }

            return path;

        }
        #endregion

        #region Events
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                Point MousePosition = e.Location;

                for (int i = 0; i < this.TabCount; i++)
                {
                    // Every tab is tested, so when rectangles overlap the last match wins; when
                    // none contains the point, HoverIndex keeps its earlier value until
                    // OnMouseLeave resets it.
                    if (this.GetTabRect(i).Contains(MousePosition))
                    {
                        this.HoverIndex = i;
                    }

                }
                // Invalidates the whole control on every move so the hover change is painted.
                this.Invalidate();
            }
            finally
            {

                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                // Leaving the control clears the hover state and repaints without a highlight.
                this.HoverIndex = -1;
                this.Invalidate();
            }
            finally
            {
                base.OnMouseLeave(e);
            }
        }
        #endregion
    }
}
