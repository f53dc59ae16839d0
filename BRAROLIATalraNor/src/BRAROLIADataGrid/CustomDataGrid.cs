using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIADataGrid
{
    /// <summary>
    /// The data grid of the BRAROLIA controls, double buffered so that it does not flicker while
    /// rows are refreshed.
    /// </summary>
    public class CustomDataGrid : DataGridView
    {
        public CustomDataGrid()
        {
            DoubleBuffered = true;
        }
    }
}
