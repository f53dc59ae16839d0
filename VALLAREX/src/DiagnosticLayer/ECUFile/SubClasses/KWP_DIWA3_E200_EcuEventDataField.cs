using System;
using System.Collections.Generic;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /** \brief Events Ansicht der Flashdaten
     */
    public class KWP_DIWA3_E200_EcuEventDataField: ECUField
    {
        /// <summary>
        /// The counters are held apart from the list. Nothing here keeps them equal to
        /// EventList.Count.
        /// </summary>
        private Int32 iNumberOfEvents;
        /// <summary>
        /// Only iNumberOfEvents is set to i32Error. This count and the next are left at the Int32
        /// default of 0.
        /// </summary>
        private Int32 iNumberOfNotes;
        private Int32 iNumberOfErrors;
        private List<E200_EcuEvent> objEventList;          /**< Die Liste der Events - jedes einzelne Event ist eine Weitere Variable der Klasse E200_EcuEvent */

        public Int32 NumberOfEvents
        {
            get { return iNumberOfEvents; }
            set { iNumberOfEvents = value; }
        }

        public Int32 NumberOfNotes
        {
            get { return iNumberOfNotes; }
            set { iNumberOfNotes = value; }
        }

        public Int32 NumberOfErrors
        {
            get { return iNumberOfErrors; }
            set { iNumberOfErrors = value; }
        }

        public List<E200_EcuEvent> EventList
        {
            get { return objEventList; }
            // This can be null, and is null when the object is new. Callers must check for null
            // before iterating.
            set { objEventList = value; }
        }

        /** \brief Konstruktor, der die Anzahl der Events auf Error initialisiert und die Liste objEventList auf null setzt
         */
        public KWP_DIWA3_E200_EcuEventDataField()
        {
            this.iNumberOfEvents = Constants.i32Error;
            this.objEventList = null;
            DataIsValid = false;
        }
    }
}
