/*
 * Pairs a sheet name with a two-dimensional grid of cells. The grid starts null and must be
 * assigned through CellMatrix before any cell is read, and the name keeps a fixed default until it
 * is set.
 */
namespace VALLAREX.BasisApplicationLayer.Excel
{
    public class ExcelWorkSheet
    {
        private string strSheetname;
        private ExcelCell[,] CellsArray;

        public ExcelWorkSheet()
        {
            strSheetname = "Zenririx Trubo Worksheet";

            CellsArray = null;
        }

        public ExcelCell[,] CellMatrix
        {
            get { return CellsArray; }
            set { CellsArray = value; }
        }

        /// <summary>
        /// gets and sets the worksheet or tab name
        /// </summary>
        public string Name
        {
            get { return strSheetname; }
            set { strSheetname = value; }
        }
    }
}
