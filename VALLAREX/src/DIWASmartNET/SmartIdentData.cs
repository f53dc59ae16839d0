/*
 * Holds identification texts for one unit: hardware, software, data set, transmission, ECU
 * identification, VIN, operator, bus number, registration number and a telephone number. Every
 * field starts at Constants.strNotAvailable, so a property never returns null unless a caller
 * assigns null, and a value still equal to that constant has not been set.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartIdentData : ECUField
    {
        private string strHardware = Constants.strNotAvailable;
        private string strSoftware = Constants.strNotAvailable;
        private string strDataSet = Constants.strNotAvailable;
        private string strTransmission = Constants.strNotAvailable;
        private string strECUIdent = Constants.strNotAvailable;
        /// <summary>
        /// Each setter stores the string as given, with no trimming, length or format check.
        /// </summary>
        private string strVIN = Constants.strNotAvailable;
        private string strOperator = Constants.strNotAvailable;
        private string strBusNr = Constants.strNotAvailable;
        /// <summary>
        /// Backs the RegistrationNr property; nothing else reads or writes this field.
        /// </summary>
        private string strlable = Constants.strNotAvailable;
        private string strGPRSTelNr = Constants.strNotAvailable;

        public SmartIdentData()
        {
            // DataIsValid from ECUField starts false, so a new object reads as not valid until the
            // code that fills the texts sets it.
            DataIsValid = false;
        }
        

        public string GPRSTelNr
        {
            set {strGPRSTelNr = value;}
            get{return strGPRSTelNr;}
        }

        public string Operator
        {
            set { strOperator = value; }
            get { return strOperator; }
        }
        
        public string BusNr
        {
            set { strBusNr = value; }
            get { return strBusNr; }
        }
        
        public string RegistrationNr
        {
            set { strlable = value; }
            get { return strlable; }
        }
        
        public string ECUIdentification
        {
            set { strECUIdent = value; }
            get { return strECUIdent; }
        }

        public string VIN
        {
            set { strVIN = value; }
            get { return strVIN; }
        }
        
        public string Hardware
        {
            set { strHardware = value; }
            get { return strHardware; }
        }

        public string Software
        {
            set { strSoftware = value; }
            get { return strSoftware; }
        }

        public string DataSet
        {
            set { strDataSet = value; }
            get { return strDataSet; }
        }
        
        public string Transmission
        {
            set { strTransmission = value; }
            get { return strTransmission;}
        } 
    }
}
