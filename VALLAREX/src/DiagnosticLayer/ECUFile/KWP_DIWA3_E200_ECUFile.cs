/*
 * Holds everything known about one E200 ECU as a plain data container. It keeps text for user,
 * version, paths, software and data set, a timestamp, four enum classifications, and typed
 * sub-objects for identification, event memory, adaption and runtime data, plus GPS and SmartBox
 * info. Each member is reached through a get/set property with no checks, so outside code fills
 * the object piece by piece after construction. That code also decides when to set the DataIsValid
 * flag inherited from ECUField.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public class KWP_DIWA3_E200_ECUFile : ECUField
    {
        #region attributes

        private String strUser;
        private String strVersion;
        private String strBasicPath;
        private String strBasicFilename;
        private String strFullPath;
        private String strSoftware;
        private String strDataSet;
        private DateTime dtDateTime;
        private ECUHardwareTyp mHardwareTyp;
        private ProjectTyp mProjectTyp;
        private ECUfileFormat mFileFormat;
        private ComProtocolTyp mProtocolTyp;

        /// <summary>
        /// Like the other five reference fields below it, this field is not assigned in the
        /// constructor. It stays null until a caller sets the matching property, so readers have to
        /// check for null or assign it first.
        /// </summary>
        private KWP_DIWA3_E200_EcuIdentDataField objIdentificationData;
        private KWP_DIWA3_E200_EcuEventDataField objEventMemoryData;
        private KWP_DIWA3_E200_ECUAdaptionDataField objAdaptionData;
        private KWP_DIWA3_E200_EcuRuntimeDataField objRuntimedata;

        private GPScoordinates objGPScoordinates;
        private SmartBoxInfo objSmartBoxInfo;
        #endregion

        #region properties
        /// <summary>
        /// Each property below passes straight through to its field: the setter stores whatever it
        /// is given, null included, with no validation or change notification.
        /// </summary>
        public SmartBoxInfo SmartBoxInfoData { get { return this.objSmartBoxInfo; } set { this.objSmartBoxInfo = value; } }

        public GPScoordinates GPS { get { return this.objGPScoordinates; } set { this.objGPScoordinates = value; } }
        
        public KWP_DIWA3_E200_EcuRuntimeDataField RuntimeData { get { return this.objRuntimedata; } set { this.objRuntimedata = value; } }

        public KWP_DIWA3_E200_ECUAdaptionDataField AdaptionData { get { return this.objAdaptionData; } set { this.objAdaptionData = value; } }

        public KWP_DIWA3_E200_EcuEventDataField EventMemoryData { get { return this.objEventMemoryData; } set { this.objEventMemoryData = value; } }

        public KWP_DIWA3_E200_EcuIdentDataField IdentificationData { get { return this.objIdentificationData; } set { this.objIdentificationData = value; } }

        public String Software { get { return this.strSoftware; } set { this.strSoftware = value; } }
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

        public KWP_DIWA3_E200_ECUFile()
            : base()
        {
            // Text fields start as empty strings rather than null, so they can be compared or
            // concatenated before any real value is loaded.
            this.strUser = "";
            this.strVersion = "";
            this.strBasicPath = "";
            this.strBasicFilename = "";
            this.strFullPath = "";
            this.strSoftware = "";
            this.strDataSet = "";
            // Captures the local clock when the object is built; the value stays the construction
            // time unless the DateTime property is set afterwards.
            this.dtDateTime = DateTime.Now;
            // Enum fields start at their Unknown, NONE and standard-format members, so an object
            // that was never filled still reads as unclassified.
            this.mHardwareTyp = ECUHardwareTyp.Unknown;
            this.mProjectTyp = ProjectTyp.NONE;
            this.mFileFormat = ECUfileFormat.FormatTypStandard;
            this.mProtocolTyp = ComProtocolTyp.Unknown;

            // Flag inherited from ECUField. It starts false and nothing in this class sets it
            // true, so the code that loads the data has to flip it.
            this.DataIsValid = false;
        }
        #endregion
    }
}
