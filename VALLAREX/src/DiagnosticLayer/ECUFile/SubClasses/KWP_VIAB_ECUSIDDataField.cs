/*
 * Holds the SID values of an ECU field as a list that callers can read, fill or replace through
 * SIDValues.
 */
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_VIAB_ECUSIDDataField : ECUField
    {
        #region variable definitions
        /// <summary>
        /// Holds the sid value information's.
        /// </summary>
        private List<KWP_LIDDataValue> oaSidValues;
        #endregion

        #region properties
        /// <summary>
        /// Gets and sets the sid value informations.
        /// </summary>
        public List<KWP_LIDDataValue> SIDValues
        {
            get
            {
                return oaSidValues;
            }
            set
            {
                oaSidValues = value;
            }
        }
        #endregion
#region constructor
        /// <summary>
        /// The list starts empty rather than null, so items can be added at once; the SIDValues
        /// setter can still replace it, null included.
        /// </summary>
        public KWP_VIAB_ECUSIDDataField()
        {
            oaSidValues = new List<KWP_LIDDataValue>();
        }
#endregion
    }
}
