/*
 * Models one spreadsheet cell as a value plus a style. The value is kept in one of three typed
 * fields or in a Link. Each Value overload stores its argument and sets the value kind on both the
 * cell and its ExcelCellStyle, so the style's kind follows the last value written. GetValue
 * chooses the field to read from the cell's current kind and returns it as text.
 */
using System;
using System.Globalization;

namespace VALLAREX.BasisApplicationLayer.Excel
{
    public class ExcelCell
    {
        private VALLAREX.BasisApplicationLayer.Excel.ValueTyp objValueTyp;
        private ExcelCellStyle objStyle;
        private string strValue;
        private int iValue;
        private double dValue;
        private Link objLink;


        #region Constructor
        /// <summary>
        /// A new cell reports kind String and returns an empty string. Its new style keeps its own
        /// default kind, Number, until a Value overload is called.
        /// </summary>
        public ExcelCell()
        {
            objStyle = new ExcelCellStyle();
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.String;
            strValue = "";
            iValue = 0;
            dValue = 0.0;
            objLink = new Link();
        }
        #endregion

        #region Properties

        public ExcelCellStyle Style
        {
            get { return objStyle; }
            set { objStyle = value; }
        }

        public VALLAREX.BasisApplicationLayer.Excel.ValueTyp valueTyp
        {
            get { return objValueTyp; }
        }

        #endregion

        #region Methods

        public void Value(int value)
        {
            iValue = value;
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Number;
            // The style's kind is overwritten here as well, so assigning a different Style after
            // setting a value leaves that style's kind out of step with the cell.
            objStyle.ValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Number;
        }

        public void Value(string value)
        {
            strValue = value;
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.String;
            objStyle.ValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.String;
        }

        public void Value(Link value)
        {
            // The Link is held by reference, so later changes made through the passed object show
            // up in GetLink.
            objLink = value;
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Link;
            objStyle.ValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Link;
        }

        public void Value(double value)
        {
            dValue = value;
            // Any double is classed as Percent; there is no separate kind for plain decimals.
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Percent;
            objStyle.ValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Percent;
        }

        /// <summary>
        /// Number and Link both fall through to the last branch. A Link cell therefore returns
        /// iValue as text, which is 0 unless an int was set earlier, and its link must be read
        /// through GetLink. Percent uses the invariant culture, so 0.25 always becomes "0.25".
        /// </summary>
        public string GetValue()
        {
            if (objValueTyp == VALLAREX.BasisApplicationLayer.Excel.ValueTyp.String)
            {
                return strValue;
            }
            else if (objValueTyp == VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Percent)
            {
                return dValue.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return iValue.ToString();
            }
        }

        public Link GetLink()
        {
            return objLink;
        }
        #endregion
    }
}
