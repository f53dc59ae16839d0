/*
 * The serializable event and fault record of an E310 ECU file holds five counts and three status
 * counts, plus five two-dimensional uint tables for faults, errors, notes, events and early
 * warnings. Every count starts at the shared Ui32NotAvailable sentinel and every table starts
 * null, so a field that was never filled can be told apart from one that read zero entries.
 * Nothing in this class ties a count to its table's size; code that fills it must keep the two
 * consistent.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;

/*****************************************************************************/
/*                      DIWA3-E310 Event data Sub Classes                    */
/*****************************************************************************/
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    [Serializable()]
	public class KWP_DIWA3_E310_EcuEventDataField : ECUField
	{
        /// <summary>
        /// Each count pairs by name with one table below, but the class does not enforce that the
        /// count matches the table's row count.
        /// </summary>
        private uint uiNumberOfFaults;
        private uint uiNumberOfErrors;
        private uint uiNumberOfNotes;
        private uint uiNumberOfEvents;
        private uint uiNumberOfEarlyWarnings;
        /// <summary>
        /// The three status counts have no matching table here.
        /// </summary>
        private uint uiStatusNumberOfLibEvents;
        private uint uiStatusNumberOfCurrentEvents;
        private uint uiStatusNumberOfLastEvents;
        /// <summary>
        /// Two-dimensional tables; their row and column meaning is not fixed here, so readers take
        /// the shape from the array's own GetLength values.
        /// </summary>
        private uint[,] uiaArrayOfFaults;
        private uint[,] uiaArrayOfErrors;
        private uint[,] uiaArrayOfNotes;
        private uint[,] uiaArrayOfEvents;
        private uint[,] uiaArrayOfEarlyWarnings;

        public uint[,] ArrayOfFaults
        {
            get { return uiaArrayOfFaults; }
            set { uiaArrayOfFaults = value; }
        }
        public uint[,] ArrayOfErrors
        {
            get { return uiaArrayOfErrors; }
            set { uiaArrayOfErrors = value; }
        }
        public uint[,] ArrayOfNotes
        {
            get { return uiaArrayOfNotes; }
            set { uiaArrayOfNotes = value; }
        }
        public uint[,] ArrayOfEvents
        {
            get { return uiaArrayOfEvents; }
            set { uiaArrayOfEvents = value; }
        }
        public uint[,] ArrayOfEarlyWarnings
        {
            get { return uiaArrayOfEarlyWarnings; }
            set { uiaArrayOfEarlyWarnings = value; }
        }

        public uint StatusNumberOfLibEvents
        {
            get { return uiStatusNumberOfLibEvents; }
            set { uiStatusNumberOfLibEvents = value; }
        }
        public uint StatusNumberOfCurrentEvents
        {
            get { return uiStatusNumberOfCurrentEvents; }
            set { uiStatusNumberOfCurrentEvents = value; }
        }
        public uint StatusNumberOfLastEvents
        {
            get { return uiStatusNumberOfLastEvents; }
            set { uiStatusNumberOfLastEvents = value; }
        }
        public uint NumberOfFaults
        {
            get { return uiNumberOfFaults; }
            set { uiNumberOfFaults = value; }
        }	
        public uint NumberOfErrors
        {
            get { return uiNumberOfErrors; }
            set { uiNumberOfErrors = value; }
        }
        public uint NumberOfNotes
        {
            get { return uiNumberOfNotes; }
            set { uiNumberOfNotes = value; }
        }
        public uint NumberOfEvents
        {
            get { return uiNumberOfEvents; }
            set { uiNumberOfEvents = value; }
        }
        public uint NumberOfEarlyWarnings
        {
            get { return uiNumberOfEarlyWarnings; }
            set { uiNumberOfEarlyWarnings = value; }
        }

        public KWP_DIWA3_E310_EcuEventDataField()
        {
            // The sentinel and not 0 is used, so "not read" stays distinct from "read, none
            // present".
            uiNumberOfFaults = Constants.Ui32NotAvailable;
            uiNumberOfErrors = Constants.Ui32NotAvailable;
            uiNumberOfNotes = Constants.Ui32NotAvailable;
            uiNumberOfEvents = Constants.Ui32NotAvailable;
            uiNumberOfEarlyWarnings = Constants.Ui32NotAvailable;
            uiStatusNumberOfLibEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfCurrentEvents = Constants.Ui32NotAvailable;
            uiStatusNumberOfLastEvents = Constants.Ui32NotAvailable;

            // The tables stay null until filled, so callers must check for null before calling
            // GetLength or indexing.
            uiaArrayOfFaults = null;
            uiaArrayOfErrors = null;
            uiaArrayOfNotes = null;
            uiaArrayOfEvents = null;
            uiaArrayOfEarlyWarnings = null;
        }
    }
}
