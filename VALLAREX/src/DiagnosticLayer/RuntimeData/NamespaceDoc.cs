namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// Used to specify more Information about the namespace
    /// </summary>
    class NamespaceDoc
    {
    }
}
