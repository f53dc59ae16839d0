using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>
    /// Class storage for event description identifier
    /// </summary>
    public class EventINIDesciprtionData
    {
        /// <summary>
        /// Starts as an empty list, not null, so callers can add entries at once; the setter still
        /// accepts null.
        /// </summary>
        List<SystemDescriptionEntrie> oaSystemDescription;

        /// <summary>
        /// Each text field defaults to Constants.strNotAvailable and the location number to
        /// Constants.i32NotAvailable, so an object returned for a missing file or a failed lookup
        /// still holds readable placeholders.
        /// </summary>
        private String strFehlerort;
        private int iFehlerort;
        private String strFehlerOrtCodeHex;
        private String strFehlerCodeHex;
        private String strFehlerartText;
        private String strMöglicheUrsache;
        private String strHandlungsanweisung;
        private String strSystemreaktion;
        private String strSetzbedingung;
        private String strPruefbedingung;
        private String strVersionsInfo;
        private String strHandlungsort;

        /// <summary>
        /// Starts false; only a completed lookup sets it true, so a freshly built object always
        /// reads as invalid.
        /// </summary>
        private bool bDataIsValid;

        public EventINIDesciprtionData()
        {
            oaSystemDescription = new List<SystemDescriptionEntrie>();
            strFehlerort = Constants.strNotAvailable;
            strFehlerOrtCodeHex = Constants.strNotAvailable;
            strFehlerCodeHex = Constants.strNotAvailable;
            strFehlerartText = Constants.strNotAvailable;
            strMöglicheUrsache = Constants.strNotAvailable;
            strHandlungsanweisung = Constants.strNotAvailable;
            strSystemreaktion = Constants.strNotAvailable;
            strSetzbedingung = Constants.strNotAvailable;
            strPruefbedingung = Constants.strNotAvailable;
            strVersionsInfo = Constants.strNotAvailable;
            strHandlungsort = Constants.strNotAvailable;
            iFehlerort = Constants.i32NotAvailable;
            bDataIsValid = false;
        }


        /// <summary>
        /// Object of a list with all System description informations.
        /// </summary>
        public List<SystemDescriptionEntrie> SystemDescription
        {
            // The setter accepts null, so readers should check for null before walking the list
            // rather than assume it is always present.
            get { return oaSystemDescription; }
            set { oaSystemDescription = value; }
        }

        /// <summary>
        /// Returns if the IniData informations are valid.
        /// </summary>
        public bool DataIsValid
        {
            // The flag is independent of the text fields; a valid object may still hold
            // placeholder or empty-marker texts for single keys.
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }

        /// <summary>
        /// Specifies the error location of the current error <br>
        /// (corresponds to 0000 to FFFF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer)
        /// </summary>
        public int LocationCode
        {
            // Holds the same location as LocationCodeHex in numeric form; both setters are
            // independent, so writing one does not update the other.
            get { return iFehlerort; }
            set { iFehlerort = value; }
        }

        /// <summary>
        /// Gets where these detected and descriped error (fault code) occured or where do you have to locate the fault.
        /// </summary>
        public String ToDoLocation
        {
            get { return strHandlungsort; }
            set { strHandlungsort = value; }
        }

        /// <summary>
        /// Specifies the error location of the current error <br>
        /// (corresponds to 0000 to FFFF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String/ hex-code form
        /// </summary>
        public String LocationCodeHex
        {
            get { return strFehlerOrtCodeHex; }
            set { strFehlerOrtCodeHex = value; }
        }


        /// <summary>
        /// Specifies the hex-code of the current error <br>
        /// (corresponds to 000000 to FFFFFF of the 19h or 18h<br>
        /// diagnostic message of the positive answer) in String/ hex-code form
        /// </summary>
        public String FaultCodeHex
        {
            // The six-digit hex code whose first four characters form LocationCodeHex; for example
            // "01A2F3" gives location "01A2".
            get { return strFehlerCodeHex; }
            set { strFehlerCodeHex = value; }
        }

        
        /// <summary>
        /// Specifies the error location of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String FaultLocation
        {
            get { return strFehlerort; }
            set { strFehlerort = value; }
        }

        /// <summary>
        /// Specifies the fault type of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String FaultType
        {
            get { return strFehlerartText; }
            set { strFehlerartText = value; }
        }

        /// <summary>
        /// Specifies the possible causes of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String PossibleCauses
        {
            get { return strMöglicheUrsache; }
            set { strMöglicheUrsache = value; }
        }

        /// <summary>
        /// Specifies the instructions of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String Instruction
        {
            get { return strHandlungsanweisung; }
            set { strHandlungsanweisung = value; }
        }

        /// <summary>
        /// Specifies the system response of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String SystemResponse
        {
            get { return strSystemreaktion; }
            set { strSystemreaktion = value; }
        }

        /// <summary>
        /// Specifies the set conditions of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String SetConditions
        {
            get { return strSetzbedingung; }
            set { strSetzbedingung = value; }
        }

        /// <summary>
        /// Specifies the test conditions of the current error <br>
        /// (corresponds to 00 to FF of the 19h or 18h<br> 
        /// diagnostic message of the positive answer) in String form
        /// </summary>
        public String TestConditions
        {
            get { return strPruefbedingung; }
            set { strPruefbedingung = value; }
        }

        /// <summary>
        /// Uses the same Constants.strNotAvailable default as the other text fields.
        /// </summary>
        public String VersionsInformation
        {
            get { return strVersionsInfo; }
            set { strVersionsInfo = value; }
        }
    }
}
