/*
 * Holds everything known about one E310 ECU as a plain data container. Compared with the E200
 * variant, it adds an integer software version and more typed sub-objects: an identification
 * scaling list, service, history, Scourcer, SID and data-set fields, and FRAM data, alongside
 * event memory, identification, runtime, adaption, GPS and SmartBox info. The constructor sets
 * only the text, timestamp, enum and validity members. Every sub-object reference stays null until
 * outside code assigns it through its property. Properties are unchecked pass-throughs, so the
 * object's consistency rests entirely on whoever populates it.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public class KWP_DIWA3_E310_ECUFile : ECUField
    {
        #region attributes

        private String strUser;
        private String strVersion;
        private String strBasicPath;
        private String strBasicFilename;
        private String strFullPath;

        private String strSoftware;
        private String strDataSet;
        /// <summary>
        /// Not set in the constructor, so it keeps the Int32 default of 0 until assigned. A value
        /// of 0 therefore cannot be told apart from a software version that was never read.
        /// </summary>
        private Int32 iSoftwareVersion;

        private DateTime dtDateTime;
        private ECUHardwareTyp mHardwareTyp;
        private ProjectTyp mProjectTyp;
        private ECUfileFormat mFileFormat;
        private ComProtocolTyp mProtocolTyp;

        /// <summary>
        /// None of the references from here through objSmartBoxInfo are created in the constructor.
        /// Each stays null until its property is set, and consumers have to check before
        /// dereferencing.
        /// </summary>
        private KWP_DIWA3_E310_EcuEventDataField objEventMemory;
        private KWP_DIWA3_E310_EcuIdentDataField objIdentificationData;
        /// <summary>
        /// An independent reference from objIdentificationData; assigning one leaves the other
        /// unchanged, so a caller that replaces the identification data must replace its scaling
        /// list separately if the two are meant to match.
        /// </summary>
        private KWP_DIWA3_E310_EcuIdentScalingDataField objIdentificationDataScalingList;
        private KWP_DIWA3_E310_ECURuntimeDataField objRuntimeData;
        private KWP_DIWA3_E310_ECUServiceDataField objServiceData;
        private KWP_DIWA3_E310_ECUHistoryDataField objHistoryData;
        private KWP_DIWA3_E310_ECUAdaptionDataField objAdaptionData;

        private KWP_DIWA3_E310_ECUScourcerDataField objScourcerData;
        private KWP_DIWA3_E310_ECUSIDDataField objSIDData;
        private KWP_DIWA3_E310_ECUDataSetDataField objDataSetData;

        private FRAMData objFRAMData;

        private GPScoordinates objGPScoordinates;
        private SmartBoxInfo objSmartBoxInfo;

        #endregion

        #region properties

        /// <summary>
        /// All properties here are direct field pass-throughs; setters accept null and perform no
        /// validation.
        /// </summary>
        public SmartBoxInfo SmartBoxInfoData { get { return this.objSmartBoxInfo; } set { this.objSmartBoxInfo = value; } }      

        public GPScoordinates GPS { get { return this.objGPScoordinates; } set { this.objGPScoordinates = value; } }

        public FRAMData FRAMData { get { return this.objFRAMData; } set { this.objFRAMData = value; } }

        public KWP_DIWA3_E310_ECUSIDDataField SIDData { get { return this.objSIDData; } set { this.objSIDData = value; } }

        public KWP_DIWA3_E310_ECUHistoryDataField HistoryData { get { return this.objHistoryData; } set { this.objHistoryData = value; } }

        public KWP_DIWA3_E310_ECUServiceDataField ServiceData { get { return this.objServiceData; } set { this.objServiceData = value; } }

        public KWP_DIWA3_E310_EcuEventDataField EventMemory { get { return this.objEventMemory; } set { this.objEventMemory = value; } }

        public KWP_DIWA3_E310_EcuIdentDataField IdentificationData { get { return this.objIdentificationData; } set { this.objIdentificationData = value; } }

        public KWP_DIWA3_E310_EcuIdentScalingDataField IdentificationDataScalingList { get { return this.objIdentificationDataScalingList; } set { this.objIdentificationDataScalingList = value; } }

        public KWP_DIWA3_E310_ECUAdaptionDataField AdaptionData { get { return this.objAdaptionData; } set { this.objAdaptionData = value; } }

        public KWP_DIWA3_E310_ECURuntimeDataField RuntimeData { get { return this.objRuntimeData; } set { this.objRuntimeData = value; } }

        public KWP_DIWA3_E310_ECUScourcerDataField ScourcerData { get { return this.objScourcerData; } set { this.objScourcerData = value; } }

        public KWP_DIWA3_E310_ECUDataSetDataField DataSetData { get { return this.objDataSetData; } set { this.objDataSetData = value; } }

        public String Software { get { return this.strSoftware; } set { this.strSoftware = value; } }
        /// <summary>
        /// Integer value kept next to the Software string. Nothing in this class keeps the two in
        /// step, so updating one leaves the other as it was.
        /// </summary>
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

        public KWP_DIWA3_E310_ECUFile()
            : base()
        {
            // Text fields begin as empty strings rather than null, so string operations on a fresh
            // object do not fail.
            this.strUser = "";
            this.strVersion = "";
            this.strBasicPath = "";
            this.strBasicFilename = "";
            this.strFullPath = "";
            this.strDataSet = "";
            this.strSoftware = "";
            // Set to the local time at construction; it only reflects a stored file's time once
            // the DateTime property is overwritten.
            this.dtDateTime = DateTime.Now;
            // Enum defaults mark an unfilled object as unknown hardware, no project, standard file
            // format and unknown protocol.
            this.mHardwareTyp = ECUHardwareTyp.Unknown;
            this.mProjectTyp = ProjectTyp.NONE;
            this.mFileFormat = ECUfileFormat.FormatTypStandard;
            this.mProtocolTyp = ComProtocolTyp.Unknown;

            // The DataIsValid flag comes from ECUField. It starts false here and this class never
            // sets it true, so loading code must set it once the data is complete.
            this.DataIsValid = false;
        }
        #endregion
    }
}
