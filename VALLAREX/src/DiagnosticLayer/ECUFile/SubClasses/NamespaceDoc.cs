/*
 * Declares an empty class that has no fields or methods.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
  class NamespaceDoc
  {
  }
}
