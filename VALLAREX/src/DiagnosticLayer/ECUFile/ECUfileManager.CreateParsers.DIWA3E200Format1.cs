/*
 * Builds in-memory ECU file objects for DIWA.3 E200 and VIAB data from INI-style key/value
 * content. Each loader first fills the shared header fields (version, user, software, dataset,
 * format type, timestamp, project, hardware) from the manager's objIniFileAccess. It then passes
 * the body to a format-specific parser and copies that parser's results into the file object.
 * Project and hardware type come from the TheObject, TheHardware and TheSoftware keys. The nested
 * ECUfileParserDIWA3E200Format1 opens its own INI access in its constructor and reads every
 * section up front, so its getters only hand back cached results and can be called in any order.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region create KWP ECUFile and parser
        /// <summary>
        /// Builds a DIWA.3 E200 file object from content already held in memory rather than from a
        /// path on disk, so FilenameAlternativeString serves only as the display name.
        /// </summary>
        private KWP_DIWA3_E200_ECUFile LoadDIWA3_E200Data(string content, string FilenameAlternativeString)
        {
            KWP_DIWA3_E200_ECUFile objLoadedECUFile = new KWP_DIWA3_E200_ECUFile();
            objLoadedECUFile.BasicFilename = FilenameAlternativeString;
            // No path exists for in-memory content, so both path fields are set to empty strings
            // rather than derived from the name.
            objLoadedECUFile.BasicPath = "";
            objLoadedECUFile.FullPath = "";

            // Version is read from the BRAROLIA section by name, while User, Software and Dataset
            // use the first non-empty match of their key as found by GetMultiPossiblityValue.
            objLoadedECUFile.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            objLoadedECUFile.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            objLoadedECUFile.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            objLoadedECUFile.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            // This read passes no default, so a missing FormatType falls through to the standard
            // format below.
            string strFormatTyp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            // Only the exact string "2" selects the extended format, so "02", " 2", an empty
            // string or a missing value all give FormatTypStandard.
            if (strFormatTyp == "2") { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypExtended; }
            else { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypStandard; }

            objLoadedECUFile.DateTime = GetTimeDate();
            // GetECUFileProject calls GetECUFileHardware itself, so the hardware key is resolved
            // twice here.
            objLoadedECUFile.ProjectTyp = GetECUFileProject();
            objLoadedECUFile.HardwareTyp = GetECUFileHardware();

            // In both formats the DIWA.3 E200 parser is constructed from the in-memory content and
            // the same six results are copied, so the format only affects the FileFormat value
            // stored on the object.
            if (objLoadedECUFile.FileFormat == ECUfileFormat.FormatTypExtended)
            {                
                // The parser's constructor does all the reading, so the getters that follow only
                // return values it has already computed.
                ECUfileParserDIWA3E200Format1 objParser = new ECUfileParserDIWA3E200Format1(content, objLoadedECUFile.HardwareTyp, FilenameAlternativeString);
                objLoadedECUFile.IdentificationData = objParser.GetIdentificationData();
                objLoadedECUFile.EventMemoryData = objParser.GetEventMemoryData();
                objLoadedECUFile.AdaptionData = objParser.GetAdaptionData();
                objLoadedECUFile.RuntimeData = objParser.GetRuntimeData();

                objLoadedECUFile.GPS = objParser.GetGPSData();
                objLoadedECUFile.SmartBoxInfoData = objParser.GetSmartBoxData();
                
            }
            else
            {
                ECUfileParserDIWA3E200Format1 objParser = new ECUfileParserDIWA3E200Format1(content, objLoadedECUFile.HardwareTyp, FilenameAlternativeString);
                objLoadedECUFile.IdentificationData = objParser.GetIdentificationData();
                objLoadedECUFile.EventMemoryData = objParser.GetEventMemoryData();
                objLoadedECUFile.AdaptionData = objParser.GetAdaptionData();
                objLoadedECUFile.RuntimeData = objParser.GetRuntimeData();

                objLoadedECUFile.GPS = objParser.GetGPSData();
                objLoadedECUFile.SmartBoxInfoData = objParser.GetSmartBoxData();
            }

            // DataIsValid is set to true whatever the sub-results report, so callers must check
            // each part's own DataIsValid and ErrorCode to find out whether it loaded.
            objLoadedECUFile.DataIsValid = true;
            return objLoadedECUFile;            
        }

        /// <summary>
        /// Loads a VIAB file from the path held in strFilename, so the name, directory and full
        /// path all come from that one field.
        /// </summary>
        private KWP_VIAB_ECUFile LoadVIABData()
        {
            KWP_VIAB_ECUFile objLoadedECUFile = new KWP_VIAB_ECUFile();
            objLoadedECUFile.BasicFilename = System.IO.Path.GetFileName(strFilename);
            objLoadedECUFile.BasicPath = System.IO.Path.GetDirectoryName(strFilename);
            objLoadedECUFile.FullPath = strFilename;

            objLoadedECUFile.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            objLoadedECUFile.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            objLoadedECUFile.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            objLoadedECUFile.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);

            string strFormatTyp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strFormatTyp == "2") { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypExtended; }
            else { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypStandard; }

            objLoadedECUFile.DateTime = GetTimeDate();
            objLoadedECUFile.ProjectTyp = GetECUFileProject();
            objLoadedECUFile.HardwareTyp = GetECUFileHardware();

            // For the standard format no parser runs and every data part is a newly constructed
            // empty object, so callers never receive null parts from this method.
            if (objLoadedECUFile.FileFormat == ECUfileFormat.FormatTypStandard)
            {
                objLoadedECUFile.EventMemory = new KWP_VIAB_EcuEventDataField();
                objLoadedECUFile.IdentificationData = new KWP_VIAB_EcuIdentDataField();
                objLoadedECUFile.IdentificationDataScalingList = new KWP_VIAB_EcuIdentScalingDataField();
                objLoadedECUFile.SIDData = new KWP_VIAB_ECUSIDDataField();
                objLoadedECUFile.FRAMData = new FRAMData();
            }
            else
            {                
                // Only the extended format is parsed, and here the parser is given the file path
                // rather than content.
                ECUfileParserVIABFormat2 objParser = new ECUfileParserVIABFormat2(strFilename, objLoadedECUFile.HardwareTyp);
                objLoadedECUFile.EventMemory = objParser.GetEventMemory();
                objLoadedECUFile.IdentificationData = objParser.GetIdentificationData();
                objLoadedECUFile.IdentificationDataScalingList = objParser.GetIdentificationDataScalingList();
                objLoadedECUFile.SIDData = objParser.GetSIDData();
                objLoadedECUFile.FRAMData = objParser.GetFRAMData();
            }

            // DataIsValid is set to true in both branches, including the standard format, where
            // every part is empty.
            objLoadedECUFile.DataIsValid = true;
            return objLoadedECUFile;
        }

        /// <summary>
        /// Same as the path-based VIAB loader, except that it parses in-memory content and keeps
        /// FilenameAlternativeString as the name, with empty path fields.
        /// </summary>
        private KWP_VIAB_ECUFile LoadVIABData(string content, string FilenameAlternativeString)
        {
            KWP_VIAB_ECUFile objLoadedECUFile = new KWP_VIAB_ECUFile();
            objLoadedECUFile.BasicFilename = FilenameAlternativeString;
            objLoadedECUFile.BasicPath = "";
            objLoadedECUFile.FullPath = "";

            objLoadedECUFile.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            objLoadedECUFile.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            objLoadedECUFile.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            objLoadedECUFile.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);

            string strFormatTyp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strFormatTyp == "2") { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypExtended; }
            else { objLoadedECUFile.FileFormat = ECUfileFormat.FormatTypStandard; }

            objLoadedECUFile.DateTime = GetTimeDate();
            objLoadedECUFile.ProjectTyp = GetECUFileProject();
            objLoadedECUFile.HardwareTyp = GetECUFileHardware();

            if (objLoadedECUFile.FileFormat == ECUfileFormat.FormatTypStandard)
            {
                objLoadedECUFile.EventMemory = new KWP_VIAB_EcuEventDataField();
                objLoadedECUFile.IdentificationData = new KWP_VIAB_EcuIdentDataField();
                objLoadedECUFile.IdentificationDataScalingList = new KWP_VIAB_EcuIdentScalingDataField();
                objLoadedECUFile.SIDData = new KWP_VIAB_ECUSIDDataField();
                objLoadedECUFile.FRAMData = new FRAMData();
            }
            else
            {                
                // This parser constructor takes the content together with the display name, which
                // mirrors the DIWA.3 E200 content overload.
                ECUfileParserVIABFormat2 objParser = new ECUfileParserVIABFormat2(content, objLoadedECUFile.HardwareTyp, FilenameAlternativeString);
                objLoadedECUFile.EventMemory = objParser.GetEventMemory();
                objLoadedECUFile.IdentificationData = objParser.GetIdentificationData();
                objLoadedECUFile.IdentificationDataScalingList = objParser.GetIdentificationDataScalingList();
                objLoadedECUFile.SIDData = objParser.GetSIDData();
                objLoadedECUFile.FRAMData = objParser.GetFRAMData();
            }

            objLoadedECUFile.DataIsValid = true;
            return objLoadedECUFile;
        }

        #endregion

        /// <summary>
        /// Maps the TheObject value to a ProjectTyp by exact string match and returns NONE for any
        /// text not listed.
        /// </summary>
        private ProjectTyp GetECUFileProject()
        {            
            // The hardware type matters only for "DIWA.3", but it is resolved before the switch
            // whatever the object value is.
            ECUHardwareTyp HarwareTyp = GetECUFileHardware();
            switch (GetMultiPossiblityValue("TheObject"))
            {
                case "DIWA.5":
                    return ProjectTyp.DIWA_5;
                case "DIWA.5H":
                    return ProjectTyp.DIWA_5H;
                case "VIAB":
                    return ProjectTyp.VIAB;
                // DIWA.3 is split into two projects: E200, E200H4 or E200H5 hardware gives
                // DIWA_3_E2, and any other hardware, including Unknown, gives DIWA_3.
                case "DIWA.3":
                    if (HarwareTyp == ECUHardwareTyp.E200) { return ProjectTyp.DIWA_3_E2; }
                    else if (HarwareTyp == ECUHardwareTyp.E200H4) { return ProjectTyp.DIWA_3_E2; }
                    else if (HarwareTyp == ECUHardwareTyp.E200H5) { return ProjectTyp.DIWA_3_E2; }
                    else { return ProjectTyp.DIWA_3; }
                case "DIWAhybrid":
                    return ProjectTyp.DIWAhybrid;
                default:
                    return ProjectTyp.NONE;
            }            
        }
        /// <summary>
        /// Resolves the hardware type from TheHardware, or from a prefix of TheSoftware when
        /// TheHardware is empty or absent.
        /// </summary>
        private ECUHardwareTyp GetECUFileHardware()
        {
            string strValue = GetMultiPossiblityValue("TheHardware");

            // GetMultiPossiblityValue returns "" when no non-empty value exists, so this is the
            // fallback to the software string.
            if (strValue == "")
            {
                strValue = GetMultiPossiblityValue("TheSoftware");
                if (strValue != "")
                {
                    // The prefix is cut only when the first dash is at index 3 or later. For
                    // example, "E200-1234" has its dash at index 4 and becomes "E200", while
                    // "AB-1" keeps its full text and most likely ends as Unknown.
                    if (strValue.IndexOf('-') >= 3)
                    {
                        strValue = strValue.Substring(0, strValue.IndexOf('-'));
                    }
                }
            }

            // Apart from the E200 check, every test is an exact comparison, so extra text such as
            // "E300 " matches nothing and falls through to Unknown.
            if (strValue == "E300.1") { return ECUHardwareTyp.E300_1; }
            if (strValue == "E300") { return ECUHardwareTyp.E300; }
            if (strValue == "E310") { return ECUHardwareTyp.E310; }
            if (strValue == "E305") { return ECUHardwareTyp.E305; }
            // The H4 and H5 variants must be tested before the substring check below, because
            // "E200/H4" also contains "E200" and would otherwise be reported as plain E200.
            if (strValue == "E200/H4") { return ECUHardwareTyp.E200H4; }
            if (strValue == "E200/H5") { return ECUHardwareTyp.E200H5; }
            // This is a substring test, so any value that contains E200 anywhere, such as "E200-X"
            // or "XE200", maps to E200.
            if (strValue.IndexOf("E200") >= 0) { return ECUHardwareTyp.E200; }
            if (strValue == "M300") { return ECUHardwareTyp.M300; }
            return ECUHardwareTyp.Unknown;
        }
        /// <summary>
        /// Combines TheDate (year-month-day) and TheTime (hour:minute:second) into a DateTime, and
        /// returns DateTime ticks 0 when either is missing or cannot be used.
        /// </summary>
        private DateTime GetTimeDate()
        {
            string strTime = GetMultiPossiblityValue("TheTime");
            string strDate = GetMultiPossiblityValue("TheDate");
            try
            {
                // Each part is taken by index from a fresh split, so a missing part or a
                // non-numeric part throws and ends up in the catch below, which returns tick 0.
                int iTYear = System.Convert.ToInt32(strDate.Split(new char[] { '-' })[0]);
                int iTMonth = System.Convert.ToInt32(strDate.Split(new char[] { '-' })[1]);
                int iTDay = System.Convert.ToInt32(strDate.Split(new char[] { '-' })[2]);
                int iHour = System.Convert.ToInt32(strTime.Split(new char[] { ':' })[0]);
                int iMinute = System.Convert.ToInt32(strTime.Split(new char[] { ':' })[1]);
                int iSecond = System.Convert.ToInt32(strTime.Split(new char[] { ':' })[2]);
                // This range check is coarser than the rules of DateTime. For example, a date of
                // 2021-02-31 passes it, but the constructor then throws, and the catch turns that
                // into new DateTime(0) as well.
                if (((iTYear > 0) && (0 < iTMonth) && (iTMonth < 13) && (0 < iTDay) && (iTDay < 32)) 
                    && ((-1 < iHour) && (iHour < 25) && (-1 < iMinute) && (iMinute < 61) && (-1 < iSecond) && (iSecond < 61)))
                {
                    // On success, for example TheDate "2020-05-17" and TheTime "08:30:00", the
                    // result is 17 May 2020 08:30:00 with an unspecified DateTimeKind.
                    return new DateTime(iTYear, iTMonth, iTDay, iHour, iMinute, iSecond);
                }
                else { return new DateTime(0); }
            }
            catch
            {
                // Callers cannot tell a missing timestamp from an invalid one, because both become
                // DateTime(0).
                return new DateTime(0);
            }
        }

        /// <summary>
        /// Returns the value of the first item whose key equals Key and whose value is not empty,
        /// scanning the list that GetAllValues returns for section "" with ReplaceList. It returns
        /// "" if no item qualifies.
        /// </summary>
        private string GetMultiPossiblityValue(string Key)
        {
            string strResult = "";
            // The whole list is fetched again on every call, and no results are cached between the
            // header reads.
            List<IniItem> lstGetAllValues = objIniFileAccess.GetAllValues("", ReplaceList);
            foreach (IniItem item in lstGetAllValues)
            {
                // Items that match but have an empty value are skipped, so a later non-empty
                // duplicate of the same key can still supply the result.
                if ((item.Key == Key) && (item.Value != "")) { strResult = item.Value; break; }
            }
            return strResult;
        }
        /// <summary>
        /// Same search as the overload above, but a missing or all-empty key yields the supplied
        /// NotAvailableString instead of "".
        /// </summary>
        private string GetMultiPossiblityValue(string Key, string NotAvailableString)
        {
            string strResult = "";
            List<IniItem> lstGetAllValues = objIniFileAccess.GetAllValues("", ReplaceList);
            foreach (IniItem item in lstGetAllValues)
            {
                if ((item.Key == Key) && (item.Value != "")) { strResult = item.Value; break; }
            }

            if (strResult == "") { strResult = NotAvailableString; }
            return strResult;
        }


        internal partial class ECUfileParserDIWA3E200Format1
        {
            /// <summary>
            /// Each parser instance owns its own INI access, created in LoadECUFile, and shares
            /// none of the manager's state.
            /// </summary>
            private CIniFileAccess objIniFileAccess;
            private List<string> mReplaceList;
            private string strFilename = "";
            /// <summary>
            /// The hardware type is stored at construction time, and nothing in the event parsing
            /// shown here reads it.
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;
            /// <summary>
            /// "n.a." is passed as the default to every GetValue call, so a missing key in the
            /// section reads as this text rather than as empty.
            /// </summary>
            private string strNotAvailableString = "n.a.";

            /// <summary>
            /// These raw result fields, together with objGPS and objSmartBoxInfo, are filled once
            /// during construction and returned by the getters below.
            /// </summary>
            private KWP_DIWA3_E200_EcuIdentDataField objIdentificationDataRaw;
            private KWP_DIWA3_E200_EcuEventDataField objEventMemoryDataRaw;
            private KWP_DIWA3_E200_ECUAdaptionDataField objAdaptionDataRaw;
            private KWP_DIWA3_E200_EcuRuntimeDataField objRuntimeDataRaw;            
            
            private GPScoordinates objGPS;
            private SmartBoxInfo objSmartBoxInfo;
            
            #region Constructors

            /// <summary>
            /// Path-based constructor that reads the file named by Filename immediately, before the
            /// constructor returns.
            /// </summary>
            public ECUfileParserDIWA3E200Format1(string Filename, ECUHardwareTyp HardwareTyp)
            {
                strFilename = Filename;
                mHardwareTyp = HardwareTyp;
                LoadECUFile();
            }
            /// <summary>
            /// Content-based constructor: Content is parsed directly, and FilenameAlternativeString
            /// is stored only as the name.
            /// </summary>
            public ECUfileParserDIWA3E200Format1(string Content, ECUHardwareTyp HardwareTyp, string FilenameAlternativeString)
            {
                strFilename = FilenameAlternativeString;
                mHardwareTyp = HardwareTyp;
                LoadECUFile(Content);
            }
            #endregion

            #region Public Methods

            /// <summary>
            /// The getters perform no parsing; they return whatever LoadECUFile stored, which may
            /// be an error object made by a failed read.
            /// </summary>
            public GPScoordinates GetGPSData()
            {
                return objGPS;
            }
            public SmartBoxInfo GetSmartBoxData()
            {
                return objSmartBoxInfo;
            }
            public KWP_DIWA3_E200_EcuRuntimeDataField GetRuntimeData()
            {
                return objRuntimeDataRaw;
            }
            public KWP_DIWA3_E200_ECUAdaptionDataField GetAdaptionData()
            {
                return objAdaptionDataRaw;
            }
            public KWP_DIWA3_E200_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }
            public KWP_DIWA3_E200_EcuEventDataField GetEventMemoryData()
            {
                return objEventMemoryDataRaw;
            }

            #endregion

            /// <summary>
            /// Creates the INI access from the path, then fills every result field in a fixed
            /// order; the replace list must be built before any of the Read methods use it.
            /// </summary>
            private void LoadECUFile()
            {
                this.objIniFileAccess = new CIniFileAccess(strFilename);
                this.mReplaceList = new List<string>();
                // The replace list holds '[', ']' and the double-quote character, and it is handed
                // to every GetValue call in the Read methods.
                this.mReplaceList.Add("["); this.mReplaceList.Add("]"); this.mReplaceList.Add('"'.ToString());                

                // Each Read method handles its own failures, so a broken section gives an error
                // result for that section only and does not stop the others from loading.
                this.objIdentificationDataRaw = this.ReadIdentdata();
                this.objEventMemoryDataRaw = this.ReadEventData();
                this.objAdaptionDataRaw = this.ReadAdaptionData();
                this.objRuntimeDataRaw = this.ReadRuntimeData();

                this.objGPS = this.ReadGPSData();
                this.objSmartBoxInfo = this.ReadSmartBoxInfo();                
            }

            private void LoadECUFile(string Content)
            {
                // The second argument selects the content-based CIniFileAccess constructor instead
                // of the path-based one.
                this.objIniFileAccess = new CIniFileAccess(Content, false);                
                this.mReplaceList = new List<string>();
                this.mReplaceList.Add("["); this.mReplaceList.Add("]"); this.mReplaceList.Add('"'.ToString());

                this.objIdentificationDataRaw = this.ReadIdentdata();
                this.objEventMemoryDataRaw = this.ReadEventData();
                this.objAdaptionDataRaw = this.ReadAdaptionData();
                this.objRuntimeDataRaw = this.ReadRuntimeData();

                this.objGPS = this.ReadGPSData();
                this.objSmartBoxInfo = this.ReadSmartBoxInfo();                
            }
            
            /// <summary>
            /// Reads the identification values from the IdentMem section by their keys Ident8A to
            /// IdentB5. Any key that is absent becomes "n.a." and does not raise an error.
            /// </summary>
            private KWP_DIWA3_E200_EcuIdentDataField ReadIdentdata()
            {
                try
                {
                    // DataIsValid is true whenever no exception is thrown, even if every single
                    // field fell back to "n.a.".
                    return new KWP_DIWA3_E200_EcuIdentDataField()
                    {
                        Supplier = objIniFileAccess.GetValue("IdentMem", "Ident8A", strNotAvailableString, this.mReplaceList),
                        ECUSerialNumber = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, this.mReplaceList),
                        ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "Ident8E", strNotAvailableString, this.mReplaceList),
                        HardwareInfo = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, this.mReplaceList),
                        SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, this.mReplaceList),
                        SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, this.mReplaceList),
                        SemiFinishedNumber = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, this.mReplaceList),
                        DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, this.mReplaceList),
                        TotalControlMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, this.mReplaceList),
                        DataIsValid = true
                    };
                }
                catch(Exception ex)
                {
                    // The exception is logged and then replaced by an error object, so nothing
                    // propagates to the constructor.
                    StaticLog.Write(ex);
                    return CreateErrorIdentData();
                }
            }
            /// <summary>
            /// Fallback identification result in which every field reads "n.a.", flagged invalid
            /// with ECUFileDataCorrupt so callers can tell it apart from a file whose keys are all
            /// missing.
            /// </summary>
            private KWP_DIWA3_E200_EcuIdentDataField CreateErrorIdentData()
            {
                return new KWP_DIWA3_E200_EcuIdentDataField()
                {
                    DataSetVersion = strNotAvailableString,
                    TotalControlMatNr = strNotAvailableString,
                    ECUSerialNumber = strNotAvailableString,
                    HardwareInfo = strNotAvailableString,
                    SemiFinishedNumber = strNotAvailableString,
                    SoftwareInfo = strNotAvailableString,
                    SoftwareVersion = strNotAvailableString,
                    Supplier = strNotAvailableString,
                    ComponentTransmissionVersion = strNotAvailableString,
                    DataIsValid = false,
                    ErrorCode = SubClasses.ErrorHandling.ECUFileDataCorrupt
                };
            }
            /// <summary>
            /// Parses up to 20 event lines from the EventMem section and classifies each one by
            /// location and frequency into errors and notes.
            /// </summary>
            private KWP_DIWA3_E200_EcuEventDataField ReadEventData()
            {
                try
                {
                    KWP_DIWA3_E200_EcuEventDataField objEventData = new KWP_DIWA3_E200_EcuEventDataField();
                    // A missing EventAnz key yields "n.a.", which is not blank, so the conversion
                    // below throws a FormatException and the catch reports the data as corrupt.
                    string strEventAnz = objIniFileAccess.GetValue("EventMem", "EventAnz", strNotAvailableString, this.mReplaceList);
                    int iEventAnz = 0;
                    // A blank count is treated as zero events, whereas a non-numeric count ends in
                    // the catch.
                    if (strEventAnz.Trim() == "") { iEventAnz = 0; }
                    else { iEventAnz = System.Convert.ToInt32(objIniFileAccess.GetValue("EventMem", "EventAnz", strNotAvailableString, this.mReplaceList)); }
                    int iErrors = 0;
                    int iNotes = 0;
                    int iEvents = 0;
                    // A count from 1 to 20 is parsed, 0 gives a valid empty result, and a negative
                    // count or one above 20 gives an invalid result with UnknownError.
                    if ((iEventAnz > 0) && (iEventAnz <= 20))
                    {
                        objEventData.EventList = new List<E200_EcuEvent>();
                        for (int i = 1; i <= iEventAnz; i++)
                        {
                            // Event lines are numbered from Event1 to EventN; an absent line reads
                            // as "n.a." and is skipped by the length test below.
                            string strTempEvent = objIniFileAccess.GetValue("EventMem", "Event" + i.ToString(), strNotAvailableString, this.mReplaceList);
                            // Lines of 5 characters or fewer, including "n.a.", are skipped and
                            // are not counted in any total.
                            if (strTempEvent.Length > 5)
                            {
                                string[] strProperties = new string[10];
                                // The split is on single spaces, so a double space produces an
                                // empty token. At least 10 tokens are required; fewer throws
                                // IndexOutOfRange, and the catch then reports the whole section as
                                // corrupt.
                                strProperties = strTempEvent.Trim().Split(new char[] { ' ' });
                                E200_EcuEvent TempEvent = new E200_EcuEvent();
                                TempEvent.ErrorLocation = Converter.strHex2Int32(strProperties[0], Endian.big);
                                TempEvent.ErrorTyp = Converter.strHex2Int32(strProperties[1], Endian.big);
                                // Tokens 2 and 3, and likewise tokens 4 and 5, are joined as text
                                // before conversion, so each pair forms a single value rather than
                                // being added together.
                                TempEvent.AmbientCondition1 = Converter.strHex2Int32(strProperties[2] + strProperties[3], Endian.big);
                                TempEvent.AmbientCondition2 = Converter.strHex2Int32(strProperties[4] + strProperties[5], Endian.big);
                                TempEvent.AmbientCondition3 = Converter.strHex2Int32(strProperties[6], Endian.big);
                                TempEvent.AmbientCondition4 = Converter.strHex2Int32(strProperties[7], Endian.big);
                                TempEvent.Counter = Converter.strHex2Int32(strProperties[8], Endian.big);
                                // Token 9 is read only to classify the frequency and is not stored
                                // as a number.
                                int frq = Converter.strHex2Int32(strProperties[9], Endian.big);

                                // For example, frq 100 gives Sporadic and frq 200 gives
                                // SlackJoint, while 0, any value from 123 to 133, and 255 or above
                                // give Actual.
                                if ((frq > 0) && (frq < 123)) { TempEvent.Frequency = E200EventFrequency.Sporadic; }
                                else if ((frq > 133) && (frq < 255)) { TempEvent.Frequency = E200EventFrequency.SlackJoint; }
                                else { TempEvent.Frequency = E200EventFrequency.Actual; }

                                // These location lists are rebuilt for every event. They have no
                                // values in common and neither contains 0, which the Find checks
                                // below rely on.
                                List<int> Priority1List = new List<int>(new int[] { 21, 22, 23, 24, 25, 26, 31, 32, 33, 34, 35, 36 });
                                List<int> Priority2List = new List<int>(new int[] { 01, 02, 03, 04, 50, 51, 56, 57, 61, 62, 63, 64, 91, 92, 93, 94, 191, 192, 193, 194 });
                                TempEvent.Priority = 8;
                                // List.Find returns the matching element, or default(int), which
                                // is 0, when nothing matches, so a non-zero index means
                                // ErrorLocation is in the list.
                                int index = Priority1List.Find(
                                    delegate(int prio) { return prio.Equals(TempEvent.ErrorLocation);}
                                    );
                                // For example, ErrorLocation 21 sets priority 1 and counts as one
                                // error.
                                if(index != 0)
                                {
                                    TempEvent.Priority = 1;
                                    iErrors++; iEvents++;
                                }

                                index = Priority2List.Find(
                                    delegate(int prio) { return prio.Equals(TempEvent.ErrorLocation); }
                                    );
                                // Since the lists share no values, at most one of the two branches
                                // can match. For example, ErrorLocation 50 gives priority 2.
                                if(index != 0)
                                {
                                    TempEvent.Priority = 2;
                                    iErrors++; iEvents++;
                                }
                                // A location found in neither list, such as 7, keeps priority 8
                                // and is counted as a note, so every parsed event adds 1 to
                                // iEvents exactly once.
                                if(TempEvent.Priority == 8) { iNotes++; iEvents++; }


                                objEventData.EventList.Add(TempEvent);
                            }
                            // The totals are written after each loop pass, so once the loop ends
                            // they hold the counts for all events that were parsed.
                            objEventData.NumberOfEvents = iEvents;
                            objEventData.NumberOfErrors = iErrors;
                            objEventData.NumberOfNotes = iNotes;
                            objEventData.DataIsValid = true;
                        }
                    }
                    else if (iEventAnz == 0) { objEventData.NumberOfEvents = 0; objEventData.DataIsValid = true; }
                    else { objEventData.DataIsValid = false; objEventData.ErrorCode = SubClasses.ErrorHandling.UnknownError; }
                    // In the 0 case EventList is not assigned here, so callers should not rely on
                    // an empty list being present when NumberOfEvents is 0.
                    return objEventData;
                }
                catch { return new KWP_DIWA3_E200_EcuEventDataField() { ErrorCode = SubClasses.ErrorHandling.ECUFileDataCorrupt }; }
            }
        }

        
    }
}
