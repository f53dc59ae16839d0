namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    /// <summary>
    /// Class EventTabEntrie configuration file
    /// </summary>
    public class EventTabEntrie
    {
        /// <summary>
        /// Event code
        /// </summary>
        private int iEventCode;

        /// <summary>
        /// Event SPN Zenririx
        /// </summary>
        private int iSPNZenririx;

        /// <summary>
        /// Event SPN MAN
        /// </summary>
        private int iSPNMAN;

        /// <summary>
        /// Event SPN Torronix
        /// </summary>
        private int iSPNTorronix;

        /// <summary>
        /// Event SPN SollaRex
        /// </summary>
        private int iSPNSollaRex;

        /// <summary>
        /// Event FMI Zenririx
        /// </summary>
        private int iFMIZenririx;

        /// <summary>
        /// Event FMI MAN
        /// </summary>
        private int iFMIMAN;

        /// <summary>
        /// Event FMI Torronix
        /// </summary>
        private int iFMITorronix;

        /// <summary>
        /// Event FMI SollaRex
        /// </summary>
        private int iFMISollaRex;

        /// <summary>
        /// Event Priorität Zenririx
        /// </summary>
        private int iPriorityZenririx;

        /// <summary>
        /// Event Priorität MAN
        /// </summary>
        private int iPriorityMAN;

        /// <summary>
        /// Event Priorität Torronix
        /// </summary>
        private int iPriorityTorronix;

        /// <summary>
        /// Event Priorität SollaRex
        /// </summary>
        private int iPrioritySollaRex;

        /// <summary>
        /// Event is transmission Zenririx
        /// </summary>
        private bool bIsTransmissionZenririx;

        /// <summary>
        /// ist a Transmission event MAN
        /// </summary>
        private bool bIsTransmissionMAN;

        /// <summary>
        /// ist a Transmission event Torronix
        /// </summary>
        private bool bIsTransmissionTorronix;

        /// <summary>
        /// ist a Transmission event SollaRex
        /// </summary>
        private bool bIsTransmissionSollaRex;

        /// <summary>
        /// Event FMIJ1939 Zenririx
        /// </summary>
        private int iFMIJ1939Zenririx;

        /// <summary>
        /// Event FMIJ1939 MAN
        /// </summary>
        private int iFMIJ1939MAN;

        /// <summary>
        /// Event FMIJ1939 Torronix
        /// </summary>
        private int iFMIJ1939Torronix;

        /// <summary>
        /// Event FMIJ1939 SollaRex
        /// </summary>
        private int iFMIJ1939SollaRex;

        /// <summary>
        /// Event was looked
        /// </summary>
        private bool bIsLooked;

        /// <summary>
        /// Konstruktor of <see cref="EventTabEntrie"/> class.
        /// </summary>
        public EventTabEntrie()
        {
            // Every numeric field starts at the shared error constant rather than zero, so a row
            // that was never filled in can be told apart from a real code of zero. Code that reads
            // a row should compare against Constants.i32Error before using a value, because none
            // of the setters below replace it on their own.
            this.iEventCode = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;

            // The four SPN fields are set one per maker in the same order as the other groups. A
            // new maker column has to be added to every group, to the constructor and to a
            // property, or its value will read as the default zero instead of the error marker.
            this.iSPNZenririx = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iSPNMAN = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iSPNTorronix = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iSPNSollaRex = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;

            // The maker-specific FMI starts in the error state independently of the SPN. A row can
            // therefore hold a valid SPN with an FMI still unset, so callers should not assume
            // that a set SPN means the FMI is set too.
            this.iFMIZenririx = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMIMAN = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMITorronix = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMISollaRex = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;

            // Priority uses the same error marker, so sorting or comparing rows by priority has to
            // handle the marker value explicitly. Otherwise unset rows will sort in among real
            // priorities.
            this.iPriorityZenririx = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iPriorityMAN = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iPriorityTorronix = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iPrioritySollaRex = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;

            // The J1939 FMI is stored apart from the maker FMI and has its own error default.
            // Setting one of them never updates the other.
            this.iFMIJ1939Zenririx = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMIJ1939MAN = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMIJ1939Torronix = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;
            this.iFMIJ1939SollaRex = VALLAREX.BasisApplicationLayer.Defines.Constants.i32Error;

            // The transmission flags cannot carry the error marker, so false means both "not a
            // transmission event" and "never set". If a caller needs to tell these apart, it must
            // check another field of the same maker, such as the SPN.
            this.bIsTransmissionZenririx = false;
            this.bIsTransmissionMAN = false;
            this.bIsTransmissionTorronix = false;
            this.bIsTransmissionSollaRex = false;

            // A new row always starts as not yet looked at. Nothing in this class sets the flag to
            // true; only a caller can.
            this.bIsLooked = false;
        }

        /// <summary>
        /// Gets or sets Event code.
        /// </summary>
        public int EventCode
        {
            get { return iEventCode; }
            // No setter validates or range-checks its value. Any int is accepted, including the
            // error marker itself, which puts a field back into the unset state.
            set { iEventCode = value; }
        }

        /// <summary>
        /// Gets or sets Event FMIJ1939 Zenririx.
        /// </summary>
        public int FMIJ1939Zenririx
        {
            // The J1939 FMI properties are independent per maker. Writing to one maker's value
            // leaves the other three unchanged.
            get { return iFMIJ1939Zenririx; }
            set { iFMIJ1939Zenririx = value; }
        }

        /// <summary>
        /// Gets or sets Event FMIJ1939 MAN.
        /// </summary>
        public int FMIJ1939MAN
        {
            get { return iFMIJ1939MAN; }
            set { iFMIJ1939MAN = value; }
        }

        /// <summary>
        /// Gets or sets Event FMIJ1939 Torronix.
        /// </summary>
        public int FMIJ1939Torronix
        {
            get { return iFMIJ1939Torronix; }
            set { iFMIJ1939Torronix = value; }
        }

        /// <summary>
        /// Gets or sets Event FMIJ1939 SollaRex.
        /// </summary>
        public int FMIJ1939SollaRex
        {
            get { return iFMIJ1939SollaRex; }
            set { iFMIJ1939SollaRex = value; }
        }

        /// <summary>
        /// Gets or sets Event SPN Zenririx.
        /// </summary>
        public int SPNZenririx
        {
            // This is the SPN for one maker only. A lookup for a given maker has to use the
            // matching maker's property, because the four SPNs are not kept in sync.
            get { return iSPNZenririx; }
            set { iSPNZenririx = value; }
        }

        /// <summary>
        /// Gets or sets Event SPN MAN.
        /// </summary>
        public int SPNMAN
        {
            get { return iSPNMAN; }
            set { iSPNMAN = value; }
        }

        /// <summary>
        /// Gets or sets Event SPN Torronix.
        /// </summary>
        public int SPNTorronix
        {
            get { return iSPNTorronix; }
            set { iSPNTorronix = value; }
        }

        /// <summary>
        /// Gets or sets Event SPN SollaRex.
        /// </summary>
        public int SPNSollaRex
        {
            get { return iSPNSollaRex; }
            set { iSPNSollaRex = value; }
        }

        /// <summary>
        /// Gets or sets Event FMI Zenririx.
        /// </summary>
        public int FMIZenririx
        {
            // This is the maker FMI, not the J1939 FMI. The two are set and read through separate
            // properties.
            get { return iFMIZenririx; }
            set { iFMIZenririx = value; }
        }

        /// <summary>
        /// Gets or sets Event FMI MAN.
        /// </summary>
        public int FMIMAN
        {
            get { return iFMIMAN; }
            set { iFMIMAN = value; }
        }

        /// <summary>
        /// Gets or sets Event FMI Torronix.
        /// </summary>
        public int FMITorronix
        {
            get { return iFMITorronix; }
            set { iFMITorronix = value; }
        }

        /// <summary>
        /// Gets or sets Event FMI SollaRex.
        /// </summary>
        public int FMISollaRex
        {
            get { return iFMISollaRex; }
            set { iFMISollaRex = value; }
        }

        /// <summary>
        /// Gets or sets Event Priority Zenririx.
        /// </summary>
        public int PriorityZenririx
        {
            // The value returns the error marker until a caller sets it.
            get { return iPriorityZenririx; }
            set { iPriorityZenririx = value; }
        }

        /// <summary>
        /// Gets or sets Event Priority MAN.
        /// </summary>
        public int PriorityMAN
        {
            get { return iPriorityMAN; }
            set { iPriorityMAN = value; }
        }

        /// <summary>
        /// Gets or sets Event Priority Torronix.
        /// </summary>
        public int PriorityTorronix
        {
            get { return iPriorityTorronix; }
            set { iPriorityTorronix = value; }
        }

        /// <summary>
        /// Gets or sets Event Priority SollaRex.
        /// </summary>
        public int PrioritySollaRex
        {
            get { return iPrioritySollaRex; }
            set { iPrioritySollaRex = value; }
        }

        /// <summary>
        /// Gets or sets Event indicates that Event is a Event of Transmission Zenririx.
        /// </summary>
        public bool IsTransmissionZenririx
        {
            // A plain flag with no side effects; changing it does not touch the SPN, FMI or
            // priority of the same maker.
            get { return bIsTransmissionZenririx; }
            set { bIsTransmissionZenririx = value; }
        }

        /// <summary>
        /// Gets or sets Event indicates that Event is a Event of Transmission MAN.
        /// </summary>
        public bool IsTransmissionMAN
        {
            get { return bIsTransmissionMAN; }
            set { bIsTransmissionMAN = value; }
        }

        /// <summary>
        /// Gets or sets Event indicates that Event is a Event of Transmission Torronix.
        /// </summary>
        public bool IsTransmissionTorronix
        {
            get { return bIsTransmissionTorronix; }
            set { bIsTransmissionTorronix = value; }
        }

        /// <summary>
        /// Gets or sets Event indicates that Event is a Event of Transmission SollaRex.
        /// </summary>
        public bool IsTransmissionSollaRex
        {
            get { return bIsTransmissionSollaRex; }
            set { bIsTransmissionSollaRex = value; }
        }

        /// <summary>
        /// Gets or sets Event indicates that Event was looked.
        /// </summary>
        public bool IsLooked
        {
            // This state is held only in memory by this object and is changed only by callers.
            get { return bIsLooked; }
            set { bIsLooked = value; }
        }
    }
}
