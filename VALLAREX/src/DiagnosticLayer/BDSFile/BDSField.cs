/*
 * Base for the BDS data holders: supplies a single DataIsValid flag that starts false and can be
 * set by any caller.
 */
namespace VALLAREX.DiagnosticLayer.BDSFile
{
    public class BDSField
    {
        private bool bDataIsValid = false;
        //
        //Getter & Setter
        //
        public bool DataIsValid { get { return bDataIsValid; } set { bDataIsValid = value; } }          //Complete Datastructure Valid               
    }
}
