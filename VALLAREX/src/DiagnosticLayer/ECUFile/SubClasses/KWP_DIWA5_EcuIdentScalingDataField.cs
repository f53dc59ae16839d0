/*
 * Holds a list of KWP_IdentDataScalingValue entries behind ScalingList. The constructor creates
 * the list empty, and the setter replaces the whole list reference, including with null.
 */
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_EcuIdentScalingDataField : ECUField
    {
        private List<KWP_IdentDataScalingValue> oaScalingList;

        public List<KWP_IdentDataScalingValue> ScalingList
        {
            get { return oaScalingList; }
            set { oaScalingList = value; }
        }

        //KONSTRUKTOR
        public KWP_DIWA5_EcuIdentScalingDataField()
        {
            oaScalingList = new List<KWP_IdentDataScalingValue>();
        }
    }
}
