namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Error code of an ECU file section that could not be read (ECUField.ErrorCode).
    /// </summary>
    public enum ErrorHandling
    {
        ECUFileDataEmpty,
        ECUFileDataCorrupt,
        UnknownError
    }
}
