namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// Project (transmission control family) of an ECU or ECU file. NONE means not recognised.
    /// </summary>
    public enum ProjectTyp
    {
        NONE,
        DIWA_3,
        DIWA_3_E2,
        DIWA_5,
        DIWA_5H,
        DIWAhybrid,
        VIAB,
        BIS5,
        Diagnostic
    }

    /// <summary>
    /// Hardware of the ECU, from the header key TheHardware (or the prefix of TheSoftware).
    /// </summary>
    public enum ECUHardwareTyp
    {
        Unknown,
        E200,
        E200H4,
        E200H5,
        E300,
        E300_1,
        E305,
        E310,
        M300
    }

    /// <summary>
    /// Format of an ECU file. FormatTypStandard must stay 0: the loaders test FileFormat == 0 for Format1.
    /// </summary>
    public enum ECUfileFormat
    {
        FormatTypStandard = 0,
        FormatTypExtended = 1
    }

    /// <summary>
    /// Type of an ECU variable (unsigned/signed char, short, long).
    /// </summary>
    public enum CVariables
    {
        Unknown,
        UC,
        SC,
        US,
        SS,
        UL,
        SL
    }

    /// <summary>
    /// CAN protocol of the scourcer (connection) messages.
    /// </summary>
    public enum CANProtocol
    {
        Unknown,
        SAE,
        IES
    }

    /// <summary>
    /// Communication protocol the ECU data was read with.
    /// </summary>
    public enum ComProtocolTyp
    {
        Unknown,
        KWP2000
    }

    /// <summary>
    /// How often an E200 event occurred.
    /// </summary>
    public enum E200EventFrequency
    {
        Actual,
        Sporadic,
        SlackJoint
    }
}
