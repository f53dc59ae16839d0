namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>
    /// Data type of an EOL parameter as named in the TYP tag of the EOL definition file: two-bit
    /// field (BIN), code byte (COD), signed/unsigned char (SC/UC), signed/unsigned short (SS/US).
    /// </summary>
    public enum EOLparameterTyps
    {
        UNKNOWN,
        BIN,
        COD,
        SC,
        SS,
        UC,
        US
    }
}
