using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>
    /// class storage for system description identifier
    /// </summary>
    public class SystemDescriptionEntrie
    {

        /// <summary>
        /// Holds one entry of the system description list; every field starts as
        /// Constants.strNotAvailable so an entry never filled still reads as "not available" rather
        /// than null.
        /// </summary>
        private string strIdentifier;
        private string strDescription;
        private string strUnit;

        /// <summary>
        /// The three fields get the same marker, so a caller cannot tell an unset field from one
        /// set to that marker.
        /// </summary>
        public SystemDescriptionEntrie()
        {
            strDescription = Constants.strNotAvailable;
            strUnit = Constants.strNotAvailable;
            strIdentifier = Constants.strNotAvailable;
        }


        /// <summary>
        /// System description identifier description
        /// </summary>
        public string Description
        {
            get { return strDescription; }
            set { strDescription = value; }
        }

        /// <summary>
        /// System description identifier unit
        /// </summary>
        public string Unit
        {
            get { return strUnit; }
            set { strUnit = value; }
        }

        /// <summary>
        /// System description identifier name
        /// </summary>
        public string Identifier
        {
            get { return strIdentifier; }
            set { strIdentifier = value; }
        }
    }
}
