namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Kind of a KWP2000 response to a stored request: positive (service id + 0x40) or negative (0x7F).
    /// </summary>
    public enum KWPResponseTyp
    {
        PositiveResponse,
        NegativeResponse
    }
}
