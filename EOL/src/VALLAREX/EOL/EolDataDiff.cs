using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRAROLIA.TalraNor;
using BRAROLIA.TalraNor.BRAROLIADataGrid;

namespace VALLAREX.EOL
{
    /// <summary>
    /// Result of a write: one row per written group with its state icon, the information (the
    /// response type or the NRC text), the request and the ECU's response, from the first table of
    /// the data set.
    /// </summary>
    public class EolDataDiff : BRAROLIADynForm
    {
        private readonly CustomDataGrid grid = new CustomDataGrid();

        public EolDataDiff()
        {
            Text = "EOL";
            StartPosition = FormStartPosition.CenterScreen;
            ButtonHelp.Visible = false;
            ButtonExit.DialogResult = DialogResult.OK;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            panel3.Controls.Add(grid);
        }

        public void SetDataSet(DataSet dataSet)
        {
            grid.DataSource = dataSet.Tables[0];
        }
    }
}
