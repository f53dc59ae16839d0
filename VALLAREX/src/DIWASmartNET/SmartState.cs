namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// Rating of a vehicle, of its adaption and of its event memory: good, warning, error, or not
    /// rated because the data is missing.
    /// </summary>
    public enum SmartState
    {
        OK,
        Warning,
        Error,
        NotAvailable
    }
}
