/*
 * A ListBox subclass whose paint override only defers to the base implementation.
 */
using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIAListBox
{
    public class CustomListBox : ListBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
