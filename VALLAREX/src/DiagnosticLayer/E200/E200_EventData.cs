/*
 * Holds the details of one diagnostic event from the E200 as settable properties. The constructor
 * fills every text field with Constants.strNotAvailable, both numeric fields with
 * Constants.i32Error and the validity flag with false, so a fresh object reports no data until a
 * caller assigns the values and sets DataIsValid.
 */
using System;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DiagnosticLayer.E200
{
    public class E200_EventData : E200_EcuEvent
    {
        /// <summary>
        /// Stays false unless a caller sets DataIsValid; assigning the other properties never
        /// changes it.
        /// </summary>
        private bool bDataIsValid;
        private string strFehlerort;
        private string strFehlerart;
        /// <summary>
        /// Holds an int despite its prefix; Constants.i32Error marks it as unset.
        /// </summary>
        private int strÖltemperatur;
        private int strMotordrehzahl;
        private string strBetriebszustand;
        private string strFehlerklasse;
        private string strEventHelpPage;

        public E200_EventData()
        {
            this.bDataIsValid = false;
            this.strFehlerort = Constants.strNotAvailable;
            this.strFehlerart = Constants.strNotAvailable;
            this.strÖltemperatur = Constants.i32Error;
            this.strMotordrehzahl = Constants.i32Error;
            this.strBetriebszustand = Constants.strNotAvailable;
            this.strFehlerklasse = Constants.strNotAvailable;
            this.strEventHelpPage = Constants.strNotAvailable;
        }


        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }

        public String Fehlerort
        {
            get { return strFehlerort; }
            set { strFehlerort = value;}
        }
        public String Fehlerart
        {
            get { return strFehlerart; }
            set { strFehlerart = value;}
        }
        /// <summary>
        /// Returns Constants.i32Error until a value is assigned, so callers should check for that
        /// value before using the temperature.
        /// </summary>
        public int Öltemperatur
        {
            get { return strÖltemperatur; }
            set { strÖltemperatur = value;}
        }
        public int Motordrehzahl
        {
            get { return strMotordrehzahl; }
            set { strMotordrehzahl = value;}
        }
        public String Betriebszustand
        {
            get { return strBetriebszustand; }
            set { strBetriebszustand = value;}
        }
        public String Fehlerklasse
        {
            get { return strFehlerklasse; }
            set { strFehlerklasse = value;}
        }
        public String EventHelpPage
        {
            get { return strEventHelpPage; }
            set { strEventHelpPage = value;}
        }
    }
}
