/*
 * Holds a list of HistoryDataValue items and a separate DataIsAvailable flag. The list starts
 * empty and the flag starts false. Nothing here derives the flag from the list count, so setting
 * one leaves the other unchanged and callers must check them separately.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_ECUHistoryDataField : ECUField
    {
        private List<HistoryDataValue> oaHistoryData;
        private Boolean bHistoryDataisAvailable;


        /// <summary>
        /// Liste der History Werte
        /// </summary>
        public List<HistoryDataValue> HistoryData
        {
            get { return oaHistoryData; }
            set { oaHistoryData = value; }
        }

        public Boolean DataIsAvailable
        {
            get { return bHistoryDataisAvailable; }
            set { bHistoryDataisAvailable = value; }
        }

        public KWP_DIWA5_ECUHistoryDataField()
        {
            oaHistoryData = new List<HistoryDataValue>();
            bHistoryDataisAvailable = false;
        }
    }
}
