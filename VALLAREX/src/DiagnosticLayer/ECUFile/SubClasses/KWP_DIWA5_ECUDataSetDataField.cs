/*
 * Stores a single Intel hex string, which starts as the empty string rather than null.
 */
using System;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_ECUDataSetDataField : ECUField
    {
        private String strIntelHexString = "";

        public String IntelHex
        {
            get { return strIntelHexString; }
            set { strIntelHexString = value; }
        }

    }
}
