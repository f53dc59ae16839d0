/*
 * Declares an empty class in the VALLAREX.DiagnosticLayer namespace with no members.
 */
using System.Xml.XPath;
using System.Xml.Schema;

namespace VALLAREX.DiagnosticLayer
{
    class NamespaceDoc
    {
    }
}
