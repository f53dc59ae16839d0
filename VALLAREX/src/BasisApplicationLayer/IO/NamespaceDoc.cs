/*
 * Placeholder type with only an empty constructor; it holds no state.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.BasisApplicationLayer.IO
{
    class NamespaceDoc
    {
        public NamespaceDoc()
        {
        }
    }
}
