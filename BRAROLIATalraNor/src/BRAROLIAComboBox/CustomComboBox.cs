/*
 * A ComboBox that sets ClearType grid-fitted text rendering on the paint Graphics before base
 * painting and, when OnlyASCII is on, drops typed characters above code 127 before base key
 * handling sees them.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace BRAROLIA.TalraNor.BRAROLIAComboBox
{
	public class CustomComboBox: ComboBox
	{
       

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            }
            finally
            {
                base.OnPaint(e);
            }

        }

		private bool _OnlyASCII=false;	
		
		protected override	void OnKeyPress(KeyPressEventArgs e)
		{
			if (_OnlyASCII==true){
			if ((int) e.KeyChar>127) {
				// Marking the key handled discards it; e.g. 'ä' (228) is dropped while 'a' (97)
				// goes on to the base handler.
				e.Handled=true;
			} else {
				base.OnKeyPress (e);
			}
			}else{
				base.OnKeyPress (e);
			}
			
		}
		
		[Category("Behavior"), Description("ComboBox nimmt nur ASCII Zeichen an")]
		public bool OnlyASCII{
			get{
				return(this._OnlyASCII);
			}
			set{
				this._OnlyASCII=value;
                this.Invalidate();
                this.Update();
			}
		}
	}

}
