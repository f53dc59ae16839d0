namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    /// <summary>
    /// Manager of the event table; nothing calls through the interface.
    /// </summary>
    public interface IEventTabManager
    {
    }
}
