/*
 * An ECUField subclass whose constructor only runs the base constructor and marks the data
 * invalid.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class UDS_EventMem_Entrie_MayTos:ECUField
    {
        public UDS_EventMem_Entrie_MayTos()
            : base()
        {
            DataIsValid = false;
        }
    }
}
