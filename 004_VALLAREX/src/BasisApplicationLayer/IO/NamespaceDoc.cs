using VALLAREX.BasisApplicationLayer.Tools;
using VALLAREX.BasisApplicationLayer.ErrorLogger;
using VALLAREX.BasisApplicationLayer.Resources.Language;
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
