namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>
    /// State of a decoded EOL value: OK, out of the type's range, one of the codes the ECU reports
    /// for an error or a value it has not, not in this software version (response too short or
    /// type unknown), or not readable.
    /// </summary>
    public enum EOLparameterState
    {
        OK,
        OutOfRange,
        ErrorIndicator,
        NotAvailable,
        NotInSoftwareVersion,
        CouldNotRead
    }
}
