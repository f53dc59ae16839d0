namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Overall state of the scourcer (connection) messages of an ECU file.
    /// </summary>
    public enum ScourcerState
    {
        NotAvailable,
        NotUsed,
        OK,
        Warning,
        Error
    }

    /// <summary>
    /// State of one scourcer message, from its direct and optional receive flags.
    /// </summary>
    public enum ScourcerMessageState
    {
        OK,
        Warning,
        Error
    }
}
