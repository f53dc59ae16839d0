namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// State of a shift program or driving option in one selector position: not read yet,
    /// not available in this ECU, off or on.
    /// </summary>
    public enum DIWAECUSwitchStates
    {
        Unknown,
        NotAvailable,
        Disactive,
        Active
    }
}
