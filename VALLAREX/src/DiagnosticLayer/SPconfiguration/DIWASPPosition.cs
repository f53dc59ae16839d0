namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Current position of the shift program selector (21 0B, byte 2: 1 OPEN, 2 GND, 3 V24);
    /// UNKOWN when it fits none.
    /// </summary>
    public enum DIWASPPosition
    {
        UNKOWN,
        OPEN,
        GND,
        V24
    }
}
