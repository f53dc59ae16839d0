using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Klasse zum speichern der Service Daten einen EcuKwpDIWA5 und EcuCANDIWA5 Datei.
    /// 
    /// </summary>
    public class KWP_DIWAhybrid_ECUServiceDataField : ECUField
    {
        /// <summary>
        /// Unlike the DIWA5 service field, this class keeps no FRAM hex text, start address or
        /// length. It holds only the value list, which starts empty.
        /// </summary>
        private List<ServiceDataValue> oaSeviceList;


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
        public KWP_DIWAhybrid_ECUServiceDataField()
        {
            oaSeviceList = new List<ServiceDataValue>();
        }

    }
}
