/*
 * Holds a list of KWP_IdentDataScalingValue entries on an ECUField; it starts empty, and
 * ScalingList's setter stores whatever reference it is given, null included.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using System.Collections.Generic;

    public class KWP_DIWA3_E310_EcuIdentScalingDataField : ECUField
    {
        private List<KWP_IdentDataScalingValue> oaScalingList;

        public List<KWP_IdentDataScalingValue> ScalingList
        {
            get { return oaScalingList; }
            set { oaScalingList = value; }
        }

        public KWP_DIWA3_E310_EcuIdentScalingDataField()
            : base()
        {
            oaScalingList = new List<KWP_IdentDataScalingValue>();
        }
    }
}
