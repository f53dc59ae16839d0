/*
 * Reuses the E310 adaption data field unchanged as the E200 variant, adding no members.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA3_E200_ECUAdaptionDataField : KWP_DIWA3_E310_ECUAdaptionDataField
    {
        public KWP_DIWA3_E200_ECUAdaptionDataField()
            : base()
        {

        }
    }
}
