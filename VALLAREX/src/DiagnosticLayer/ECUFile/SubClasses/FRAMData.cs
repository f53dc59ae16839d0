/*
 * Holds FRAM contents read from an ECU in two forms. The FramRawData struct bundles the Intel-HEX
 * text, the full FRAM text, a start address and a validity flag. FRAMData, an ECUField, keeps only
 * the full FRAM text and an availability flag.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using BasisApplicationLayer.Defines;

    public struct FramRawData
    {
        public string strIntelHexData;
        public string strCompleteFRAM;
        public bool bFileIsOK;
        public int iStartAdr;


         /// <summary>
         /// The parameter order differs from the field order: the validity flag comes second and
         /// the complete FRAM text comes last.
         /// </summary>
         public FramRawData(string IntelhexData, bool DataIsvalid, int StartAdr, string CompleteFRAM)
        {
            strIntelHexData = IntelhexData;
            bFileIsOK = DataIsvalid;
            iStartAdr = StartAdr;
            strCompleteFRAM = CompleteFRAM;
        } 
    }
    public class FRAMData : ECUField
    {
        #region Variablen

        private string strFRAMData;
        private bool bDataIsAvailable;

        #endregion Variablen

        #region Properties

        public string CompleteFRAM
        {
            get { return strFRAMData; }
            set { strFRAMData = value; }
        }

        public bool DataIsAvailable
        {
            get { return bDataIsAvailable; }
            set { bDataIsAvailable = value; }
        }

        #endregion Properties

        #region Constructors

        public FRAMData()
        {
            strFRAMData = Constants.strNotAvailable;
            bDataIsAvailable = false;
        }

        #endregion Constructors
    }
}
