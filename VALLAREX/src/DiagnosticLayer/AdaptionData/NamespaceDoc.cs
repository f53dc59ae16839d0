/*
 * Declares an empty internal class in the AdaptionData namespace; it has no members.
 */
namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    class NamespaceDoc
    {
    }
}
