/*
 * Holds a list of KWP_LIDDataValue entries, exposed as SIDValues, and one
 * DIWA5_OELLevelTrendMemory object. The constructor creates an empty list and a new trend object,
 * and each setter swaps the whole reference.
 */
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Klasse zum speichern der Lid Daten einen EcuKwpDIWA5 und EcuCANDIWA5 Datei.
    /// 
    /// </summary>
    public class KWP_DIWA5_ECUSIDDataField : ECUField
    {
        private List<KWP_LIDDataValue> oaSidValues;
        private DIWA5_OELLevelTrendMemory mOelLevelTrendMemory;

        public List<KWP_LIDDataValue> SIDValues
        {
            get { return oaSidValues; }
            set { oaSidValues = value; }
        }

        public DIWA5_OELLevelTrendMemory OelLevelTrend
        {
            get { return mOelLevelTrendMemory; }
            set { mOelLevelTrendMemory = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KWP_DIWA5_ECUSIDDataField()
        {
            // The getter hands out the live list, so adding to SIDValues changes this field's
            // content directly.
            oaSidValues = new List<KWP_LIDDataValue>();
            mOelLevelTrendMemory = new DIWA5_OELLevelTrendMemory();
        }

    }
}
