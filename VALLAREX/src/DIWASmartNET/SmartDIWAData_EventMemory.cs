/*
 * Holds the contents of an event memory: five counters, a list of individual entries, a state
 * value and a filter flag. Each entry describes one event by code, priority, activity, counter,
 * and location and type texts in two variants. The counters and the list are stored separately, so
 * nothing keeps NrOfCurrentEvents or the other counts in step with EventList, and the code that
 * fills this object must set both. Counters start at Constants.Ui32NotAvailable until they are
 * set.
 */
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartEventMem : ECUField
    {
        private uint iNrOfCurrentEvents = Constants.Ui32NotAvailable;
        private uint iNrOfCurrentFaults = Constants.Ui32NotAvailable;
        private uint iNrOfCurrentErrors = Constants.Ui32NotAvailable;
        private uint iNrOfCurrentNotes = Constants.Ui32NotAvailable;
        private uint iNrOfCurrentEarlyWarnings = Constants.Ui32NotAvailable;

        private List<SmartEventMemEntrie> objEventList = new List<SmartEventMemEntrie>();
        private SmartState mState = SmartState.NotAvailable;
        private bool bIsFilterActive;
        
        public SmartEventMem()
        {
            bIsFilterActive = false;
            // DataIsValid comes from ECUField; starting it false means a new memory reads as not
            // valid until the code filling it sets the flag.
            DataIsValid = false;
        }

        public List<SmartEventMemEntrie> EventList
        {   
            get{ return objEventList; }
            // Replacing the list swaps the reference, so the new list is shared with the caller
            // and later edits through either reference show up in both.
            set{ objEventList = value; }
        }

        public SmartState EventState
        {
            get { return mState; }
            set { mState = value; }
        }

        public uint NrOfCurrentEvents
        {
            set { iNrOfCurrentEvents = value;}
            get { return iNrOfCurrentEvents;}
        }

        public uint NrOfCurrentFaults
        {
            set { iNrOfCurrentFaults = value; }
            get { return iNrOfCurrentFaults; }
        }

        public uint NrOfCurrentErrors
        {
            set { iNrOfCurrentErrors = value; }
            get { return iNrOfCurrentErrors; }
        }
        
        public uint NrOfCurrentNotes
        {
            set { iNrOfCurrentNotes = value; }
            get { return iNrOfCurrentNotes; }
        }

        public uint NrOfCurrentEarlyWarnings
        {
            set { iNrOfCurrentEarlyWarnings = value; }
            get { return iNrOfCurrentEarlyWarnings; }
        }
        /// <summary>
        /// Only stored here; the flag does not change EventList or the counters.
        /// </summary>
        public bool IsFilterActive
        {
            get { return bIsFilterActive; }
            set { bIsFilterActive = value; }
        }
    }

    /// <summary>
    /// One event entry; unlike SmartEventMem it does not derive from ECUField and has no validity
    /// flag.
    /// </summary>
    public class SmartEventMemEntrie
    {
        private string strEventCode = Constants.strNotAvailable;
        private int    iEventPriority = Constants.i32NotAvailable;
        private bool   bEventIsActive = false;
        private string strEventLocationEN = Constants.strNotAvailable;
        private string strEventLocationOS = Constants.strNotAvailable;
        private string strEventTypEN = Constants.strNotAvailable;
        private string strEventTypOS = Constants.strNotAvailable;
        private int iEventCounter = Constants.i32NotAvailable;

        public SmartEventMemEntrie()
        {
            strEventCode = Constants.strNotAvailable;
            // The constructor runs after the field initializers, so a new entry reports
            // EventPriority 8, not Constants.i32NotAvailable; the code, counter and active flag
            // are reset to the same values they were initialized with.
            iEventPriority = 8;
            iEventCounter = Constants.i32NotAvailable;
            EventIsActive = false;
        }


        public string EventLocationEN
        {
            set { strEventLocationEN = value; }
            get { return strEventLocationEN; }
        }

        public string EventLocationOS
        {
            set { strEventLocationOS = value; }
            get { return strEventLocationOS; }
        }

        public string EventTypEN
        {
            set { strEventTypEN = value; }
            get { return strEventTypEN; }
        }

        public string EventTypOS
        {
            set { strEventTypOS = value; }
            get { return strEventTypOS; }
        }

        public bool EventIsActive
        {
            set { bEventIsActive = value; }
            get { return bEventIsActive; }
        }

        public string EventCode
        {
            set { strEventCode = value; }
            get { return strEventCode; }
        }

        public int EventPriority
        {
            set { iEventPriority = value; }
            get { return iEventPriority; }
        }

        public int EventCounter
        {
            set { iEventCounter = value; }
            get { return iEventCounter; }
        }

    }


}
