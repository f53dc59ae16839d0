namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Rating of an adaption value and of a whole analysis: within the limits, past the warning
    /// limit, past the error limit, or not rated because the data is missing or invalid.
    /// </summary>
    public enum DIWAAdaptionStatus
    {
        OK,
        Warning,
        Error,
        NotAvailable
    }
}
