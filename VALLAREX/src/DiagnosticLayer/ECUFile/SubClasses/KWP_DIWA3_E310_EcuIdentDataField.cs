/*
 * Stores one ECU's identification data as a plain record of strings plus an integer OEM id. The
 * strings fall into two kinds of group. The CS groups (hardware, software, data set, total
 * control, loader) have version, material number, date and info entries. The COM groups (total
 * control, transmission, gear range selector) have version, material number, date and serial
 * number entries, and hardware, software, data set and COM total control also carry an OEM number.
 * The constructor sets every group string and the OEM id to the not-available values from
 * Constants, and each property reads or writes one backing field directly, with no validation or
 * conversion.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using System;
    using VALLAREX.BasisApplicationLayer.Defines;

    public class KWP_DIWA3_E310_EcuIdentDataField : ECUField
    {
        /// <summary>
        /// CS group strings: hardware, software and data set each have five entries including an
        /// OEM number, while total control and loader have four and no OEM number; the public
        /// properties for these drop the CS prefix.
        /// </summary>
        private string strCSHardwareVersion;
        private string strCSHardwareMatNr;
        private string strCSHardwareDate;
        private string strCSHardwareInfo;
        private string strCSHardwareOEMnumb;
        private string strCSSoftwareVersion;
        private string strCSSoftwareMatNr;
        private string strCSSoftwareDate;
        private string strCSSoftwareInfo;
        private string strCSSoftwareOEMnumb;
        private string strCSDataSetVersion;
        private string strCSDataSetMatNr;
        private string strCSDataSetDate;
        private string strCSDataSetInfo;
        private string strCSDataSetOEMnumb;
        private string strCSTotalControlVersion;
        private string strCSTotalControlMatNr;
        private string strCSTotalControlDate;
        private string strCSTotalControlInfo;
        private string strCSLoaderVersion;
        private string strCSLoaderMatNr;
        private string strCSLoaderDate;
        private string strCSLoaderInfo;
        /// <summary>
        /// COM group strings use a serial number in place of the info entry; only total control has
        /// an OEM number here, and its properties carry a Component prefix except
        /// COMTotalControlOEM.
        /// </summary>
        private string strCOMTotalControlVersion;
        private string strCOMTotalControlMatNr;
        private string strCOMTotalControlDate;
        private string strCOMTotalControlSerialNr;
        private string strCOMTotalControlOEMnumb;
        private string strCOMTransmissionVersion;
        private string strCOMTransmissionMatNr;
        private string strCOMTransmissionDate;
        private string strCOMTransmissionSerialNr;
        private string strCOMGearRangeSelectorVersion;
        private string strCOMGearRangeSelectorMatNr;
        private string strCOMGearRangeSelectorDate;
        private string strCOMGearRangeSelectorSerialNr;
        /// <summary>
        /// Set to Constants.i32NotAvailable by the constructor, so a caller can test it against
        /// that value to see whether an id was ever assigned.
        /// </summary>
        private Int32 iOEMid;
        /// <summary>
        /// Unlike every other field, not assigned in the constructor, so it stays null until the
        /// OEM setter is called; check for null rather than for Constants.strNotAvailable.
        /// </summary>
        private string strOEM;

        /// <summary>
        /// Plain pass-through to strOEM; returns null on a freshly constructed object.
        /// </summary>
        public string OEM
        {
            get { return strOEM; }
            set { strOEM = value; }
        }

        /// <summary>
        /// Pass-through with no range check; any Int32, including the not-available value, can be
        /// stored.
        /// </summary>
        public Int32 OEMid
        {
            get { return iOEMid; }
            set { iOEMid = value; }
        }

        /// <summary>
        /// Hardware group: the OEM property maps to strCSHardwareOEMnumb, the others to their
        /// matching CS hardware fields; a null assigned here replaces the not-available placeholder
        /// and is returned as is.
        /// </summary>
        public string HardwareOEM
        {
            get { return strCSHardwareOEMnumb; }
            set { strCSHardwareOEMnumb = value; }
        }

        public string HardwareVersion
        {
            get { return strCSHardwareVersion; }
            set { strCSHardwareVersion = value; }
        }

        public string HardwareMatNr
        {
            get { return strCSHardwareMatNr; }
            set { strCSHardwareMatNr = value; }
        }

        public string HardwareDate
        {
            get { return strCSHardwareDate; }
            set { strCSHardwareDate = value; }
        }

        public string HardwareInfo
        {
            get { return strCSHardwareInfo; }
            set { strCSHardwareInfo = value; }
        }

        /// <summary>
        /// Software group, same layout as the hardware group: OEM number, version, material number,
        /// date and info, each stored without checks.
        /// </summary>
        public string SoftwareOEM
        {
            get { return strCSSoftwareOEMnumb; }
            set { strCSSoftwareOEMnumb = value; }
        }

        public string SoftwareVersion
        {
            get { return strCSSoftwareVersion; }
            set { strCSSoftwareVersion = value; }
        }

        public string SoftwareMatNr
        {
            get { return strCSSoftwareMatNr; }
            set { strCSSoftwareMatNr = value; }
        }

        public string SoftwareDate
        {
            get { return strCSSoftwareDate; }
            set { strCSSoftwareDate = value; }
        }

        public string SoftwareInfo
        {
            get { return strCSSoftwareInfo; }
            set { strCSSoftwareInfo = value; }
        }

        /// <summary>
        /// Data set group: DataSetOEM maps to strCSDataSetOEMnumb and the other four to the CS data
        /// set fields.
        /// </summary>
        public string DataSetOEM
        {
            get { return strCSDataSetOEMnumb; }
            set { strCSDataSetOEMnumb = value; }
        }

        public string DataSetVersion
        {
            get { return strCSDataSetVersion; }
            set { strCSDataSetVersion = value; }
        }

        public string DataSetMatNr
        {
            get { return strCSDataSetMatNr; }
            set { strCSDataSetMatNr = value; }
        }

        public string DataSetDate
        {
            get { return strCSDataSetDate; }
            set { strCSDataSetDate = value; }
        }

        public string DataSetInfo
        {
            get { return strCSDataSetInfo; }
            set { strCSDataSetInfo = value; }
        }

        /// <summary>
        /// Sits among the CS properties but backs onto the COM total control OEM number,
        /// strCOMTotalControlOEMnumb; TotalControlVersion and its neighbours below read the CS
        /// fields instead, so the two total-control groups hold separate values.
        /// </summary>
        public string COMTotalControlOEM
        {
            get { return strCOMTotalControlOEMnumb; }
            set { strCOMTotalControlOEMnumb = value; }
        }

        /// <summary>
        /// CS total control group: version, material number, date and info, with no OEM entry of
        /// its own.
        /// </summary>
        public string TotalControlVersion
        {
            get { return strCSTotalControlVersion; }
            set { strCSTotalControlVersion = value; }
        }

        public string TotalControlMatNr
        {
            get { return strCSTotalControlMatNr; }
            set { strCSTotalControlMatNr = value; }
        }

        public string TotalControlDate
        {
            get { return strCSTotalControlDate; }
            set { strCSTotalControlDate = value; }
        }

        public string TotalControlInfo
        {
            get { return strCSTotalControlInfo; }
            set { strCSTotalControlInfo = value; }
        }

        /// <summary>
        /// Loader group: four CS entries with no OEM number; like the rest, each starts as the
        /// not-available string.
        /// </summary>
        public string LoaderVersion
        {
            get { return strCSLoaderVersion; }
            set { strCSLoaderVersion = value; }
        }

        public string LoaderMatNr
        {
            get { return strCSLoaderMatNr; }
            set { strCSLoaderMatNr = value; }
        }

        public string LoaderDate
        {
            get { return strCSLoaderDate; }
            set { strCSLoaderDate = value; }
        }

        public string LoaderInfo
        {
            get { return strCSLoaderInfo; }
            set { strCSLoaderInfo = value; }
        }

        /// <summary>
        /// COM total control group: these four plus COMTotalControlOEM make up the component's
        /// total control entries, kept apart from the CS total control properties above.
        /// </summary>
        public string ComponentTotalControlVersion
        {
            get { return strCOMTotalControlVersion; }
            set { strCOMTotalControlVersion = value; }
        }

        public string ComponentTotalControlMatNr
        {
            get { return strCOMTotalControlMatNr; }
            set { strCOMTotalControlMatNr = value; }
        }

        public string ComponentTotalControlDate
        {
            get { return strCOMTotalControlDate; }
            set { strCOMTotalControlDate = value; }
        }

        public string ComponentTotalControlSerialNr
        {
            get { return strCOMTotalControlSerialNr; }
            set { strCOMTotalControlSerialNr = value; }
        }

        /// <summary>
        /// Transmission component group: version, material number, date and serial number, with no
        /// OEM number.
        /// </summary>
        public string ComponentTransmissionVersion
        {
            get { return strCOMTransmissionVersion; }
            set { strCOMTransmissionVersion = value; }
        }

        public string ComponentTransmissionMatNr
        {
            get { return strCOMTransmissionMatNr; }
            set { strCOMTransmissionMatNr = value; }
        }

        public string ComponentTransmissionDate
        {
            get { return strCOMTransmissionDate; }
            set { strCOMTransmissionDate = value; }
        }

        public string ComponentTransmissionSerialNr
        {
            get { return strCOMTransmissionSerialNr; }
            set { strCOMTransmissionSerialNr = value; }
        }

        /// <summary>
        /// Gear range selector component group, same four entries as the transmission group.
        /// </summary>
        public string ComponentGearRangeSelectorVersion
        {
            get { return strCOMGearRangeSelectorVersion; }
            set { strCOMGearRangeSelectorVersion = value; }
        }

        public string ComponentGearRangeSelectorMatNr
        {
            get { return strCOMGearRangeSelectorMatNr; }
            set { strCOMGearRangeSelectorMatNr = value; }
        }

        public string ComponentGearRangeSelectorDate
        {
            get { return strCOMGearRangeSelectorDate; }
            set { strCOMGearRangeSelectorDate = value; }
        }

        public string ComponentGearRangeSelectorSerialNr
        {
            get { return strCOMGearRangeSelectorSerialNr; }
            set { strCOMGearRangeSelectorSerialNr = value; }
        }

        /// <summary>
        /// Sets all 36 group strings to Constants.strNotAvailable and OEMid to
        /// Constants.i32NotAvailable, so readers see a defined placeholder rather than null for
        /// every field except OEM; a new string field added above needs its own line here or it
        /// will start as null.
        /// </summary>
        public KWP_DIWA3_E310_EcuIdentDataField()
            : base()
        {
            // Assignment order here does not matter; each line touches a different field and none
            // reads another.
            iOEMid = Constants.i32NotAvailable;
            strCOMGearRangeSelectorSerialNr = Constants.strNotAvailable;
            strCOMGearRangeSelectorDate = Constants.strNotAvailable;
            strCOMGearRangeSelectorMatNr = Constants.strNotAvailable;
            strCOMGearRangeSelectorVersion = Constants.strNotAvailable;
            strCOMTransmissionSerialNr = Constants.strNotAvailable;
            strCOMTransmissionDate = Constants.strNotAvailable;
            strCOMTransmissionMatNr = Constants.strNotAvailable;
            strCOMTransmissionVersion = Constants.strNotAvailable;
            strCOMTotalControlSerialNr = Constants.strNotAvailable;
            strCOMTotalControlDate = Constants.strNotAvailable;
            strCOMTotalControlMatNr = Constants.strNotAvailable;
            strCOMTotalControlVersion = Constants.strNotAvailable;
            strCSTotalControlInfo = Constants.strNotAvailable;
            strCSTotalControlDate = Constants.strNotAvailable;
            strCSTotalControlMatNr = Constants.strNotAvailable;
            strCSTotalControlVersion = Constants.strNotAvailable;
            // The COM total control OEM number is set among the CS assignments; its position has
            // no effect on the result.
            strCOMTotalControlOEMnumb = Constants.strNotAvailable;
            strCSDataSetInfo = Constants.strNotAvailable;
            strCSDataSetDate = Constants.strNotAvailable;
            strCSDataSetMatNr = Constants.strNotAvailable;
            strCSDataSetVersion = Constants.strNotAvailable;
            strCSDataSetOEMnumb = Constants.strNotAvailable;
            strCSSoftwareInfo = Constants.strNotAvailable;
            strCSSoftwareDate = Constants.strNotAvailable;
            strCSSoftwareMatNr = Constants.strNotAvailable;
            strCSSoftwareVersion = Constants.strNotAvailable;
            strCSSoftwareOEMnumb = Constants.strNotAvailable;
            strCSHardwareInfo = Constants.strNotAvailable;
            strCSHardwareDate = Constants.strNotAvailable;
            strCSHardwareMatNr = Constants.strNotAvailable;
            strCSHardwareVersion = Constants.strNotAvailable;
            strCSHardwareOEMnumb = Constants.strNotAvailable;
            strCSLoaderVersion = Constants.strNotAvailable;
            strCSLoaderMatNr = Constants.strNotAvailable;
            strCSLoaderDate = Constants.strNotAvailable;
            strCSLoaderInfo = Constants.strNotAvailable;
        }
    }
}
