namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Default limits of the adaption analysis; the settings and DIWAAdaptionValue start from
    /// them. An adaption value is rated Warning at or above offset + warning limit and Error at or
    /// above offset + error limit (DIWAAdaptionManager.CheckStatus). The numbers follow the
    /// example given there: offset 0, warning 5, error 10.
    /// </summary>
    public static class BasicLimits
    {
        public const double LimitDIWAOffset = 0.0;

        public const double LimitDIWAShiftPAWarning = 5.0;
        public const double LimitDIWAShiftPAError = 10.0;
        public const double LimitDIWAShiftPRWarning = 5.0;
        public const double LimitDIWAShiftPRError = 10.0;

        public const double LimitDIWABrakePAWarning = 5.0;
        public const double LimitDIWABrakePAError = 10.0;
        public const double LimitDIWABrakePRWarning = 5.0;
        public const double LimitDIWABrakePRError = 10.0;
    }
}
