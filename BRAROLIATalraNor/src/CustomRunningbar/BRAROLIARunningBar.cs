using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.CustomRunningbar
{

    /// <summary>
    /// Draws a bar with an image over a background and a black border, in one of two modes. When
    /// running, a timer moves a group of blocks across it. When stopped, the bar is a static fill
    /// whose width is proportional to Value.
    /// </summary>
    public class BRAROLIARunningBar : UserControl
    {
        /// <summary>
        /// Owns the timer so that Dispose releases it along with the control.
        /// </summary>
        private IContainer components;
        private int maxValue = 100;
        private int minValue;
        /// <summary>
        /// Current position. In running mode it places the moving block group, and in static mode
        /// it sets the fill width.
        /// </summary>
        private int _value;
        private bool _running;
        private int _speedfactor = 1;
        private bool _show8 = true;
        private bool _IsGreen = true;
        private System.Windows.Forms.Timer tmrAutoProgress;


        public BRAROLIARunningBar()
        {
            // Paints the whole control in OnPaint with double buffering, which keeps the frequent
            // timer repaints from flickering.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // The timer starts here and keeps ticking whether or not the bar is running. Each tick
            // only repaints the control unless Running is set.
            tmrAutoProgress.Interval = 10;
            tmrAutoProgress.Tick += new EventHandler(TimerHandler);
            tmrAutoProgress.Enabled = true;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tmrAutoProgress = new Timer(this.components);
            this.Name = "OSProgress";
            this.Size = new Size(226, 30);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The finally block calls base.OnPaint, which raises the Paint event even if the
            // custom drawing throws.
            try
            {
                this.PaintProgressbar(e);
            }
            finally
            {
                base.OnPaint(e);
            }
        }


        private void PaintProgressbar(PaintEventArgs e)
        {
            int fWidth = 8;
            int fGap = 2;
            Graphics g = e.Graphics;

            // Pixel offset of the current value, with integer division. For example, Width 226 and
            // value 50 give 226*50/100 = 113.
            int movewidth = (this.Width * _value) / (this.maxValue);

            // Seven block positions spaced fWidth+fGap = 10 px apart and centred on movewidth: p1x
            // = movewidth-30, p2x = -20, p3x = -10, p4x = 0, p5x = +10, p6x = +20, p7x = +30. With
            // movewidth 113, p1 starts at 83-2 = 81.
            int p1x = (movewidth - fGap - fGap - fGap - fWidth - fWidth - fWidth);
            int p2x = movewidth - fGap - fGap - fWidth - fWidth;
            int p3x = movewidth - fGap - fWidth;
            int p4x = movewidth;
            int p5x = movewidth + fGap + fWidth;
            int p6x = movewidth + fGap + fGap + fWidth + fWidth;
            int p7x = movewidth + fGap + fGap + fGap + fWidth + fWidth + fWidth;

            // The static fill spans from x = 1 to the value's offset. At value 0 its width is -1.
            Rectangle btoBar = new Rectangle(1, 1, (this.Width * _value) / (this.maxValue) - 1, this.Height - 1);
            Rectangle p1 = new Rectangle(p1x - 2, 1, fWidth, this.Height - 1);
            Rectangle p2 = new Rectangle(p2x - 2, 1, fWidth, this.Height - 1);
            Rectangle p3 = new Rectangle(p3x - 2, 1, fWidth, this.Height - 1);
            Rectangle p4 = new Rectangle(p4x - 2, 1, fWidth, this.Height - 1);
            Rectangle p5 = new Rectangle(p5x - 2, 1, fWidth, this.Height - 1);
            Rectangle p6 = new Rectangle(p6x - 2, 1, fWidth, this.Height - 1);
            Rectangle p7 = new Rectangle(p7x - 2, 1, fWidth, this.Height - 1);

            Image btImage;
            if (_IsGreen)
                btImage = TalraNorResource.BarGreen;
            else
                btImage = TalraNorResource.BarBlue;

            Rectangle rect = new Rectangle(0, 0, (int)this.Width, (int)this.Height);
            SolidBrush blackBrush = new SolidBrush(Color.WhiteSmoke);
            // Draws the background first, then the border, so the bar images drawn later appear on
            // top.
            e.Graphics.DrawImageUnscaledAndClipped(TalraNorResource.ProgressBkGnd, rect);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Black)), rect);


            if ((_running))
            {
                // When ShowEight is false, only the five middle blocks (p2 to p6) are drawn.
                if (this.ShowEight)
                    g.DrawImageUnscaledAndClipped(btImage, p1);
                g.DrawImageUnscaledAndClipped(btImage, p2);
                g.DrawImageUnscaledAndClipped(btImage, p3);
                g.DrawImageUnscaledAndClipped(btImage, p4);
                g.DrawImageUnscaledAndClipped(btImage, p5);
                g.DrawImageUnscaledAndClipped(btImage, p6);
                if (this.ShowEight)
                    g.DrawImageUnscaledAndClipped(btImage, p7);
            }
            else
            {
                g.DrawImageUnscaledAndClipped(btImage, btoBar);
            }
        }

        private void TimerHandler(object sender, System.EventArgs e)
        {
            // Steps the value by one per tick and wraps it back to minValue once it reaches
            // maxValue. With the defaults it cycles 0 to 99.
            if ((_running == true))
            {
                _value = (_value + 1);
                if ((_value >= this.maxValue))
                {
                    _value = minValue;
                }
            }
            this.Invalidate();
        }


        /// <summary>
        /// Starting the bar shows the control and stopping it hides it. Invalidate followed by
        /// Update repaints it immediately.
        /// </summary>
        public bool Running
        {
            get
            {
                return _running;
            }
            set
            {
                _running = value;
                if ((_running == true))
                {
                    this.Visible = true;
                }
                else
                {
                    this.Visible = false;
                }
                this.Invalidate();
                this.Update();
            }
        }
        /// <summary>
        /// Each step takes 10 times this many milliseconds. For example, a factor of 3 gives 30 ms
        /// per step. A factor below 1 gives an interval below 1, which the Forms timer rejects with
        /// an exception.
        /// </summary>
        public int SpeedFactor
        {
            get
            {
                return _speedfactor;
            }
            set
            {
                _speedfactor = value;
                this.tmrAutoProgress.Interval = 10 * _speedfactor;
                this.Update();
                this.Invalidate();
            }
        }
        /// <summary>
        /// When true, the running group has seven blocks; when false, it has five.
        /// </summary>
        public bool ShowEight
        {
            get
            {
                return _show8;
            }
            set
            {
                _show8 = value;
                this.Invalidate();
                this.Update();
            }
        }

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                // The range check is inclusive, so the default range accepts 0 through 100.
                // Anything outside it throws, and the state is left unchanged.
                if ((value > this.maxValue | value < this.minValue))
                {
                    throw new ArgumentException("Invalid value used");
                }
                else
                {
                    _value = value;

                    // The control is visible only for values 1 to 99, so setting 0 or 100 hides
                    // it.
                    if (_value >= 1 & _value <= 99)
                    {
                        this.Visible = true;
                    }
                    else
                    {
                        this.Visible = false;
                    }
                    // Setting a value leaves running mode, so the bar switches to the static fill.
                    _running = false;
                    this.Invalidate();
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Chooses between the green and blue bar images used for both the blocks and the fill.
        /// </summary>
        public bool green
        {
            get
            {
                return _IsGreen;
            }
            set
            {
                _IsGreen = value;
                this.Invalidate();
                this.Update();
            }
        }
    }
}
