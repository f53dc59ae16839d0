/*
 * Stores identification strings for a DIWA5 ECU in named blocks. The control system blocks are
 * hardware, software, data set, total control and loader; the component blocks are total control,
 * transmission and gear range selector. There is also a numeric OEMid and an OEM string. Each
 * property is a plain get/set over one field with no validation, parsing or conversion. The
 * constructor fills most strings with Constants.strNotAvailable and OEMid with
 * Constants.i32NotAvailable. The four loader strings and OEM are not set there and start as null.
 */
using System;
using System.Linq;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Class for saving the identification Object.
    /// It is used in EcuKwp classes.
    /// </summary>
    public class KWP_DIWA5_EcuIdentDataField : ECUField
    {
        //// Member Variablen fuer Controll System
        // Informations for the Hardware blog. 
        private String strCSHardwareVersion;
        /// <summary>
        /// Each control system block keeps its own version, material number, date and info strings.
        /// The hardware, software and data set blocks also keep an OEM number.
        /// </summary>
        private String strCSHardwareMatNr;
        private String strCSHardwareDate;
        private String strCSHardwareInfo;
        private String strCSHardwareOEMnumb;

        // Informations for the Software blog.
        private String strCSSoftwareVersion;
        private String strCSSoftwareMatNr;
        private String strCSSoftwareDate;
        private String strCSSoftwareInfo;
        private String strCSSoftwareOEMnumb;

        // Informations for the DataSet blog.
        private String strCSDataSetVersion;
        private String strCSDataSetMatNr;
        private String strCSDataSetDate;
        private String strCSDataSetInfo;
        private String strCSDataSetOEMnumb;

        // Informations for the TotalControl blog.
        private String strCSTotalControlVersion;
        /// <summary>
        /// The control system total control block has no OEM field of its own. Its OEM value lives
        /// in strCOMTotalControlOEMnumb below and is exposed as COMTotalControlOEM.
        /// </summary>
        private String strCSTotalControlMatNr;
        private String strCSTotalControlDate;
        private String strCSTotalControlInfo;
                                                    
        // Controllsystem Loader                    
        private String strCSLoaderVersion;
        /// <summary>
        /// The constructor does not initialise the loader strings, so LoaderVersion, LoaderMatNr,
        /// LoaderDate and LoaderInfo return null until they are assigned, unlike the other blocks.
        /// </summary>
        private String strCSLoaderMatNr;
        private String strCSLoaderDate;
        private String strCSLoaderInfo;

        /// <summary>
        /// The component blocks (total control, transmission and gear range selector) keep a serial
        /// number where the control system blocks keep an info string.
        /// </summary>
        private String strCOMTotalControlVersion;
        private String strCOMTotalControlMatNr;
        private String strCOMTotalControlDate;
        private String strCOMTotalControlSerialNr;
        private String strCOMTotalControlOEMnumb;

        private String strCOMTransmissionVersion;
        private String strCOMTransmissionMatNr;
        private String strCOMTransmissionDate;
        private String strCOMTransmissionSerialNr;

        private String strCOMGearRangeSelectorVersion;
        private String strCOMGearRangeSelectorMatNr;
        private String strCOMGearRangeSelectorDate;
        private String strCOMGearRangeSelectorSerialNr;

        /// <summary>
        /// OEMid is numeric and starts at Constants.i32NotAvailable. strOEM is a separate string
        /// that the constructor does not set, so it starts as null.
        /// </summary>
        private Int32 iOEMid;
        private string strOEM;




        /// <summary>
        /// OEM number (from DATF)
        /// </summary>
        public string OEM
        {
            // Returns null on a new instance, so callers that format or compare it need a null
            // check or a fallback.
            get { return strOEM; }
            set { strOEM = value; }
        }

        /// <summary>
        /// OEM number
        /// </summary>
        public Int32 OEMid
        {
            // Kept separate from the OEM string; the two setters do not update each other.
            get { return iOEMid; }
            set { iOEMid = value; }
        }

        /// <summary>
        /// Get and set Hardware oem number.
        /// </summary>
        public String HardwareOEM
        {
            // The Hardware properties map one-to-one onto the strCSHardware fields. Setting null
            // is accepted and replaces the Constants.strNotAvailable default.
            get { return strCSHardwareOEMnumb; }
            set { strCSHardwareOEMnumb = value; }
        }

        /// <summary>
        /// Get and set Hardware version number.
        /// </summary>
        public String HardwareVersion
        {
            get { return strCSHardwareVersion; }
            set { strCSHardwareVersion = value; }
        }

        /// <summary>
        /// Get and set Hardware material number.
        /// </summary>
        public String HardwareMatNr
        {
            // Material numbers are stored as strings, so leading zeros or separators survive
            // unchanged.
            get { return strCSHardwareMatNr; }
            set { strCSHardwareMatNr = value; }
        }

        /// <summary>
        /// Get and set Hardware date.
        /// </summary>
        public String HardwareDate
        {
            // Dates are raw strings with no parsing, so their format is whatever the caller
            // assigned.
            get { return strCSHardwareDate; }
            set { strCSHardwareDate = value; }
        }

        /// <summary>
        /// Get and set Hardware info.
        /// </summary>
        public String HardwareInfo
        {
            // The hardware info is free text, and no length limit is enforced here.
            get { return strCSHardwareInfo; }
            set { strCSHardwareInfo = value; }
        }


        /// <summary>
        /// Get and set Software oem number.
        /// </summary>
        public String SoftwareOEM
        {
            // The Software properties follow the same pattern over the strCSSoftware fields and
            // start at Constants.strNotAvailable.
            get { return strCSSoftwareOEMnumb; }
            set { strCSSoftwareOEMnumb = value; }
        }

        /// <summary>
        /// Get and set Software version number.
        /// </summary>
        public String SoftwareVersion
        {
            get { return strCSSoftwareVersion; }
            set { strCSSoftwareVersion = value; }
        }

        /// <summary>
        /// Get and set Software material number.
        /// </summary>
        public String SoftwareMatNr
        {
            get { return strCSSoftwareMatNr; }
            set { strCSSoftwareMatNr = value; }
        }

        /// <summary>
        /// Get and set Software date.
        /// </summary>
        public String SoftwareDate
        {
            get { return strCSSoftwareDate; }
            set { strCSSoftwareDate = value; }
        }

        /// <summary>
        /// Get and set Software info.
        /// </summary>
        public String SoftwareInfo
        {
            get { return strCSSoftwareInfo; }
            set { strCSSoftwareInfo = value; }
        }


        /// <summary>
        /// Get and set DataSet oem number.
        /// </summary>
        public String DataSetOEM
        {
            // The DataSet properties wrap the strCSDataSet fields. DataSetOEM starts at
            // Constants.strNotAvailable like the rest of the block.
            get { return strCSDataSetOEMnumb; }
            set { strCSDataSetOEMnumb = value; }
        }

        /// <summary>
        /// Get and set DataSet version number.
        /// </summary>
        public String DataSetVersion
        {
            get { return strCSDataSetVersion; }
            set { strCSDataSetVersion = value; }
        }

        /// <summary>
        /// Get and set DataSet material number.
        /// </summary>
        public String DataSetMatNr
        {
            get { return strCSDataSetMatNr; }
            set { strCSDataSetMatNr = value; }
        }

        /// <summary>
        /// Get and set DataSet date.
        /// </summary>
        public String DataSetDate
        {
            get { return strCSDataSetDate; }
            set { strCSDataSetDate = value; }
        }

        /// <summary>
        /// Get and set DataSet info.
        /// </summary>
        public String DataSetInfo
        {
            get { return strCSDataSetInfo; }
            set { strCSDataSetInfo = value; }
        }


        public String COMTotalControlOEM
        {
            // COMTotalControlOEM belongs to the component total control block, although it sits
            // among the control system TotalControl properties.
            get { return strCOMTotalControlOEMnumb; }
            set { strCOMTotalControlOEMnumb = value; }
        }

        /// <summary>
        /// Get and set TotalControl version number.
        /// </summary>
        public String TotalControlVersion
        {
            // TotalControlVersion, TotalControlMatNr, TotalControlDate and TotalControlInfo read
            // the control system strCSTotalControl fields. The ComponentTotalControl properties
            // read the strCOM fields instead.
            get { return strCSTotalControlVersion; }
            set { strCSTotalControlVersion = value; }
        }

        /// <summary>
        /// Get and set TotalControl material number.
        /// </summary>
        public String TotalControlMatNr
        {
            get { return strCSTotalControlMatNr; }
            set { strCSTotalControlMatNr = value; }
        }

        /// <summary>
        /// Get and set TotalControl date.
        /// </summary>
        public String TotalControlDate
        {
            get { return strCSTotalControlDate; }
            set { strCSTotalControlDate = value; }
        }

        /// <summary>
        /// Get and set TotalControl info.
        /// </summary>
        public String TotalControlInfo
        {
            get { return strCSTotalControlInfo; }
            set { strCSTotalControlInfo = value; }
        }




        /// <summary>
        /// Get and set Loader version number.
        /// </summary>
        public String LoaderVersion
        {
            // Returns null until set, because the constructor leaves strCSLoaderVersion
            // unassigned.
            get { return strCSLoaderVersion; }
            set { strCSLoaderVersion = value; }
        }

        /// <summary>
        /// Get and set Loader material number.
        /// </summary>
        public String LoaderMatNr
        {
            get { return strCSLoaderMatNr; }
            set { strCSLoaderMatNr = value; }
        }

        /// <summary>
        /// Get and set Loader date.
        /// </summary>
        public String LoaderDate
        {
            get { return strCSLoaderDate; }
            set { strCSLoaderDate = value; }
        }

        /// <summary>
        /// Get and set Loader info.
        /// </summary>
        public String LoaderInfo
        {
            get { return strCSLoaderInfo; }
            set { strCSLoaderInfo = value; }
        }



        public String ComponentTotalControlVersion
        {
            // The component total control values are stored separately from TotalControlVersion
            // and its siblings, so writing one never changes the other.
            get { return strCOMTotalControlVersion; }
            set { strCOMTotalControlVersion = value; }
        }

        public String ComponentTotalControlMatNr
        {
            get { return strCOMTotalControlMatNr; }
            set { strCOMTotalControlMatNr = value; }
        }

        public String ComponentTotalControlDate
        {
            get { return strCOMTotalControlDate; }
            set { strCOMTotalControlDate = value; }
        }

        public String ComponentTotalControlSerialNr
        {
            // The serial number of the component total control block; it starts as
            // Constants.strNotAvailable.
            get { return strCOMTotalControlSerialNr; }
            set { strCOMTotalControlSerialNr = value; }
        }



        public String ComponentTransmissionVersion
        {
            // The transmission component properties wrap the strCOMTransmission fields. This block
            // has no OEM or info field.
            get { return strCOMTransmissionVersion; }
            set { strCOMTransmissionVersion = value; }
        }

        public String ComponentTransmissionMatNr
        {
            get { return strCOMTransmissionMatNr; }
            set { strCOMTransmissionMatNr = value; }
        }

        public String ComponentTransmissionDate
        {
            get { return strCOMTransmissionDate; }
            set { strCOMTransmissionDate = value; }
        }

        public String ComponentTransmissionSerialNr
        {
            get { return strCOMTransmissionSerialNr; }
            set { strCOMTransmissionSerialNr = value; }
        }


        // GearRangeSelector
        public String ComponentGearRangeSelectorVersion
        {
            // The gear range selector component properties wrap the strCOMGearRangeSelector fields
            // and start at Constants.strNotAvailable.
            get { return strCOMGearRangeSelectorVersion; }
            set { strCOMGearRangeSelectorVersion = value; }
        }

        public String ComponentGearRangeSelectorMatNr
        {
            get { return strCOMGearRangeSelectorMatNr; }
            set { strCOMGearRangeSelectorMatNr = value; }
        }

        public String ComponentGearRangeSelectorDate
        {
            get { return strCOMGearRangeSelectorDate; }
            set { strCOMGearRangeSelectorDate = value; }
        }

        public String ComponentGearRangeSelectorSerialNr
        {
            get { return strCOMGearRangeSelectorSerialNr; }
            set { strCOMGearRangeSelectorSerialNr = value; }
        }



        //KONSTRUKTOR
        public KWP_DIWA5_EcuIdentDataField()
        {
            // OEMid gets the Int32 not-available constant, while the string fields below get
            // Constants.strNotAvailable.
            iOEMid = Constants.i32NotAvailable;




            // Each line sets one independent field, so their order has no effect. Nothing here
            // sets strCSLoader fields or strOEM, so those stay null.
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
            // strCOMTotalControlOEMnumb is set alongside the control system TotalControl fields
            // but backs COMTotalControlOEM.
            strCOMTotalControlOEMnumb = Constants.strNotAvailable;

            // The data set, software and hardware blocks each set all five of their fields,
            // including the OEM number.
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
        }
    }
}
