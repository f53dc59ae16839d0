/*
 * Holds only an empty internal class with no members or behavior.
 */
namespace VALLAREX.DiagnosticLayer.ServiceData
{
    class NamespaceDoc
    {
    }
}
