using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Holds the identification strings of a control unit: version, material number, date and info
    /// for hardware, software, data set, total control and loader, plus the component's total
    /// control data.
    /// </summary>
    public class KWP_VIAB_EcuIdentDataField : ECUField
    {
        #region definitions
        /// <summary>
        /// Electronic reference | CoreSystem | hardware version
        /// </summary>
        private string strCSHardwareVersion;

        /// <summary>
        /// Electronic reference | CoreSystem | hardware materialnumber
        /// </summary>
        private string strCSHardwareMatNr;

        /// <summary>
        /// Electronic reference | CoreSystem | hardware date
        /// </summary>
        private string strCSHardwareDate;

        /// <summary>
        /// Electronic reference | CoreSystem | hardware info
        /// </summary>
        private string strCSHardwareInfo;

        /// <summary>
        /// Electronic reference | CoreSystem | software version
        /// </summary>
        private string strCSSoftwareVersion;

        /// <summary>
        /// Electronic reference | CoreSystem | software materialnumber
        /// </summary>
        private string strCSSoftwareMatNr;

        /// <summary>
        /// Electronic reference | CoreSystem | software date
        /// </summary>
        private string strCSSoftwareDate;

        /// <summary>
        /// Electronic reference | CoreSystem | software info
        /// </summary>
        private string strCSSoftwareInfo;

        /// <summary>
        /// Electronic reference | CoreSystem | data set version
        /// </summary>
        private string strCSDataSetVersion;

        /// <summary>
        /// Electronic reference | CoreSystem | data set materialnumber
        /// </summary>
        private string strCSDataSetMatNr;

        /// <summary>
        /// Electronic reference | CoreSystem | data set date
        /// </summary>
        private string strCSDataSetDate;

        /// <summary>
        /// Electronic reference | CoreSystem | data set info
        /// </summary>
        private string strCSDataSetInfo;

        /// <summary>
        /// Electronic reference | CoreSystem | total control version
        /// </summary>
        private string strCSTotalControlVersion;

        /// <summary>
        /// Electronic reference | CoreSystem | total control materialnumber
        /// </summary>
        private string strCSTotalControlMatNr;

        /// <summary>
        /// Electronic reference | CoreSystem | total control date
        /// </summary>
        private string strCSTotalControlDate;

        /// <summary>
        /// Electronic reference | CoreSystem | total control info
        /// </summary>
        private string strCSTotalControlInfo;

        /// <summary>
        /// Electronic reference | CoreSystem | loader version
        /// </summary>
        private string strCSLoaderVersion;

        /// <summary>
        /// Electronic reference | CoreSystem | loader materialnumber
        /// </summary>
        private string strCSLoaderMatNr;

        /// <summary>
        /// Electronic reference | CoreSystem | loader date
        /// </summary>
        private string strCSLoaderDate;

        /// <summary>
        /// Electronic reference | CoreSystem | loader info
        /// </summary>
        private string strCSLoaderInfo;

        /// <summary>
        /// ElektronicComponent | total control version
        /// </summary>
        private string strCOMTotalControlVersion;

        /// <summary>
        /// ElektronicComponent | total control materialnumber
        /// </summary>
        private string strCOMTotalControlMatNr;

        /// <summary>
        /// ElektronicComponent | total control date
        /// </summary>
        private string strCOMTotalControlDate;

        /// <summary>
        /// ElektronicComponent | total control serialnumber
        /// </summary>
        private string strCOMTotalControlSerialNr;

        #endregion
        #region properties

        /// <summary>
        /// Electronic reference | CoreSystem | hardware version
        /// </summary>
        public string HardwareVersion
        {
            // Property names drop the CS prefix of their fields; the Component properties map to
            // the COM fields.
            get
            {
                return strCSHardwareVersion;
            }
            set
            {
                strCSHardwareVersion = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | hardware materialnumber
        /// </summary>
        public string HardwareMatNr
        {
            get
            {
                return strCSHardwareMatNr;
            }
            set
            {
                strCSHardwareMatNr = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | hardware date
        /// </summary>
        public string HardwareDate
        {
            get
            {
                return strCSHardwareDate;
            }
            set
            {
                strCSHardwareDate = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | hardware info
        /// </summary>
        public string HardwareInfo
        {
            get
            {
                return strCSHardwareInfo;
            }
            set
            {
                strCSHardwareInfo = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | software version
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                return strCSSoftwareVersion;
            }
            set
            {
                strCSSoftwareVersion = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | software materialnumber
        /// </summary>
        public string SoftwareMatNr
        {
            get
            {
                return strCSSoftwareMatNr;
            }
            set
            {
                strCSSoftwareMatNr = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | software date
        /// </summary>
        public string SoftwareDate
        {
            get
            {
                return strCSSoftwareDate;
            }
            set
            {
                strCSSoftwareDate = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | software info
        /// </summary>
        public string SoftwareInfo
        {
            get
            {
                return strCSSoftwareInfo;
            }
            set
            {
                strCSSoftwareInfo = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | data set version
        /// </summary>
        public string DataSetVersion
        {
            get
            {
                return strCSDataSetVersion;
            }
            set
            {
                strCSDataSetVersion = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | data set materialnumber
        /// </summary>
        public string DataSetMatNr
        {
            get
            {
                return strCSDataSetMatNr;
            }
            set
            {
                strCSDataSetMatNr = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | data set date
        /// </summary>
        public string DataSetDate
        {
            get
            {
                return strCSDataSetDate;
            }
            set
            {
                strCSDataSetDate = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | data set info
        /// </summary>
        public string DataSetInfo
        {
            get
            {
                return strCSDataSetInfo;
            }
            set
            {
                strCSDataSetInfo = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | total control version
        /// </summary>
        public string TotalControlVersion
        {
            get
            {
                return strCSTotalControlVersion;
            }
            set
            {
                strCSTotalControlVersion = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | total control materialnumber
        /// </summary>
        public string TotalControlMatNr
        {
            get
            {
                return strCSTotalControlMatNr;
            }
            set
            {
                strCSTotalControlMatNr = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | total control date
        /// </summary>
        public string TotalControlDate
        {
            get
            {
                return strCSTotalControlDate;
            }
            set
            {
                strCSTotalControlDate = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | total control info
        /// </summary>
        public string TotalControlInfo
        {
            get
            {
                return strCSTotalControlInfo;
            }
            set
            {
                strCSTotalControlInfo = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | loader version
        /// </summary>
        public string LoaderVersion
        {
            get
            {
                return strCSLoaderVersion;
            }
            set
            {
                strCSLoaderVersion = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | loader materialnumber
        /// </summary>
        public string LoaderMatNr
        {
            get
            {
                return strCSLoaderMatNr;
            }
            set
            {
                strCSLoaderMatNr = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | loader date
        /// </summary>
        public string LoaderDate
        {
            get
            {
                return strCSLoaderDate;
            }
            set
            {
                strCSLoaderDate = value;
            }
        }

        /// <summary>
        /// Electronic reference | CoreSystem | loader info
        /// </summary>
        public string LoaderInfo
        {
            get
            {
                return strCSLoaderInfo;
            }
            set
            {
                strCSLoaderInfo = value;
            }
        }

        /// <summary>
        /// ElektronicComponent | total control version
        /// </summary>
        public string ComponentTotalControlVersion
        {
            // Component properties map to the COM fields, not to the CS total control fields of
            // the same kind.
            get
            {
                return strCOMTotalControlVersion;
            }
            set
            {
                strCOMTotalControlVersion = value;
            }
        }

        /// <summary>
        /// ElektronicComponent | total control materialnumber
        /// </summary>
        public string ComponentTotalControlMatNr
        {
            get
            {
                return strCOMTotalControlMatNr;
            }
            set
            {
                strCOMTotalControlMatNr = value;
            }
        }

        /// <summary>
        /// ElektronicComponent | total control date
        /// </summary>
        public string ComponentTotalControlDate
        {
            get
            {
                return strCOMTotalControlDate;
            }
            set
            {
                strCOMTotalControlDate = value;
            }
        }

        /// <summary>
        /// ElektronicComponent | total control serialnumber
        /// </summary>
        public string ComponentTotalControlSerialNr
        {
            get
            {
                return strCOMTotalControlSerialNr;
            }
            set
            {
                strCOMTotalControlSerialNr = value;
            }
        }
        #endregion
#region constructor
        /// <summary>
        /// Every field starts as Constants.strNotAvailable, so any value not read from the unit
        /// shows as not available instead of null.
        /// </summary>
        public KWP_VIAB_EcuIdentDataField()
        {
            // Assignment order here has no effect; all twenty fields get the same value and none
            // depends on another.
            strCOMTotalControlSerialNr       = Constants.strNotAvailable;
            strCOMTotalControlDate           = Constants.strNotAvailable;
            strCOMTotalControlMatNr          = Constants.strNotAvailable;
            strCOMTotalControlVersion        = Constants.strNotAvailable;
            strCSTotalControlInfo            = Constants.strNotAvailable;
            strCSTotalControlDate            = Constants.strNotAvailable;
            strCSTotalControlMatNr           = Constants.strNotAvailable;
            strCSTotalControlVersion         = Constants.strNotAvailable;
            strCSDataSetInfo                 = Constants.strNotAvailable;
            strCSDataSetDate                 = Constants.strNotAvailable;
            strCSDataSetMatNr                = Constants.strNotAvailable;
            strCSDataSetVersion              = Constants.strNotAvailable;
            strCSSoftwareInfo                = Constants.strNotAvailable;
            strCSSoftwareDate                = Constants.strNotAvailable;
            strCSSoftwareMatNr               = Constants.strNotAvailable;
            strCSSoftwareVersion             = Constants.strNotAvailable;
            strCSHardwareInfo                = Constants.strNotAvailable;
            strCSHardwareDate                = Constants.strNotAvailable;
            strCSHardwareMatNr               = Constants.strNotAvailable;
            strCSHardwareVersion             = Constants.strNotAvailable;
        }
#endregion
    }
}
