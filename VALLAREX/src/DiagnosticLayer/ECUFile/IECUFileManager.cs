namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Interface of the ECU file manager. Nothing calls through it, so it declares no members.
    /// </summary>
    public interface IECUFileManager
    {
    }
}
