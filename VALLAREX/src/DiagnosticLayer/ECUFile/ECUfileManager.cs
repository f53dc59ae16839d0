/*
 * Reads an ECU file, either from disk by path or from text already in memory, and turns it into
 * one typed result object chosen by the file's project type. Each constructor sets strFilename,
 * then LoadECUFileManager builds the INI reader, asks for the project type and dispatches to the
 * matching loader. Each loader fills the header fields (name, path, version, user, software,
 * dataset, date, project, hardware) through that reader. Most loaders then hand the rest to a
 * parser class chosen by the FormatType key. The result is stored once in objECUFileData and
 * returned by GetECUData; it is null when the project is not recognized or anything inside the
 * dispatch throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region variables

        /// <summary>
        /// Holds three strings: an opening bracket, a closing bracket and a double quote. Each
        /// LoadECUFileManager overload creates a new list before the project type is read.
        /// </summary>
        List<string> ReplaceList;
        /// <summary>
        /// INI reader created at the start of each LoadECUFileManager overload. Every loader and
        /// lookup here reads keys through it, so it must exist before the project switch runs.
        /// </summary>
        CIniFileAccess objIniFileAccess;
        /// <summary>
        /// For the path constructor this is the real file path, used by Path.GetFileName,
        /// Path.GetDirectoryName and the path-based parsers. For the content constructor it holds
        /// the alternative name string instead.
        /// </summary>
        string strFilename;
        /// <summary>
        /// Result of the load: one of the KWP_* file types for a recognized project, or null for an
        /// unknown project or a caught exception. It is typed as object because each project
        /// produces a different type.
        /// </summary>
        object objECUFileData;
        /// <summary>
        /// Passed as the default argument to the Version, User, Software and Dataset lookups in
        /// every loader.
        /// </summary>
        string NotAvailableString = "n.a.";

        #endregion

        #region constructors

        /// <summary>
        /// Loads immediately. strFilename must be assigned first, because the reader and the
        /// path-based loaders both read it.
        /// </summary>
        public ECUfileManager(string Filename)
        {
            this.strFilename = Filename;
            LoadECUFileManager();
        }

        /// <summary>
        /// For ECU data already held in memory: Content is the file text and
        /// FilenameAlternativeString is used as the name. That name goes into strFilename and into
        /// BasicFilename of the result.
        /// </summary>
        public ECUfileManager(string Content, string FilenameAlternativeString)
        {
            this.strFilename = FilenameAlternativeString;
            LoadECUFileManager(Content, FilenameAlternativeString);
        }
        #endregion

        #region methods

        /// <summary>
        /// Returns whatever the constructor stored, possibly null. Callers cast it to the type
        /// matching the project, for example KWP_DIWA5_ECUFile for DIWA_5, KWP_DIWA5H_ECUFile for
        /// DIWA_5H and KWP_DIWAhybrid for DIWAhybrid.
        /// </summary>
        public object GetECUData()
        {
            return objECUFileData;
        }

        /// <summary>
        /// Path-based load. The reader is constructed before the try block, so an exception from
        /// CIniFileAccess leaves the constructor. Only failures from project detection onward are
        /// caught here.
        /// </summary>
        private void LoadECUFileManager()
        {
            objIniFileAccess = new CIniFileAccess(strFilename);
            ReplaceList = new List<string>();
            ReplaceList.Add("[");
            ReplaceList.Add("]");
            ReplaceList.Add("\"");

            // From here on, any exception from the project lookup, a loader or a parser is logged,
            // and the result becomes null instead of the exception propagating.
            try
            {
                // GetECUFileProject is called on this instance after objIniFileAccess has been
                // assigned. Each loader calls it again to fill its ProjectTyp field.
                Defines.ProjectTyp Pyp = GetECUFileProject();

                // Six project values have a loader; any other value of Defines.ProjectTyp lands in
                // default and leaves the result null without an exception.
                switch (Pyp)
                {
                    case Defines.ProjectTyp.DIWA_5:
                        objECUFileData = LoadDIWA5Data();
                        break;
                    case Defines.ProjectTyp.VIAB:
                        objECUFileData = LoadVIABData();
                        break;
                    // DIWA_3 is routed to the E310 loader and DIWA_3_E2 to the E200 loader, so the
                    // two share a generation name but produce different result types.
                    case Defines.ProjectTyp.DIWA_3:
                        objECUFileData = LoadDIWA3_E310Data();
                        break;
                    case Defines.ProjectTyp.DIWA_3_E2:
                        objECUFileData = LoadDIWA3_E200Data();
                        break;
                    case Defines.ProjectTyp.DIWAhybrid:
                        objECUFileData = LoadDIWAhybridData();
                        break;
                    case Defines.ProjectTyp.DIWA_5H:
                        objECUFileData = LoadDIWA5HData();
                        break;
                    default:
                        objECUFileData = null;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Only this path-based overload writes the exception to the log. In both overloads
                // the caller sees the failure only as a null from GetECUData.
                StaticLog.Write(ex);
                objECUFileData = null;
            }
        }

        /// <summary>
        /// Content-based load. The dispatch matches the path overload, but the reader is built from
        /// the given text. Each loader receives the text and the name instead of reading from
        /// strFilename.
        /// </summary>
        private void LoadECUFileManager(string content, string FilenameAlternativeString)
        {
            objIniFileAccess = new CIniFileAccess(content, false);
            ReplaceList = new List<string>();
            ReplaceList.Add("[");
            ReplaceList.Add("]");
            ReplaceList.Add("\"");

            // As in the path overload, an exception anywhere in the dispatch leaves objECUFileData
            // null.
            try
            {
                Defines.ProjectTyp Pyp = GetECUFileProject();

                switch (Pyp)
                {
                    case Defines.ProjectTyp.DIWA_5:
                        objECUFileData = LoadDIWA5Data(content, FilenameAlternativeString);
                        break;
                    case Defines.ProjectTyp.VIAB:
                        objECUFileData = LoadVIABData(content, FilenameAlternativeString);
                        break;
                    case Defines.ProjectTyp.DIWA_3:
                        objECUFileData = LoadDIWA3_E310Data(content, FilenameAlternativeString);
                        break;
                    case Defines.ProjectTyp.DIWA_3_E2:
                        objECUFileData = LoadDIWA3_E200Data(content, FilenameAlternativeString);
                        break;
                    case Defines.ProjectTyp.DIWAhybrid:
                        objECUFileData = LoadDIWAhybridData(content, FilenameAlternativeString);
                        break;
                    case Defines.ProjectTyp.DIWA_5H:
                        objECUFileData = LoadDIWA5HData(content, FilenameAlternativeString);
                        break;
                    default:
                        objECUFileData = null;
                        break;
                }
            }
            catch
            {
                // The exception is discarded without logging, so a failed content load can only be
                // detected by a null from GetECUData.
                objECUFileData = null;
            }
        }

        #region file loading

        /// <summary>
        /// Hybrid loader for a file on disk. It fills the header fields, then parses the body only
        /// when FormatType marks the file as extended; a standard file gets empty containers.
        /// </summary>
        private KWP_DIWAhybrid LoadDIWAhybridData()
        {
            KWP_DIWAhybrid DIWAhybridData = new KWP_DIWAhybrid();
            DIWAhybridData.BasicFilename = Path.GetFileName(strFilename);
            DIWAhybridData.BasicPath = Path.GetDirectoryName(strFilename);
            DIWAhybridData.FullPath = strFilename;
            DIWAhybridData.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWAhybridData.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWAhybridData.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWAhybridData.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            // Derived from the Software string read just above, so it must stay after that
            // assignment.
            DIWAhybridData.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWAhybridData.Software);

            // Only the exact text "2" selects the extended format. "1", " 2", an empty string or
            // any other returned value falls to the standard format.
            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWAhybridData.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWAhybridData.FileFormat = Defines.ECUfileFormat.FormatTypStandard;

            // HardwareTyp must be read before the parser is built, because the parser constructor
            // takes it as an argument.
            DIWAhybridData.DateTime = GetTimeDate();
            DIWAhybridData.ProjectTyp = GetECUFileProject();
            DIWAhybridData.HardwareTyp = GetECUFileHardware();

            if (DIWAhybridData.FileFormat == Defines.ECUfileFormat.FormatTypExtended)
            {
                // This constructor overload takes the file path, so the parser reads the file
                // named by strFilename.
                ECUfileParserDIWAhybridFormat2 ObjParser = new ECUfileParserDIWAhybridFormat2(strFilename, DIWAhybridData.HardwareTyp); 
                DIWAhybridData.EventMemory = ObjParser.GetEventMemory();
                DIWAhybridData.IdentificationData = ObjParser.GetIdentificationData();
                DIWAhybridData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWAhybridData.ServiceData = ObjParser.GetServiceData();
            }
            else
            {
                // Standard hybrid files are not parsed. Empty instances keep the four fields
                // non-null, and DataIsValid is still set true below.
                DIWAhybridData.EventMemory = new KWP_DIWAhybrid_EcuEventDataField();
                DIWAhybridData.IdentificationData = new KWP_DIWAhybrid_EcuIdentDataField();
                DIWAhybridData.IdentificationDataScalingList = new KWP_DIWAhybrid_EcuIdentScalingDataField();
                DIWAhybridData.ServiceData = new KWP_DIWAhybrid_ECUServiceDataField();
            }

            // DataIsValid is set true whenever the loader reaches its end. Any earlier failure
            // throws instead and ends as null in LoadECUFileManager.
            DIWAhybridData.DataIsValid = true;
            return DIWAhybridData;
        }

        /// <summary>
        /// Same steps as the path-based hybrid loader, but BasicPath and FullPath stay empty
        /// because no path exists. The extended parser receives the text together with the name.
        /// </summary>
        private KWP_DIWAhybrid LoadDIWAhybridData(string content, string FilenameAlternativeString)
        {
            KWP_DIWAhybrid DIWAhybridData = new KWP_DIWAhybrid();
            DIWAhybridData.BasicFilename = FilenameAlternativeString;
            DIWAhybridData.BasicPath = "";
            DIWAhybridData.FullPath = "";
            DIWAhybridData.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWAhybridData.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWAhybridData.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWAhybridData.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWAhybridData.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWAhybridData.Software);

            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWAhybridData.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWAhybridData.FileFormat = Defines.ECUfileFormat.FormatTypStandard;

            DIWAhybridData.DateTime = GetTimeDate();
            DIWAhybridData.ProjectTyp = GetECUFileProject();
            DIWAhybridData.HardwareTyp = GetECUFileHardware();

            if (DIWAhybridData.FileFormat == Defines.ECUfileFormat.FormatTypExtended)
            {
                // This three-argument parser constructor takes the content text, the hardware type
                // and the name, instead of a path.
                ECUfileParserDIWAhybridFormat2 ObjParser = new ECUfileParserDIWAhybridFormat2(content, DIWAhybridData.HardwareTyp, FilenameAlternativeString); 
                DIWAhybridData.EventMemory = ObjParser.GetEventMemory();
                DIWAhybridData.IdentificationData = ObjParser.GetIdentificationData();
                DIWAhybridData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWAhybridData.ServiceData = ObjParser.GetServiceData();
            }
            else
            {
                DIWAhybridData.EventMemory = new KWP_DIWAhybrid_EcuEventDataField();
                DIWAhybridData.IdentificationData = new KWP_DIWAhybrid_EcuIdentDataField();
                DIWAhybridData.IdentificationDataScalingList = new KWP_DIWAhybrid_EcuIdentScalingDataField();
                DIWAhybridData.ServiceData = new KWP_DIWAhybrid_ECUServiceDataField();
            }

            DIWAhybridData.DataIsValid = true;
            return DIWAhybridData;
        }

        /// <summary>
        /// DIWA_5 loader for a file on disk. Unlike the hybrid loader, both format values lead to a
        /// parser; they differ in the parser class and in where FRAMData comes from.
        /// </summary>
        private KWP_DIWA5_ECUFile LoadDIWA5Data()
        {
			KWP_DIWA5_ECUFile DIWA5Data = new KWP_DIWA5_ECUFile();
			DIWA5Data.BasicFilename = Path.GetFileName(strFilename);
			DIWA5Data.BasicPath = Path.GetDirectoryName(strFilename);
			DIWA5Data.FullPath = strFilename;
            DIWA5Data.Version =  objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWA5Data.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWA5Data.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA5Data.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA5Data.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA5Data.Software);

            // Same rule as the other loaders: only the exact text "2" gives FormatTypExtended.
            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWA5Data.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWA5Data.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
            
            DIWA5Data.DateTime = GetTimeDate();
            DIWA5Data.ProjectTyp = GetECUFileProject();
            DIWA5Data.HardwareTyp = GetECUFileHardware();
			
			// This tests the numeric value 0, not a member name. If FormatTypStandard is the
			// member with value 0, standard files take the Format1 parser and extended files the
			// Format2 parser; renumbering the enum would swap the branches.
			if (DIWA5Data.FileFormat == 0)
			{
				// The same parser object supplies every data block below, so it is built once and
				// queried in sequence.
				ECUfileParserDIWA5Format1 ObjParser = new ECUfileParserDIWA5Format1(strFilename, DIWA5Data.HardwareTyp);
				DIWA5Data.EventMemory = ObjParser.GetEventMemory();
				DIWA5Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA5Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5Data.ServiceData = ObjParser.GetServiceData();
                DIWA5Data.HistoryData = ObjParser.GetHistoryData();
                DIWA5Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA5Data.SIDData = ObjParser.GetSIDData();
                DIWA5Data.DataSetData = ObjParser.GetDataSetData();
                DIWA5Data.GPS = ObjParser.GetGPSData();
                // The Format1 branch takes no FRAM data from its parser. An empty FRAMData with
                // DataIsValid true, DataIsAvailable false and an empty CompleteFRAM gives
                // consumers an object instead of null.
                DIWA5Data.FRAMData = new FRAMData();
                DIWA5Data.FRAMData.DataIsValid = true;
                DIWA5Data.FRAMData.DataIsAvailable = false;
                DIWA5Data.FRAMData.CompleteFRAM = "";
                DIWA5Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
			}
			else
			{
				ECUfileParserDIWA5Format2 ObjParser = new ECUfileParserDIWA5Format2(strFilename, DIWA5Data.HardwareTyp);
                DIWA5Data.EventMemory = ObjParser.GetEventMemory();
                DIWA5Data.IdentificationData = ObjParser.GetIdentificationData();
                DIWA5Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5Data.ServiceData = ObjParser.GetServiceData();
                DIWA5Data.HistoryData = ObjParser.GetHistoryData();
                DIWA5Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA5Data.SIDData = ObjParser.GetSIDData();
                DIWA5Data.DataSetData = ObjParser.GetDataSetData();
                DIWA5Data.GPS = ObjParser.GetGPSData();
                // In the other branch FRAM data comes from the Format2 parser itself.
                DIWA5Data.FRAMData = ObjParser.GetFRAMData();
                DIWA5Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
			}
			
			DIWA5Data.DataIsValid = true;
			return DIWA5Data;
		}

		/// <summary>
		/// Content-based DIWA_5 loader: the steps match the path version, with empty BasicPath and
		/// FullPath and parsers built from the text plus the name.
		/// </summary>
		private KWP_DIWA5_ECUFile LoadDIWA5Data(string content, string FilenameAlternativeString)
		{
			KWP_DIWA5_ECUFile DIWA5Data = new KWP_DIWA5_ECUFile();
            DIWA5Data.BasicFilename = FilenameAlternativeString;
            DIWA5Data.BasicPath = "";
            DIWA5Data.FullPath = "";
			DIWA5Data.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
			DIWA5Data.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
			DIWA5Data.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
			DIWA5Data.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA5Data.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA5Data.Software);
			
			string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");
			
			if (strTemp == "2") DIWA5Data.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
			else DIWA5Data.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
			
			DIWA5Data.DateTime = GetTimeDate();
			DIWA5Data.ProjectTyp = GetECUFileProject();
			DIWA5Data.HardwareTyp = GetECUFileHardware();
			
			// Same numeric test against the enum value 0 as in the path version, so both versions
			// pick parsers the same way for the same FormatType.
			if (DIWA5Data.FileFormat == 0)
			{
				ECUfileParserDIWA5Format1 ObjParser = new ECUfileParserDIWA5Format1(content, DIWA5Data.HardwareTyp, FilenameAlternativeString);
				DIWA5Data.EventMemory = ObjParser.GetEventMemory();
				DIWA5Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA5Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA5Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5Data.ServiceData = ObjParser.GetServiceData();
                DIWA5Data.HistoryData = ObjParser.GetHistoryData();
                DIWA5Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA5Data.SIDData = ObjParser.GetSIDData();
                DIWA5Data.DataSetData = ObjParser.GetDataSetData();
                DIWA5Data.GPS = ObjParser.GetGPSData();
                // As in the path version, the Format1 branch builds an empty FRAMData marked valid
                // but not available.
                DIWA5Data.FRAMData = new FRAMData();
                DIWA5Data.FRAMData.DataIsValid = true;
                DIWA5Data.FRAMData.DataIsAvailable = false;
                DIWA5Data.FRAMData.CompleteFRAM = "";
                DIWA5Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
			}
			else
			{
				ECUfileParserDIWA5Format2 ObjParser = new ECUfileParserDIWA5Format2(content, DIWA5Data.HardwareTyp, FilenameAlternativeString);
				DIWA5Data.EventMemory = ObjParser.GetEventMemory();
				DIWA5Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA5Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA5Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5Data.ServiceData = ObjParser.GetServiceData();
                DIWA5Data.HistoryData = ObjParser.GetHistoryData();
                DIWA5Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA5Data.SIDData = ObjParser.GetSIDData();
                DIWA5Data.DataSetData = ObjParser.GetDataSetData();
                DIWA5Data.GPS = ObjParser.GetGPSData();
                DIWA5Data.FRAMData = ObjParser.GetFRAMData();
                DIWA5Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
			}
			
			DIWA5Data.DataIsValid = true;
			return DIWA5Data;
		}

        /// <summary>
        /// DIWA_5H loader for a file on disk. It has the same structure and field set as the DIWA_5
        /// loader but uses the DIWA5H parser classes and returns KWP_DIWA5H_ECUFile.
        /// </summary>
        private KWP_DIWA5H_ECUFile LoadDIWA5HData()
        {
            KWP_DIWA5H_ECUFile DIWA5HData = new KWP_DIWA5H_ECUFile();
            DIWA5HData.BasicFilename = Path.GetFileName(strFilename);
            DIWA5HData.BasicPath = Path.GetDirectoryName(strFilename);
            DIWA5HData.FullPath = strFilename;
            DIWA5HData.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWA5HData.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWA5HData.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA5HData.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA5HData.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA5HData.Software);

            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWA5HData.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWA5HData.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
            
            DIWA5HData.DateTime = GetTimeDate();
            DIWA5HData.ProjectTyp = GetECUFileProject();
            DIWA5HData.HardwareTyp = GetECUFileHardware();

            // The numeric comparison with 0 picks the Format1 parser for whichever format member
            // has value 0.
            if (DIWA5HData.FileFormat == 0)
            {
                ECUfileParserDIWA5HFormat1 ObjParser = new ECUfileParserDIWA5HFormat1(strFilename, DIWA5HData.HardwareTyp);
                DIWA5HData.EventMemory = ObjParser.GetEventMemory();
                DIWA5HData.IdentificationData = ObjParser.GetIdentificationData();
                DIWA5HData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5HData.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5HData.ServiceData = ObjParser.GetServiceData();
                DIWA5HData.HistoryData = ObjParser.GetHistoryData();
                DIWA5HData.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5HData.ScourcerData = ObjParser.GetScourcerData();
                DIWA5HData.SIDData = ObjParser.GetSIDData();
                DIWA5HData.DataSetData = ObjParser.GetDataSetData();
                DIWA5HData.GPS = ObjParser.GetGPSData();
                // The Format1 branch gets an empty FRAMData marked valid but not available,
                // matching the DIWA_5 loaders.
                DIWA5HData.FRAMData = new FRAMData();
                DIWA5HData.FRAMData.DataIsValid = true;
                DIWA5HData.FRAMData.DataIsAvailable = false;
                DIWA5HData.FRAMData.CompleteFRAM = "";
                DIWA5HData.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }
            else
            {
                ECUfileParserDIWA5HFormat2 ObjParser = new ECUfileParserDIWA5HFormat2(strFilename, DIWA5HData.HardwareTyp);
                DIWA5HData.EventMemory = ObjParser.GetEventMemory();
                DIWA5HData.IdentificationData = ObjParser.GetIdentificationData();
                DIWA5HData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5HData.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5HData.ServiceData = ObjParser.GetServiceData();
                DIWA5HData.HistoryData = ObjParser.GetHistoryData();
                DIWA5HData.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5HData.ScourcerData = ObjParser.GetScourcerData();
                DIWA5HData.SIDData = ObjParser.GetSIDData();
                DIWA5HData.DataSetData = ObjParser.GetDataSetData();
                DIWA5HData.GPS = ObjParser.GetGPSData();
                DIWA5HData.FRAMData = ObjParser.GetFRAMData();
                DIWA5HData.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }

            DIWA5HData.DataIsValid = true;
            return DIWA5HData;
        }

        /// <summary>
        /// Content-based DIWA_5H loader: empty BasicPath and FullPath, and both parser classes are
        /// constructed from the text, hardware type and name.
        /// </summary>
        private KWP_DIWA5H_ECUFile LoadDIWA5HData(string content, string FilenameAlternativeString)
        {
            KWP_DIWA5H_ECUFile DIWA5HData = new KWP_DIWA5H_ECUFile();
            DIWA5HData.BasicFilename = FilenameAlternativeString;
            DIWA5HData.BasicPath = "";
            DIWA5HData.FullPath = "";
            DIWA5HData.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWA5HData.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWA5HData.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA5HData.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA5HData.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA5HData.Software);

            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWA5HData.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWA5HData.FileFormat = Defines.ECUfileFormat.FormatTypStandard;

            DIWA5HData.DateTime = GetTimeDate();
            DIWA5HData.ProjectTyp = GetECUFileProject();
            DIWA5HData.HardwareTyp = GetECUFileHardware();

            if (DIWA5HData.FileFormat == 0)
            {
                ECUfileParserDIWA5HFormat1 ObjParser = new ECUfileParserDIWA5HFormat1(content, DIWA5HData.HardwareTyp, FilenameAlternativeString);
                DIWA5HData.EventMemory = ObjParser.GetEventMemory();
                DIWA5HData.IdentificationData = ObjParser.GetIdentificationData();
                DIWA5HData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5HData.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5HData.ServiceData = ObjParser.GetServiceData();
                DIWA5HData.HistoryData = ObjParser.GetHistoryData();
                DIWA5HData.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5HData.ScourcerData = ObjParser.GetScourcerData();
                DIWA5HData.SIDData = ObjParser.GetSIDData();
                DIWA5HData.DataSetData = ObjParser.GetDataSetData();
                DIWA5HData.GPS = ObjParser.GetGPSData();
                // Same empty FRAMData as in the path version, so either source gives the same FRAM
                // state for a Format1 file.
                DIWA5HData.FRAMData = new FRAMData();
                DIWA5HData.FRAMData.DataIsValid = true;
                DIWA5HData.FRAMData.DataIsAvailable = false;
                DIWA5HData.FRAMData.CompleteFRAM = "";
                DIWA5HData.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }
            else
            {
                ECUfileParserDIWA5HFormat2 ObjParser = new ECUfileParserDIWA5HFormat2(content, DIWA5HData.HardwareTyp, FilenameAlternativeString);
                DIWA5HData.EventMemory = ObjParser.GetEventMemory();
                DIWA5HData.IdentificationData = ObjParser.GetIdentificationData();
                DIWA5HData.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
                DIWA5HData.RuntimeData = ObjParser.GetRuntimeData();
                DIWA5HData.ServiceData = ObjParser.GetServiceData();
                DIWA5HData.HistoryData = ObjParser.GetHistoryData();
                DIWA5HData.AdaptionData = ObjParser.GetAdaptionData();
                DIWA5HData.ScourcerData = ObjParser.GetScourcerData();
                DIWA5HData.SIDData = ObjParser.GetSIDData();
                DIWA5HData.DataSetData = ObjParser.GetDataSetData();
                DIWA5HData.GPS = ObjParser.GetGPSData();
                DIWA5HData.FRAMData = ObjParser.GetFRAMData();
                DIWA5HData.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }

            DIWA5HData.DataIsValid = true;
            return DIWA5HData;
        }

		/// <summary>
		/// DIWA_3 (E310) loader for a file on disk. It fills the same header and data fields as the
		/// DIWA_5 loader, using the E310 parser classes; GPS is only assigned last in each branch.
		/// </summary>
		private KWP_DIWA3_E310_ECUFile LoadDIWA3_E310Data()
		{
			KWP_DIWA3_E310_ECUFile DIWA3E310Data = new KWP_DIWA3_E310_ECUFile();
			DIWA3E310Data.BasicFilename = Path.GetFileName(strFilename);
			DIWA3E310Data.BasicPath = Path.GetDirectoryName(strFilename);
			DIWA3E310Data.FullPath = strFilename;
            DIWA3E310Data.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWA3E310Data.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWA3E310Data.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA3E310Data.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA3E310Data.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA3E310Data.Software);

            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWA3E310Data.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWA3E310Data.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
            
            DIWA3E310Data.DateTime = GetTimeDate();
            DIWA3E310Data.ProjectTyp = GetECUFileProject();
            DIWA3E310Data.HardwareTyp = GetECUFileHardware();
			
			// Again the branch follows the numeric value 0 of FileFormat, not a named member.
			if (DIWA3E310Data.FileFormat == 0)
			{
				ECUfileParserDIWA3E310Format1 ObjParser = new ECUfileParserDIWA3E310Format1(strFilename, DIWA3E310Data.HardwareTyp);
				DIWA3E310Data.EventMemory = ObjParser.GetEventMemory();
				DIWA3E310Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA3E310Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA3E310Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E310Data.ServiceData = ObjParser.GetServiceData();
                DIWA3E310Data.HistoryData = ObjParser.GetHistoryData();
                DIWA3E310Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E310Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA3E310Data.SIDData = ObjParser.GetSIDData();
                DIWA3E310Data.DataSetData = ObjParser.GetDataSetData();
                // The Format1 branch gets an empty FRAMData marked valid but not available.
                DIWA3E310Data.FRAMData = new FRAMData();
                DIWA3E310Data.FRAMData.DataIsValid = true;
                DIWA3E310Data.FRAMData.DataIsAvailable = false;
                DIWA3E310Data.FRAMData.CompleteFRAM = "";
                DIWA3E310Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
                DIWA3E310Data.GPS = ObjParser.GetGPSData();
			}
			else
			{
				ECUfileParserDIWA3E310Format2 ObjParser = new ECUfileParserDIWA3E310Format2(strFilename, DIWA3E310Data.HardwareTyp);
				DIWA3E310Data.EventMemory = ObjParser.GetEventMemory();
				DIWA3E310Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA3E310Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA3E310Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E310Data.ServiceData = ObjParser.GetServiceData();
                DIWA3E310Data.HistoryData = ObjParser.GetHistoryData();
                DIWA3E310Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E310Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA3E310Data.SIDData = ObjParser.GetSIDData();
                DIWA3E310Data.DataSetData = ObjParser.GetDataSetData();
                DIWA3E310Data.FRAMData = ObjParser.GetFRAMData();
                DIWA3E310Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
                DIWA3E310Data.GPS = ObjParser.GetGPSData();
			}
			
			DIWA3E310Data.DataIsValid = true;
			return DIWA3E310Data;
		}

		/// <summary>
		/// Content-based E310 loader: the name fills BasicFilename, the paths stay empty, and the
		/// parsers are built from the text.
		/// </summary>
		private KWP_DIWA3_E310_ECUFile LoadDIWA3_E310Data(string content, string FilenameAlternativeString)
		{
			KWP_DIWA3_E310_ECUFile DIWA3E310Data = new KWP_DIWA3_E310_ECUFile();
            DIWA3E310Data.BasicFilename = FilenameAlternativeString;
            DIWA3E310Data.BasicPath = "";
            DIWA3E310Data.FullPath = "";
			DIWA3E310Data.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
			DIWA3E310Data.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
			DIWA3E310Data.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA3E310Data.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);
            DIWA3E310Data.SoftwareVersion = Helper.GetECUSoftwareVersionSerialized(DIWA3E310Data.Software);
			
			string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");
			
			if (strTemp == "2") DIWA3E310Data.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
			else DIWA3E310Data.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
			
			DIWA3E310Data.DateTime = GetTimeDate();
			DIWA3E310Data.ProjectTyp = GetECUFileProject();
			DIWA3E310Data.HardwareTyp = GetECUFileHardware();
			
			if (DIWA3E310Data.FileFormat == 0)
			{
				ECUfileParserDIWA3E310Format1 ObjParser = new ECUfileParserDIWA3E310Format1(content, DIWA3E310Data.HardwareTyp, FilenameAlternativeString);
				DIWA3E310Data.EventMemory = ObjParser.GetEventMemory();
				DIWA3E310Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA3E310Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA3E310Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E310Data.ServiceData = ObjParser.GetServiceData();
                DIWA3E310Data.HistoryData = ObjParser.GetHistoryData();
                DIWA3E310Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E310Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA3E310Data.SIDData = ObjParser.GetSIDData();
                DIWA3E310Data.DataSetData = ObjParser.GetDataSetData();
                // Same empty FRAMData as in the path-based E310 loader.
                DIWA3E310Data.FRAMData = new FRAMData();
                DIWA3E310Data.FRAMData.DataIsValid = true;
                DIWA3E310Data.FRAMData.DataIsAvailable = false;
                DIWA3E310Data.FRAMData.CompleteFRAM = "";
                DIWA3E310Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
                DIWA3E310Data.GPS = ObjParser.GetGPSData();
			}
			else
			{
				ECUfileParserDIWA3E310Format2 ObjParser = new ECUfileParserDIWA3E310Format2(content, DIWA3E310Data.HardwareTyp, FilenameAlternativeString);
				DIWA3E310Data.EventMemory = ObjParser.GetEventMemory();
				DIWA3E310Data.IdentificationData = ObjParser.GetIdentificationData();
				DIWA3E310Data.IdentificationDataScalingList = ObjParser.GetIdentificationDataScalingList();
				DIWA3E310Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E310Data.ServiceData = ObjParser.GetServiceData();
                DIWA3E310Data.HistoryData = ObjParser.GetHistoryData();
                DIWA3E310Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E310Data.ScourcerData = ObjParser.GetScourcerData();
                DIWA3E310Data.SIDData = ObjParser.GetSIDData();
                DIWA3E310Data.DataSetData = ObjParser.GetDataSetData();
                DIWA3E310Data.FRAMData = ObjParser.GetFRAMData();
                DIWA3E310Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
                DIWA3E310Data.GPS = ObjParser.GetGPSData();
			}
			
			DIWA3E310Data.DataIsValid = true;
			return DIWA3E310Data;
		}

        /// <summary>
        /// DIWA_3_E2 (E200) loader for a file on disk. It reads the header fields, then
        /// identification, event memory, adaption, runtime, GPS and smart box data from one parser;
        /// this result type has no service, history or FRAM assignments here.
        /// </summary>
        private KWP_DIWA3_E200_ECUFile LoadDIWA3_E200Data()
        {
            KWP_DIWA3_E200_ECUFile DIWA3E200Data = new KWP_DIWA3_E200_ECUFile();
            DIWA3E200Data.BasicFilename = Path.GetFileName(strFilename);
            DIWA3E200Data.BasicPath = Path.GetDirectoryName(strFilename);
            DIWA3E200Data.FullPath = strFilename;
            DIWA3E200Data.Version = objIniFileAccess.GetValue("BRAROLIA", "Version", NotAvailableString);
            DIWA3E200Data.User = GetMultiPossiblityValue("TheUser", NotAvailableString);
            DIWA3E200Data.Software = GetMultiPossiblityValue("TheSoftware", NotAvailableString);
            DIWA3E200Data.Dataset = GetMultiPossiblityValue("TheDataset", NotAvailableString);

            // FileFormat is still derived from FormatType and stored on the result, even though
            // the parser choice below does not depend on it.
            string strTemp = objIniFileAccess.GetValue("BRAROLIA", "FormatType");

            if (strTemp == "2") DIWA3E200Data.FileFormat = Defines.ECUfileFormat.FormatTypExtended;
            else DIWA3E200Data.FileFormat = Defines.ECUfileFormat.FormatTypStandard;
            
            DIWA3E200Data.DateTime = GetTimeDate();
            DIWA3E200Data.ProjectTyp = GetECUFileProject();
            DIWA3E200Data.HardwareTyp = GetECUFileHardware();
            
            // Both branches construct ECUfileParserDIWA3E200Format1 from the path and read the
            // same six parts, so extended and standard files produce the same data fields here.
            if (DIWA3E200Data.FileFormat == Defines.ECUfileFormat.FormatTypExtended)
            {
                ECUfileParserDIWA3E200Format1 ObjParser = new ECUfileParserDIWA3E200Format1(strFilename, DIWA3E200Data.HardwareTyp);
                DIWA3E200Data.IdentificationData = ObjParser.GetIdentificationData();
                DIWA3E200Data.EventMemoryData = ObjParser.GetEventMemoryData();
                DIWA3E200Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E200Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E200Data.GPS = ObjParser.GetGPSData();
                DIWA3E200Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }
            else
            {
                ECUfileParserDIWA3E200Format1 ObjParser = new ECUfileParserDIWA3E200Format1(strFilename, DIWA3E200Data.HardwareTyp);
                DIWA3E200Data.IdentificationData = ObjParser.GetIdentificationData();
                DIWA3E200Data.EventMemoryData = ObjParser.GetEventMemoryData();
                DIWA3E200Data.AdaptionData = ObjParser.GetAdaptionData();
                DIWA3E200Data.RuntimeData = ObjParser.GetRuntimeData();
                DIWA3E200Data.GPS = ObjParser.GetGPSData();
                DIWA3E200Data.SmartBoxInfoData = ObjParser.GetSmartBoxData();
            }

            // DataIsValid is set true once all six parser calls have returned without throwing.
            DIWA3E200Data.DataIsValid = true;
            return DIWA3E200Data;
        }
		#endregion
		#endregion methods
	}
}
