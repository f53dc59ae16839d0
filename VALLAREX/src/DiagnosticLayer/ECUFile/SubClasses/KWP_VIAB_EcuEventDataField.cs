using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Holds the event and fault counts of a control unit together with their entry tables; every
    /// count starts as Constants.Ui32NotAvailable and every table as null until something assigns
    /// them.
    /// </summary>
    public class KWP_VIAB_EcuEventDataField : ECUField
    {
        #region variable declaration
        /// <summary>
        /// Number of faults; stays Constants.Ui32NotAvailable until set, so a reader has to tell
        /// that value apart from a real count.
        /// </summary>
        private uint    uiNumberOfFaults;

        private uint    uiNumberOfErrors;

        private uint    uiNumberOfNotes;

        private uint    uiNumberOfEvents;

        private uint    uiNumberOfEarlyWarnings;

        private uint    uiStatusNumberOfLibEvents;

        private uint    uiStatusNumberOfCurrentEvents;

        private uint    uiStatusNumberOfLastEvents;

        /// <summary>
        /// Two-dimensional table of fault entries; null until set, so callers must check for null
        /// before reading its bounds.
        /// </summary>
        private uint    [,] uiaArrayOfFaults;

        private uint    [,] uiaArrayOfErrors;

        private uint    [,] uiaArrayOfNotes;

        private uint    [,] uiaArrayOfEvents;

        private uint    [,] uiaArrayOfEarlyWarnings;
#endregion variable declaration

        #region properties
        /// <summary>
        /// Gets and sets the array of fault's.
        /// </summary>
        public uint [,] ArrayOfFaults
        {
            // Hands out the stored array itself, so a caller that changes an element changes this
            // field's data.
            get
            {
                return uiaArrayOfFaults;
            }
            set
            {
                uiaArrayOfFaults = value;
            }
        }

        /// <summary>
        /// Gets and sets the array of errors's.
        /// </summary>
        public uint [,] ArrayOfErrors
        {
            get
            {
                return uiaArrayOfErrors;
            }
            set
            {
                uiaArrayOfErrors = value;
            }
        }

        /// <summary>
        /// Gets and sets the array of note's.
        /// </summary>
        public uint [,] ArrayOfNotes
        {
            get
            {
                return uiaArrayOfNotes;
            }
            set
            {
                uiaArrayOfNotes = value;
            }
        }

        /// <summary>
        /// Gets and sets the array of event's.
        /// </summary>
        public uint [,] ArrayOfEvents
        {
            get
            {
                return uiaArrayOfEvents;
            }
            set
            {
                uiaArrayOfEvents = value;
            }
        }

        /// <summary>
        /// Gets and sets the array of early warning's.
        /// </summary>
        public uint [,] ArrayOfEarlyWarnings
        {
            get
            {
                return uiaArrayOfEarlyWarnings;
            }
            set
            {
                uiaArrayOfEarlyWarnings = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of libraray event's.
        /// </summary>
        public uint StatusNumberOfLibEvents
        {
            get
            {
                return uiStatusNumberOfLibEvents;
            }
            set
            {
                uiStatusNumberOfLibEvents = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of current event's.
        /// </summary>
        public uint StatusNumberOfCurrentEvents
        {
            get
            {
                return uiStatusNumberOfCurrentEvents;
            }
            set
            {
                uiStatusNumberOfCurrentEvents = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of last event's.
        /// </summary>
        public uint StatusNumberOfLastEvents
        {
            get
            {
                return uiStatusNumberOfLastEvents;
            }
            set
            {
                uiStatusNumberOfLastEvents = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of fault's.
        /// </summary>
        public uint NumberOfFaults
        {
            get
            {
                return uiNumberOfFaults;
            }
            set
            {
                uiNumberOfFaults = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of error's.
        /// </summary>
        public uint NumberOfErrors
        {
            get
            {
                return uiNumberOfErrors;
            }
            set
            {
                uiNumberOfErrors = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of note's.
        /// </summary>
        public uint NumberOfNotes
        {
            get
            {
                return uiNumberOfNotes;
            }
            set
            {
                uiNumberOfNotes = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of event's.
        /// </summary>
        public uint NumberOfEvents
        {
            get
            {
                return uiNumberOfEvents;
            }
            set
            {
                uiNumberOfEvents = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of early warning's.
        /// </summary>
        public uint NumberOfEarlyWarnings
        {
            get
            {
                return uiNumberOfEarlyWarnings;
            }
            set
            {
                uiNumberOfEarlyWarnings = value;
            }
        }
#endregion properties
#region constructor
        /// <summary>
        /// Marks every count as not available and leaves every table null, so a field that was
        /// never filled reads as unknown rather than as zero entries.
        /// </summary>
        public KWP_VIAB_EcuEventDataField()
        {
            // Constants.Ui32NotAvailable is used instead of 0 because 0 is a valid count.
            uiNumberOfFaults        = Constants.Ui32NotAvailable;
            uiNumberOfErrors        = Constants.Ui32NotAvailable;
            uiNumberOfNotes         = Constants.Ui32NotAvailable;
            uiNumberOfEvents        = Constants.Ui32NotAvailable;
            uiNumberOfEarlyWarnings = Constants.Ui32NotAvailable;

            uiStatusNumberOfLibEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfCurrentEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfLastEvents = Constants.Ui32NotAvailable;

            // The tables stay null rather than empty; code reading them has to handle null.
            uiaArrayOfFaults = null;
            uiaArrayOfErrors = null;
            uiaArrayOfNotes = null;
            uiaArrayOfEvents = null;
            uiaArrayOfEarlyWarnings = null;
        }
#endregion
    }
}
