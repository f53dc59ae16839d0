namespace VALLAREX.DiagnosticLayer.GPSFile
{
    /// <summary>
    /// This class is used to get the documentation stuff @ root
    /// </summary>
    class NamespaceDoc
    {
    }
}
