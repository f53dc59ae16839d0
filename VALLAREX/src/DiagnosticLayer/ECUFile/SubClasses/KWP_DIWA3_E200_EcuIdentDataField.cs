/*
 * Holds the identification strings read from a control unit: serial number, supplier, hardware and
 * software versions, and several part and data-set numbers. Each string sits behind a get/set
 * property, some under a property name that differs from the name of the field behind it. The
 * constructor fills all nine with Constants.strNotAvailable and clears DataIsValid, so an unfilled
 * record can be recognised.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /** \brief Die Identdaten
     */
    public class KWP_DIWA3_E200_EcuIdentDataField : ECUField
    {
        private String strECUSerialNr;
        private String strSupplier;
        private String strTransmissionTyp;
        private String strHardware;
        private String strSoftware;
        private String strSoftwareInfo;
        private String strHalbzeugNr;
        private String strDataSetNr;
        private String strECUSachNr;

        public String ECUSerialNumber
        {
            get { return strECUSerialNr; }
            set { strECUSerialNr = value; }
        }
        
        public String Supplier
        {
            get { return strSupplier; }
            set { strSupplier = value; }
        }
        
        /// <summary>
        /// Reads and writes strTransmissionTyp. Like the other properties, it stores whatever it is
        /// given, null included, with no check.
        /// </summary>
        public String ComponentTransmissionVersion
        {
            get { return strTransmissionTyp; }
            set { strTransmissionTyp = value; }
        }
        
        public String HardwareInfo
        {
            get { return strHardware; }
            set { strHardware = value; }
        }
        
        public String SoftwareVersion
        {
            get { return strSoftware; }
            set { strSoftware = value; }
        }
        
        public String SoftwareInfo
        {
            get { return strSoftwareInfo; }
            set { strSoftwareInfo = value; }
        }
        
        public String SemiFinishedNumber
        {
            get { return strHalbzeugNr; }
            set { strHalbzeugNr = value; }
        }

        public String DataSetVersion
        {
            get { return strDataSetNr; }
            set { strDataSetNr = value; }
        }
        
        /// <summary>
        /// Backed by strECUSachNr, so a search for the field name will not find this property under
        /// the same word.
        /// </summary>
        public String TotalControlMatNr
        {
            get { return strECUSachNr; }
            set { strECUSachNr = value; }
        }

        /** \brief Der Konstruktor initialisiert alle Identdatenvariablen auf VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable
         */
        public KWP_DIWA3_E200_EcuIdentDataField()
        {
            this.strECUSerialNr = Constants.strNotAvailable;
            this.strSupplier = Constants.strNotAvailable;
            this.strTransmissionTyp = Constants.strNotAvailable;
            this.strHardware = Constants.strNotAvailable;
            this.strSoftware = Constants.strNotAvailable;
            this.strSoftwareInfo = Constants.strNotAvailable;
            this.strHalbzeugNr = Constants.strNotAvailable;
            this.strDataSetNr = Constants.strNotAvailable;
            this.strECUSachNr = Constants.strNotAvailable;
            // DataIsValid comes from ECUField and stays false here until the code that fills the
            // strings sets it; the placeholder values alone do not make the record valid.
            DataIsValid = false;
        }
    }
}
