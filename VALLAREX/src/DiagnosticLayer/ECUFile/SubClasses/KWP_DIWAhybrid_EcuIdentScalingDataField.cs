using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// KWP_DIWAhybrid_EcuIdentScalingDataField. 
    /// This class contains all information regarding a specific KWP ECU DataField.
    /// </summary>
    public class KWP_DIWAhybrid_EcuIdentScalingDataField : ECUField
    {
        #region Fields

        /// <summary>
        /// Holds the scaling entries for the identification data, one item per scaling value read
        /// from the unit.
        /// </summary>
        private List<KWP_IdentDataScalingValue> oaScalingList = null;
        #endregion

        /// <summary>
        /// Gets or sets the ScalingList.
        /// </summary>
        /// <value>
        /// The ScalingList.
        /// </value>
        public List<KWP_IdentDataScalingValue> ScalingList { get { return oaScalingList; } set { oaScalingList = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="KWP_DIWAhybrid_EcuIdentScalingDataField"/> class.
        /// </summary>
        public KWP_DIWAhybrid_EcuIdentScalingDataField() : base()
        {
            // The list is created here, so a new instance starts with an empty list rather than
            // null. A setter can still replace it with null.
            oaScalingList = new List<KWP_IdentDataScalingValue>();
        }
    }
}
