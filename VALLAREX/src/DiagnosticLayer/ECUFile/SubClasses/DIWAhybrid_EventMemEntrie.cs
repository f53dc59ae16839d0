/*
 * Holds one event memory entry as three parts, exposed as SollBestandteil, MussBestandteil and
 * KannBestandteil. The constructor creates each part empty and marks the entry with DataIsValid
 * false. Each setter replaces a whole part.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class DIWAhybrid_EventMemEntrie : ECUField
    {

        private UDS_EventMem_Entrie_Desireds objEntrieDesireds;
        private UDS_EventMem_Entrie_HaveToS objEntrieHaveTos;
        private UDS_EventMem_Entrie_Mays objEntrieMayHaves;

        /// <summary>
        /// Runs the ECUField constructor first and then creates all three parts, so none of the
        /// getters returns null on a new entry unless a caller later assigns null.
        /// </summary>
        public DIWAhybrid_EventMemEntrie()
            : base() 
        {
            objEntrieDesireds = new UDS_EventMem_Entrie_Desireds();
            objEntrieHaveTos = new UDS_EventMem_Entrie_HaveToS();
            objEntrieMayHaves = new UDS_EventMem_Entrie_Mays();

            DataIsValid = false;
        }

        public UDS_EventMem_Entrie_Desireds SollBestandteil
        {
            get { return objEntrieDesireds; }
            set { objEntrieDesireds = value; }
        }

        public UDS_EventMem_Entrie_HaveToS MussBestandteil
        {
            get { return objEntrieHaveTos; }
            set { objEntrieHaveTos = value; }
        }

        public UDS_EventMem_Entrie_Mays KannBestandteil
        {
            get { return objEntrieMayHaves; }
            set { objEntrieMayHaves = value; }
        }
    }
}
