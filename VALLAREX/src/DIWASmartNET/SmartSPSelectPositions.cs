namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// Position of the shift program selector: to ground, open, to 24 V, or not known.
    /// </summary>
    public enum SmartSPSelectPositions
    {
        NotAvailable,
        GND,
        Open,
        V24
    }
}
