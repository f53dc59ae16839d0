using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// KWP_DIWAhybrid_ECUSIDDataField. 
    /// This class contains all information regarding a specific KWP ECU DataField.
    /// </summary>
    public class KWP_DIWAhybrid_ECUSIDDataField : ECUField
    {
        #region Fields

        
        #endregion

        #region Properties
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="KWP_DIWAhybrid_ECUSIDDataField"/> class.
        /// </summary>
        public KWP_DIWAhybrid_ECUSIDDataField() : base()
        {
        }
    }
}
