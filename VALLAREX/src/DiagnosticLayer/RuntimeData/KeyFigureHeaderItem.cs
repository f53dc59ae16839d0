/*
 * Stores one integer header parameter with its ID, raw and scaled value, display text and a
 * validity flag; the class only holds values and converts nothing.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public class KeyFigureHeaderItem
    {
        private bool bDataIsvalid;
        private int iRawValue;
        private int iScaledValue;
        private string strFormatedValue;
        private int iID;

        /// <summary>
        /// Unlike the ID constructor, this one also sets the ID to Constants.i32NotAvailable, so
        /// the item cannot be matched by ID until one is assigned.
        /// </summary>
        public KeyFigureHeaderItem()
        {
            bDataIsvalid = false;
            iID = Constants.i32NotAvailable;
            iRawValue = Constants.i32NotAvailable;
            iScaledValue = Constants.i32NotAvailable;
            strFormatedValue = Constants.strNotAvailable;
        }

        /// <summary>
        /// Raw and scaled values start as Constants.i32NotAvailable and DataIsValid as false, so a
        /// caller must fill the values and set the flag before the item counts as read.
        /// </summary>
        public KeyFigureHeaderItem(int ID)
        {
            bDataIsvalid = false;
            iID = ID;
            iScaledValue = Constants.i32NotAvailable;
            iRawValue = Constants.i32NotAvailable;
            strFormatedValue = Constants.strNotAvailable;
        }

        public bool DataIsValid
        {
            get { return bDataIsvalid; }
            set { bDataIsvalid = value; }
        }
        public int ScaledValue
        {
            get { return iScaledValue; }
            set { iScaledValue = value; }
        }
        public int ID
        {
            get { return iID; }
            set { iID = value; }
        }
        public int RawValue
        {
            get { return iRawValue; }
            set { iRawValue = value; }
        }
        public string FormatedValue
        {
            get { return strFormatedValue; }
            set { strFormatedValue = value; }
        }
    }
}
