/*
 * Shows one of four resource images chosen by a private state, which callers set by name through
 * the string property State. The setter maps a trimmed, case-insensitive name to that state and
 * invalidates the control, so the next paint draws the matching image at its own size from the
 * top-left corner, clipped to the control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIACheckerSymbol
{
    public class BRAROLIACheckerSymbol: UserControl
    {


        protected override void OnPaint(PaintEventArgs e)
        {

            Image api;
            Rectangle r = new Rectangle(0, 0, Width, Height);

            try
            {

                switch (MyState)
                {
                    case SymbolState.Idle: api = BRAROLIA.TalraNor.TalraNorResource.IsIdle;
                        break;
                    case SymbolState.NotOk: api = BRAROLIA.TalraNor.TalraNorResource.IsNotOK;
                        break;
                    case SymbolState.OK: api= BRAROLIA.TalraNor.TalraNorResource.IsOK;
                        break;
                    case SymbolState.OKreservation: api = BRAROLIA.TalraNor.TalraNorResource.IsProcessing;
                        break;
                    default: api = BRAROLIA.TalraNor.TalraNorResource.IsIdle;
                        break;
                }

                e.Graphics.DrawImageUnscaledAndClipped(api, r);


            }
            finally
            {

                // Kept in finally so the Paint event is still raised even when drawing throws.
                base.OnPaint(e);

            }

        }


        private SymbolState MyState = SymbolState.Idle;

        public String State
        {
            // Yields the enum name, e.g. NotOk, which the setter maps back after lowering it to
            // notok.
            get {return MyState.ToString();}
            set
            {
              try{  
                if (value.ToLower().Trim()=="idle")
                {MyState=SymbolState.Idle;}
                else if (value.ToLower().Trim()=="ok")
                {MyState=SymbolState.OK;}
                else if (value.ToLower().Trim()=="notok")
                {MyState=SymbolState.NotOk;}
                else if (value.ToLower().Trim()=="okreservation")
                {MyState=SymbolState.OKreservation;}
                else {MyState=SymbolState.Idle;}

                this.Invalidate();
              }
              catch
              {
                    // A null value throws at ToLower and lands here: the state resets to Idle
                    // without an Invalidate call.
                    MyState=SymbolState.Idle;
              }
            }


        }



        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BRAROLIACheckerSymbol
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BRAROLIACheckerSymbol";
            this.ResumeLayout(false);

        }
    }

}; 
