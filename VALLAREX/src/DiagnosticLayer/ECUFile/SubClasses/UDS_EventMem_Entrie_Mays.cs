

/*
 * Stores an int array as SystemDescription; a new instance holds null with DataIsValid false.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class UDS_EventMem_Entrie_Mays : ECUField
    {
        private int[] objSytemDescriptionArray;


        public UDS_EventMem_Entrie_Mays()
        {
            objSytemDescriptionArray = null;
            DataIsValid = false;
        }

        public int[] SystemDescription
        {
            // Returns the stored array reference itself, not a copy.
            get { return (objSytemDescriptionArray); }
            set { objSytemDescriptionArray = value; }
        }
    }
}
