using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Rates the adaption data of an ECU file against the limits of the settings.
    /// </summary>
    public interface IDIWAAdaptionManager
    {
        DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5_ECUAdaptionDataField AdaptionData);
        DIWA5HybridAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5H_ECUAdaptionDataField AdaptionData);
        DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA3_E310_ECUAdaptionDataField AdaptionData);
        DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA3_E200_ECUAdaptionDataField AdaptionData);
    }
}
