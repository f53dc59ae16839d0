using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// Daten der Box und Adapter. 
    /// </summary>
    public class SmartInfoBox : SmartBoxInfo
    {
        /// <summary>
        /// Adds nothing to SmartBoxInfo; it exists so the readout has its own type for box and
        /// adapter data.
        /// </summary>
        public SmartInfoBox()
        {
        }
    }
}
