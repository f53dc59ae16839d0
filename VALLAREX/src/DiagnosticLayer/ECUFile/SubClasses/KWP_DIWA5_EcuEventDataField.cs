/*
 * Holds DIWA5 event memory counts and tables. There are five category counters (faults, errors,
 * notes, events and early warnings), three status counters, and one two-dimensional UInt32 array
 * per category. The constructor sets every counter to Constants.Ui32NotAvailable and every array
 * to null. The arrays must therefore be null-checked before use, and a counter equal to that
 * constant still holds its initial value.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_EcuEventDataField : ECUField
    {
        /// <summary>
        /// The counters are unsigned, so no negative value can serve as a marker, and
        /// Constants.Ui32NotAvailable is used as the initial value instead.
        /// </summary>
        private UInt32 uiNumberOfFaults;
        private UInt32 uiNumberOfErrors;
        private UInt32 uiNumberOfNotes;
        private UInt32 uiNumberOfEvents;
        private UInt32 uiNumberOfEarlyWarnings;

        /// <summary>
        /// The status counters are separate from the category counters above; setting one group
        /// leaves the other unchanged.
        /// </summary>
        private UInt32 uiStatusNumberOfLibEvents;
        private UInt32 uiStatusNumberOfCurrentEvents;
        private UInt32 uiStatusNumberOfLastEvents;

        /// <summary>
        /// The row and column sizes of each array come from whoever assigns it. Nothing here ties
        /// them to the matching NumberOf counter.
        /// </summary>
        private UInt32[,] uiaArrayOfFaults;
        private UInt32[,] uiaArrayOfErrors;
        private UInt32[,] uiaArrayOfNotes;
        private UInt32[,] uiaArrayOfEvents;
        private UInt32[,] uiaArrayOfEarlyWarnings;


        public UInt32[,] ArrayOfFaults
        {
            get { return uiaArrayOfFaults; }
            set { uiaArrayOfFaults = value; }
        }

        public UInt32[,] ArrayOfErrors
        {
            get { return uiaArrayOfErrors; }
            set { uiaArrayOfErrors = value; }
        }

        public UInt32[,] ArrayOfNotes
        {
            get { return uiaArrayOfNotes; }
            set { uiaArrayOfNotes = value; }
        }

        public UInt32[,] ArrayOfEvents
        {
            get { return uiaArrayOfEvents; }
            set { uiaArrayOfEvents = value; }
        }

        public UInt32[,] ArrayOfEarlyWarnings
        {
            get { return uiaArrayOfEarlyWarnings; }
            set { uiaArrayOfEarlyWarnings = value; }
        }


        public UInt32 StatusNumberOfLibEvents
        {
            get { return uiStatusNumberOfLibEvents; }
            set { uiStatusNumberOfLibEvents = value; }
        }

        public UInt32 StatusNumberOfCurrentEvents
        {
            get { return uiStatusNumberOfCurrentEvents; }
            set { uiStatusNumberOfCurrentEvents = value; }
        }

        public UInt32 StatusNumberOfLastEvents
        {
            get { return uiStatusNumberOfLastEvents; }
            set { uiStatusNumberOfLastEvents = value; }
        }

        public UInt32 NumberOfFaults
        {
            get { return uiNumberOfFaults; }
            set { uiNumberOfFaults = value; }
        }

        public UInt32 NumberOfErrors
        {
            get { return uiNumberOfErrors; }
            set { uiNumberOfErrors = value; }
        }

        public UInt32 NumberOfNotes
        {
            get { return uiNumberOfNotes; }
            set { uiNumberOfNotes = value; }
        }

        public UInt32 NumberOfEvents
        {
            get { return uiNumberOfEvents; }
            set { uiNumberOfEvents = value; }
        }

        public UInt32 NumberOfEarlyWarnings
        {
            get { return uiNumberOfEarlyWarnings; }
            set { uiNumberOfEarlyWarnings = value; }
        }


        public KWP_DIWA5_EcuEventDataField()
        {
            uiNumberOfFaults = Constants.Ui32NotAvailable;
            uiNumberOfErrors = Constants.Ui32NotAvailable;
            uiNumberOfNotes = Constants.Ui32NotAvailable;
            uiNumberOfEvents = Constants.Ui32NotAvailable;
            uiNumberOfEarlyWarnings = Constants.Ui32NotAvailable;

            uiStatusNumberOfLibEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfCurrentEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfLastEvents = Constants.Ui32NotAvailable;

            // An explicit null has the same effect as the field default and leaves every array
            // unallocated until a setter assigns one.
            uiaArrayOfFaults = null;
            uiaArrayOfErrors = null;
            uiaArrayOfNotes = null;
            uiaArrayOfEvents = null;
            uiaArrayOfEarlyWarnings = null;

        }
    }
}
