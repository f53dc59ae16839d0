/*
 * Pairs a KWP request string with its response string and a KWPResponseTyp. Request and Response
 * read and write the fields strSID and strValue.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    #region Namespaces

    using Defines;
    using BasisApplicationLayer.Defines;
    #endregion Namespaces

    public class KWP_LIDDataValue
    {
        #region Fields

        private string strSID;
        private string strValue;
        private KWPResponseTyp mResponseTyp;
        #endregion Fields

        #region Properties

        public string Request
        {
            get { return strSID; }
            set { strSID = value; }
        }

        public string Response
        {
            get { return strValue; }
            set { strValue = value; }
        }

        public KWPResponseTyp ResponseTyp
        {
            get { return mResponseTyp; }
            set { mResponseTyp = value; }
        }
        #endregion Properties
        #region Constructors

        /// <summary>
        /// Starts as NegativeResponse with both strings at the sentinel, so an entry that is never
        /// filled in reads as failed rather than successful.
        /// </summary>
        public KWP_LIDDataValue()
        {
            strSID = Constants.strNotAvailable;
            strValue = Constants.strNotAvailable;
            mResponseTyp = KWPResponseTyp.NegativeResponse;
        }
        #endregion Constructors
    }
}
