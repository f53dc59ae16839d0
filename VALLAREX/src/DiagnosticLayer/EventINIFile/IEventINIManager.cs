namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>
    /// Manager of the event description INI; nothing calls through the interface.
    /// </summary>
    public interface IEventINIManager
    {
    }
}
