namespace VALLAREX.EOL.ProtocolLayer
{
    /// <summary>
    /// enumeration of the used ocxes
    /// </summary>
    public enum CommunicationOCX : int
    {
        /// <summary>
        /// Explicit int values; other code may select a component by this number.
        /// </summary>
        ZenririxInterfaceManager = 0,
        ZenririxDiagnosticCom = 1
    }
}
