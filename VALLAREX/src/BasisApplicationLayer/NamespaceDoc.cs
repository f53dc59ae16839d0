/*
 * Empty class in the VALLAREX.BasisApplicationLayer namespace; it holds no members.
 */
namespace VALLAREX.BasisApplicationLayer
{
  class NamespaceDoc
  {
  }
}
