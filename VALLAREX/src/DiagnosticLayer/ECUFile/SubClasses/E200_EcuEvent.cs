/*
 * Holds one decoded event entry: where and what kind of error occurred, four ambient-condition
 * readings, a counter, a priority and whether the event is currently present. All members are
 * plain get/set pairs with no checks, so whoever holds an instance decides what the values mean.
 * The constructor marks every integer as Constants.i32Error, so an entry whose fields were never
 * filled can be told apart from a real zero.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /** \brief Klasse beschreibt ein einzelnes Event innerhalb der EventDaten
     */
    public class E200_EcuEvent
    {
        private Int32 iErrorLocation;   /**< Fehlerort Generic */
        private Int32 iErrorTyp;	/**< Fehlerart-Nummer Generic */
        private Int32 iAmbientCondition1;	/**< Umweltbed.

1 (Betriebsstunden) Generic */
        private Int32 iAmbientCondition2;	/**< Umweltbed.

2 (Batterie V) Generic */
        private Int32 iAmbientCondition3;	/**< Umweltbed.

3 (optional) Generic */
        private Int32 iAmbientCondition4;	/**< Umweltbed.

4 (optional) Generic */
        private Int32 iCounter;	/**< Zähler (z.B. Anzahl Schaltungen) Generic */
        /// <summary>
        /// This field is public and is also wrapped by Priority, so code can write it directly or
        /// through the property; both reach the same storage.
        /// </summary>
        public Int32 iPriority;	/**< Io = 1, nIo = 0 Generic */
        private E200EventFrequency objEventFrequency; /**< ob das Event aktuell vorhanden ist */

        public Int32 Priority
        {
            get { return iPriority; }
            set { iPriority = value; }
        }

        public Int32 ErrorLocation
        {
            get { return iErrorLocation; }
			set { iErrorLocation = value; }
        }

        public Int32 ErrorTyp
        {
            get { return iErrorTyp; }
			set { iErrorTyp = value; }
        }

        public Int32 AmbientCondition1
        {
            get { return iAmbientCondition1; }
			set { iAmbientCondition1 = value; }
        }

        public Int32 AmbientCondition2
        {
            get { return iAmbientCondition2; }
			set { iAmbientCondition2 = value; }
        }

        public Int32 AmbientCondition3
        {
            get { return iAmbientCondition3; }
			set { iAmbientCondition3 = value; }
        }

        public Int32 AmbientCondition4
        {
            get { return iAmbientCondition4; }
			set { iAmbientCondition4 = value; }
        }

        public Int32 Counter
        {
            get { return iCounter; }
			set { iCounter = value; }
        }

        public E200EventFrequency Frequency
        {
            get { return objEventFrequency; }
            set { objEventFrequency = value; }
        }

        /** \brief Konstruktor, initialisiert alle Variablen auf Error
         */
        public E200_EcuEvent()
        {
            // Constants.i32Error here means not yet read, so a caller checking for unfilled
            // entries must compare against this constant, not against zero.
            iErrorLocation = Constants.i32Error;
            iErrorTyp = Constants.i32Error;
            iAmbientCondition1 = Constants.i32Error;
            iAmbientCondition2 = Constants.i32Error;
            iAmbientCondition3 = Constants.i32Error;
            iAmbientCondition4 = Constants.i32Error;
            iCounter = Constants.i32Error;
            iPriority = Constants.i32Error;
            // Frequency is the one member not set to an error marker: a new event counts as Actual
            // until the code that fills it says otherwise.
            objEventFrequency = E200EventFrequency.Actual;
        }
    }
}
