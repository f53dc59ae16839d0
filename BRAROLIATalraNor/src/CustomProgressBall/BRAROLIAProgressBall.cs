/*
 * Animates a ball-shaped busy indicator by layering two images onto the control. A Windows Forms
 * timer created in the constructor ticks continuously, steps a frame counter and invalidates the
 * control. Each repaint draws a base ball image and then an overlay: one chosen from that counter
 * while Run is true, or one fixed overlay while it is false. SpeedFactor changes the tick
 * interval, Run switches between the animated and static overlays, and Dispose tears the timer
 * down.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace BRAROLIA.TalraNor.CustomProgressBall
{
    public class BRAROLIAProgressBall:UserControl
    {
        #region Members

        /// <summary>
        /// When false, the paint code ignores _value and shows the fixed overlay, although the
        /// counter keeps advancing.
        /// </summary>
        private bool _run;

        // Timer
        Timer tmrAutoProgress = new Timer();

        /// <summary>
        /// These are the frame counter bounds. TimerHandler resets _value to minValue as soon as it
        /// reaches maxValue, so the counter cycles through 1 to 35.
        /// </summary>
        private int maxValue = 36;
        private int minValue = 1;
        /// <summary>
        /// The current frame number, which selects the overlay image in PaintProgressBall. It
        /// starts at 1.
        /// </summary>
        private int _value = 1;
        private int _speedfactor = 1;

        #endregion

        #region Public Access

        public BRAROLIAProgressBall()
        {
            // UserPaint with AllPaintingInWmPaint makes all drawing happen in OnPaint.
            // OptimizedDoubleBuffer draws into an off-screen buffer first, which keeps the rapid
            // per-tick repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            
            // The interval is in milliseconds and also serves as the SpeedFactor default. The
            // timer starts here and runs until the control is disposed, so the frame counter
            // advances even while Run is false.
            tmrAutoProgress.Interval = 1;
            // This handler is unhooked again in Dispose.
            tmrAutoProgress.Tick    += new EventHandler(TimerHandler);
            tmrAutoProgress.Enabled = true;
        }

        #endregion

        #region Private Function

        protected override void OnPaint(PaintEventArgs e)
        {
            // The finally guarantees that base.OnPaint, which raises the Paint event for
            // subscribers, runs even if drawing an image throws.
            try
            {
                PaintProgressBall(e);
            }
            finally
            {
                base.OnPaint(e);
            }

            
        }

        private void PaintProgressBall(PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;
                        

            // Each Inflate(-1, -1) shrinks a rectangle by one pixel per side, so r2 sits three
            // pixels inside the control edge. For a 40 by 40 control, r is (1,1,38,38), r1 is
            // (2,2,36,36) and r2 is (3,3,34,34). Both images are drawn scaled into r2.
            Rectangle r  = new Rectangle(1,1,this.Width-2,this.Height-2);
            Rectangle r1 = r;
            r1.Inflate(-1, -1);
            Rectangle r2 = r1;
            r2.Inflate(-1, -1);
            Rectangle r3 = r2;
            r3.Inflate(-1, -1);


            // The base ball is drawn first so that the overlay lands on top of it.
            graph.DrawImage(TalraNorResource.BlueBall3, r2);

            if (_run)
            {
                // Maps frame number n to the overlay resource with the two-digit suffix n; for
                // example, _value 7 draws the 07 image. Values outside 1 to 36 fall through to the
                // default image.
                switch (_value)
                {
                    case 1:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable01, r2);
                        break;
                    case 2:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable02, r2);
                        break;
                    case 3:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable03, r2);
                        break;
                    case 4:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable04, r2);
                        break;
                    case 5:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable05, r2);
                        break;
                    case 6:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable06, r2);
                        break;
                    case 7:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable07, r2);
                        break;
                    case 8:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable08, r2);
                        break;
                    case 9:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable09, r2);
                        break;
                    case 10:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable10, r2);
                        break;
                    case 11:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable11, r2);
                        break;
                    case 12:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable12, r2);
                        break;
                    case 13:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable13, r2);
                        break;
                    case 14:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable14, r2);
                        break;
                    case 15:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable15, r2);
                        break;
                    case 16:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable16, r2);
                        break;
                    case 17:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable17, r2);
                        break;
                    case 18:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable18, r2);
                        break;
                    case 19:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable19, r2);
                        break;
                    case 20:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable20, r2);
                        break;
                    case 21:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable21, r2);
                        break;
                    case 22:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable22, r2);
                        break;
                    case 23:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable23, r2);
                        break;
                    case 24:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable24, r2);
                        break;
                    case 25:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable25, r2);
                        break;
                    case 26:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable26, r2);
                        break;
                    case 27:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable27, r2);
                        break;
                    case 28:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable28, r2);
                        break;
                    case 29:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable29, r2);
                        break;
                    case 30:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable30, r2);
                        break;
                    case 31:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable31, r2);
                        break;
                    case 32:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable32, r2);
                        break;
                    case 33:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable33, r2);
                        break;
                    case 34:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable34, r2);
                        break;
                    case 35:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable35, r2);
                        break;
                    case 36:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable36, r2);
                        break;

                    default:
                        graph.DrawImage(TalraNorResource.alaBlueBallLable33, r2);
                        break;
                } 

            }else
            {
                // While stopped, one fixed overlay is shown regardless of the counter.
                graph.DrawImage(TalraNorResource.alaBlueBallLable20, r2);
                
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stopping and unhooking before disposing the timer means no further Tick can call
                // Invalidate on a control that is being torn down.
                tmrAutoProgress.Stop();
                tmrAutoProgress.Tick -= new EventHandler(TimerHandler);
                tmrAutoProgress.Dispose();
            }
            base.Dispose(disposing);
        }

        private void TimerHandler(object sender, EventArgs e)
        {
            // For example, _value 35 becomes 36, meets the maxValue test and wraps to 1, so the
            // paint after frame 35 shows frame 1.
            _value++;
            

            if (_value >= maxValue)
            {
                _value = minValue;
            }
            
            // The control repaints on every tick whether or not Run is true. Invalidate only
            // queues a paint, which OnPaint then handles.
            this.Invalidate();


        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the tick interval in milliseconds; larger values slow the animation. The Windows
        /// Forms Timer throws ArgumentOutOfRangeException for an interval below 1.
        /// </summary>
        public int SpeedFactor
        {

            get { return _speedfactor; }
            set 
            {
                _speedfactor = value;
                this.tmrAutoProgress.Interval = _speedfactor;
                // Update first flushes any pending paint synchronously. Invalidate then queues a
                // fresh repaint with the new state.
                this.Update();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Switches between the animated overlay sequence and the fixed overlay. It does not start
        /// or stop the timer.
        /// </summary>
        public bool Run
        {
            get { return _run; }
            set
            {
                _run = value;
                // This uses the same Update-then-Invalidate sequence as SpeedFactor, so the new
                // mode shows on the next repaint without waiting for a tick.
                this.Update();
                this.Invalidate();
            }
        }

        #endregion
    }
}
