/*
 * Holds everything known about one hybrid ECU as a plain data container. It has a smaller set of
 * sub-objects than the E310 and DIWA5 containers: event memory, identification with a scaling
 * list, service, SID and FRAM data. It has no runtime, history, adaption, GPS or SmartBox members.
 * The constructor sets the text fields to empty, the timestamp to now, the enums to their unknown
 * defaults and DataIsValid to false, and leaves all sub-objects null. Outside code fills it
 * through unchecked get/set properties.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public class KWP_DIWAhybrid : ECUField
    {
        #region attributes

        private String strUser;
        private String strVersion;
        private String strBasicPath;
        private String strBasicFilename;
        private String strFullPath;
        private String strSoftware;
        /// <summary>
        /// Not assigned in the constructor, so it reads 0 until set; that value also covers the
        /// case where no version was ever read.
        /// </summary>
        private Int32 iSoftwareVersion;
        private String strDataSet;
        private DateTime dtDateTime;
        private ECUHardwareTyp mHardwareTyp;
        private ProjectTyp mProjectTyp;
        private ECUfileFormat mFileFormat;
        private ComProtocolTyp mProtocolTyp;

        /// <summary>
        /// These references, including objFRAMData, are left null by the constructor and only
        /// become usable once their properties are assigned.
        /// </summary>
        private KWP_DIWAhybrid_EcuEventDataField objEventMemory;
        private KWP_DIWAhybrid_EcuIdentDataField objIdentificationData;
        private KWP_DIWAhybrid_EcuIdentScalingDataField objIdentificationDataScalingList;
        /// <summary>
        /// Exposed under the property name ServiceData, not under a name matching the field.
        /// </summary>
        private KWP_DIWAhybrid_ECUServiceDataField objServiceDataList;
        private KWP_DIWAhybrid_ECUSIDDataField objSIDData;

        /// <summary>
        /// FRAM data is declared and initialised to null, but no property in this class exposes it,
        /// so nothing outside the class can read or set it.
        /// </summary>
        private FRAMData objFRAMData;

        #endregion

        #region properties

        /// <summary>
        /// Property setters below store the given value directly, null included, with no checks.
        /// </summary>
        public KWP_DIWAhybrid_ECUServiceDataField ServiceData { get { return this.objServiceDataList; } set { this.objServiceDataList = value; } }
        public KWP_DIWAhybrid_ECUSIDDataField SIDData { get { return this.objSIDData; } set { this.objSIDData = value; } }

        public KWP_DIWAhybrid_EcuEventDataField EventMemory { get { return this.objEventMemory; } set { this.objEventMemory = value; } }
        public KWP_DIWAhybrid_EcuIdentDataField IdentificationData { get { return this.objIdentificationData; } set { this.objIdentificationData = value; } }
        /// <summary>
        /// Independent of IdentificationData; a caller replacing one must replace the other
        /// separately if they are meant to match.
        /// </summary>
        public KWP_DIWAhybrid_EcuIdentScalingDataField IdentificationDataScalingList { get { return this.objIdentificationDataScalingList; } set { this.objIdentificationDataScalingList = value; } }

        public String Software { get { return this.strSoftware; } set { this.strSoftware = value; } }
        public Int32 SoftwareVersion { get { return this.iSoftwareVersion; } set { this.iSoftwareVersion = value; } }
        public String Dataset { get { return this.strDataSet; } set { this.strDataSet = value; } }

        public String User { get { return this.strUser; } set { this.strUser = value; } }
        public String Version { get { return this.strVersion; } set { this.strVersion = value; } }
        public String BasicPath { get { return this.strBasicPath; } set { this.strBasicPath = value; } }
        public String BasicFilename { get { return this.strBasicFilename; } set { this.strBasicFilename = value; } }
        public String FullPath { get { return this.strFullPath; } set { this.strFullPath = value; } }
        public DateTime DateTime { get { return this.dtDateTime; } set { this.dtDateTime = value; } }

        public ECUHardwareTyp HardwareTyp { get { return this.mHardwareTyp; } set { this.mHardwareTyp = value; } }
        public ProjectTyp ProjectTyp { get { return this.mProjectTyp; } set { this.mProjectTyp = value; } }
        public ECUfileFormat FileFormat { get { return this.mFileFormat; } set { this.mFileFormat = value; } }
        public ComProtocolTyp ProtocolTyp { get { return this.mProtocolTyp; } set { this.mProtocolTyp = value; } }

        #endregion

        #region constructor

        public KWP_DIWAhybrid()
            : base()
        {
            // Strings start empty rather than null, so they can be used in string operations
            // before any data is loaded.
            this.strUser = "";
            this.strVersion = "";
            this.strBasicPath = "";
            this.strBasicFilename = "";
            this.strFullPath = "";
            this.strDataSet = "";
            this.strSoftware = "";
            // Records the local time at construction and keeps it until the DateTime property is
            // overwritten.
            this.dtDateTime = DateTime.Now;
            this.mHardwareTyp = ECUHardwareTyp.Unknown;
            this.mProjectTyp = ProjectTyp.NONE;
            this.mFileFormat = ECUfileFormat.FormatTypStandard;
            this.mProtocolTyp = ComProtocolTyp.Unknown;

            // This flag is inherited from ECUField and starts false. This class never sets it
            // true; that is left to the code that fills the object.
            this.DataIsValid = false;
        }

        #endregion
    }
}
