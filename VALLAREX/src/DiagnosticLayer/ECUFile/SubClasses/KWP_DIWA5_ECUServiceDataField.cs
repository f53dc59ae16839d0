using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Klasse zum speichern der Service Daten einen EcuKwpDIWA5 und EcuCANDIWA5 Datei.
    /// 
    /// </summary>
    public class KWP_DIWA5_ECUServiceDataField : ECUField
    {
        /// <summary>
        /// Starts as an empty list; the setter accepts any list, including null.
        /// </summary>
        private List<ServiceDataValue> oaSeviceList;
        /// <summary>
        /// Not set in the constructor, so FRAMIntelHex stays null until it is assigned.
        /// </summary>
        private string strOrginalIntelHex;

        /// <summary>
        /// Start address and length both start at Constants.i32NotAvailable; compare against it
        /// before using either as an offset or length.
        /// </summary>
        private int iStartadr;
        private int iLength;

        public string FRAMIntelHex
        {
            get { return strOrginalIntelHex; }
            set { strOrginalIntelHex = value; }
        }

        /// <summary>
        /// Startadresse der FRAM Daten.
        /// </summary>
        public int StartadrFRAMdata
        {
            get { return iStartadr; }
            set { iStartadr = value; }
        }

        /// <summary>
        /// Länge der FRAM Daten.
        /// </summary>
        public int LengthFRAMdata
        {
            get { return iLength; }
            set { iLength = value; }
        }

        /// <summary>
        /// Liste der Service Werte
        /// </summary>
        public List<ServiceDataValue> ServiceData
        {
            get { return oaSeviceList; }
            set { oaSeviceList = value; }
        }

        /// <summary>
        /// Konstructor
        /// </summary>
        public KWP_DIWA5_ECUServiceDataField()
        {
            oaSeviceList = new List<ServiceDataValue>();
            iLength = Constants.i32NotAvailable;
            iStartadr = Constants.i32NotAvailable;
        }

    }
}
