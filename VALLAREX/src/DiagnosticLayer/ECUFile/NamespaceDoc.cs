/*
 * Empty class in the VALLAREX.DiagnosticLayer.ECUFile namespace; it holds no members.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile
{
  class NamespaceDoc
  {
  }
}
