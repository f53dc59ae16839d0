namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>
    /// Manager of the VDD file; nothing calls through the interface.
    /// </summary>
    public interface IVDDFileManager
    {
    }
}
