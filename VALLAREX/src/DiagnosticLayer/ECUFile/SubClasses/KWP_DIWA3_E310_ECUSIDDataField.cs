/*
 * Holds a list of KWP_LIDDataValue entries on an ECUField; the list starts empty, and the setter
 * swaps in the given list reference, null included.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using System.Collections.Generic;

    public class KWP_DIWA3_E310_ECUSIDDataField : ECUField
    {
        private List<KWP_LIDDataValue> oaSidValues;

        public List<KWP_LIDDataValue> SIDValues
        {
            get { return oaSidValues; }
            set { oaSidValues = value; }
        }

        public KWP_DIWA3_E310_ECUSIDDataField()
            : base()
        {
            oaSidValues = new List<KWP_LIDDataValue>();
        }
    }
}
