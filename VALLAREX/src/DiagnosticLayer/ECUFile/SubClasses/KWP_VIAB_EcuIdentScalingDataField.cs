using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Holds the scaling entries that belong to the identification data field.
    /// </summary>
    public class KWP_VIAB_EcuIdentScalingDataField : ECUField
    {
        #region variable declaration
        /// <summary>
        /// Holds the scaling informations which are linked to the identification datafield.
        /// </summary>
        private List<KWP_IdentDataScalingValue> oaScalingList;
        #endregion variable declaration

        #region properties
        /// <summary>
        /// Gets and sets the scaling informations which are linked to the identification datafield.
        /// </summary>
        public List<KWP_IdentDataScalingValue> ScalingList
        {
            get
            {
                return oaScalingList;
            }
            set
            {
                oaScalingList = value;
            }
        }
        #endregion properties
#region constructor
        /// <summary>
        /// Starts with an empty list, not null, so callers can add entries or loop over it straight
        /// away; the setter can still put null in its place.
        /// </summary>
        public KWP_VIAB_EcuIdentScalingDataField()
        {
            oaScalingList = new List<KWP_IdentDataScalingValue>();
        }
#endregion
    }
}
