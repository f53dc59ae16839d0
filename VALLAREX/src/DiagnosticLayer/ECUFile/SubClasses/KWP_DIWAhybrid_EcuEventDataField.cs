/*
 * Holds DIWA hybrid event memory data in several parts. There are signed counters per category
 * (events, errors, faults, notes and early warnings), counters for priorities 1 to 8, three status
 * counters, a list of DIWAhybrid_EventMemEntrie entries and an EventMemoryIsDeleted flag. The
 * constructor sets every counter to Constants.i32NotAvailable, leaves Entries null, clears the
 * flag and sets DataIsValid false. No property checks or derives another, so counts and entries
 * stay in step only through their callers.
 */
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWAhybrid_EcuEventDataField : ECUField
    {
        /// <summary>
        /// These counters are int, unlike the UInt32 counters of KWP_DIWA5_EcuEventDataField, so
        /// their marker comes from Constants.i32NotAvailable.
        /// </summary>
        private int iNrOfEvents;
        private int iNrOfErrors;
        private int iNrOfFaults;
        private int iNrOfNotes;
        private int iNrOfEarlyWarnings;
        /// <summary>
        /// There is one counter per priority level 1 to 8. Nothing here checks that they add up to
        /// any category total.
        /// </summary>
        private int iNrOfPrio1;
        private int iNrOfPrio2;
        private int iNrOfPrio3;
        private int iNrOfPrio4;
        private int iNrOfPrio5;
        private int iNrOfPrio6;
        private int iNrOfPrio7;
        private int iNrOfPrio8;

        private int iStatusNumberOfLibEvents;
        private int iStatusNumberOfCurrentEvents;
        private int iStatusNumberOfLastEvents;

        /// <summary>
        /// Starts null rather than as an empty list, so Entries must be null-checked before
        /// iterating or adding.
        /// </summary>
        private List<DIWAhybrid_EventMemEntrie> objEntries;

        /// <summary>
        /// Independent of the counters: setting it true neither clears Entries nor resets any
        /// count.
        /// </summary>
        private bool bEventMemoryIsDeleted;

        public bool EventMemoryIsDeleted
        {
            get { return bEventMemoryIsDeleted; }
            set { bEventMemoryIsDeleted = value; }
        }

        public int StatusNumberOfLibEvents
        {
            get { return iStatusNumberOfLibEvents; }
            set { iStatusNumberOfLibEvents = value; }
        }

        public int StatusNumberOfCurrentEvents
        {
            get { return iStatusNumberOfCurrentEvents; }
            set { iStatusNumberOfCurrentEvents = value; }
        }

        public int StatusNumberOfLastEvents
        {
            get { return iStatusNumberOfLastEvents; }
            set { iStatusNumberOfLastEvents = value; }
        }

        public int NrOfPrio1
        {
            get { return iNrOfPrio1; }
            set { iNrOfPrio1 = value; }
        }

        public int NrOfPrio2
        {
            get { return iNrOfPrio2; }
            set { iNrOfPrio2 = value; }
        }

        public int NrOfPrio3
        {
            get { return iNrOfPrio3; }
            set { iNrOfPrio3 = value; }
        }

        public int NrOfPrio4
        {
            get { return iNrOfPrio4; }
            set { iNrOfPrio4 = value; }
        }

        public int NrOfPrio5
        {
            get { return iNrOfPrio5; }
            set { iNrOfPrio5= value; }
        }

        public int NrOfPrio6
        {
            get { return iNrOfPrio6; }
            set { iNrOfPrio6 = value; }
        }

        public int NrOfPrio7
        {
            get { return iNrOfPrio7; }
            set { iNrOfPrio7 = value; }
        }

        public int NrOfPrio8
        {
            get { return iNrOfPrio8; }
            set { iNrOfPrio8 = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers that add items change this object's entries
        /// directly.
        /// </summary>
        public List<DIWAhybrid_EventMemEntrie> Entries
        {
            get { return objEntries; }
            set { objEntries = value; }
        }

        public int NrOfEvents
        {
            get { return iNrOfEvents; }
            set { iNrOfEvents = value; }
        }

        public int NrOfErrors
        {
            get { return iNrOfErrors; }
            set { iNrOfErrors = value; }
        }

        public int NrOfFaults
        {
            get { return iNrOfFaults; }
            set { iNrOfFaults = value; }
        }

        public int NrOfNotes
        {
            get { return iNrOfNotes; }
            set { iNrOfNotes = value; }
        }

        public int NrOfEarlyWarnings
        {
            get { return iNrOfEarlyWarnings; }
            set { iNrOfEarlyWarnings = value; }
        }


        public KWP_DIWAhybrid_EcuEventDataField()
        {
            iNrOfEvents = Constants.i32NotAvailable;
            iNrOfErrors = Constants.i32NotAvailable;
            iNrOfFaults = Constants.i32NotAvailable;
            iNrOfNotes = Constants.i32NotAvailable;
            iNrOfEarlyWarnings = Constants.i32NotAvailable;

            // The status counters start at the same marker as the category counters.
            iStatusNumberOfLibEvents = Constants.i32NotAvailable;
            iStatusNumberOfCurrentEvents = Constants.i32NotAvailable;
            iStatusNumberOfLastEvents = Constants.i32NotAvailable;

            iNrOfPrio1 = Constants.i32NotAvailable;
            iNrOfPrio2 = Constants.i32NotAvailable;
            iNrOfPrio3 = Constants.i32NotAvailable;
            iNrOfPrio4 = Constants.i32NotAvailable;
            iNrOfPrio5 = Constants.i32NotAvailable;
            iNrOfPrio6 = Constants.i32NotAvailable;
            iNrOfPrio7 = Constants.i32NotAvailable;
            iNrOfPrio8 = Constants.i32NotAvailable;

            // Null here means no list has been assigned, which is a different state from an
            // assigned empty list.
            objEntries = null;
            bEventMemoryIsDeleted = false;

            // DataIsValid is an ECUField member. The object starts invalid whatever the counter
            // values are.
            DataIsValid = false;
        }
    }
}
