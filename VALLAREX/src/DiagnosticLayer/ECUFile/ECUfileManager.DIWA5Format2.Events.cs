/*
 * Loads a format-2 ECU file once, at construction, and keeps every decoded section in a field for
 * the public getters. Either constructor stores a name and the hardware type and then calls a
 * LoadECUFile overload. That overload opens the INI reader from a path or from in-memory text,
 * builds the shared replace list, reads the raw FRAM section and then calls the Read* methods in a
 * fixed order. ReadEventMemory sorts the event entries into per-category matrices of 93 columns
 * and catches every exception, so it returns an object instead of throwing.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager
    {
        /// <summary>
        /// Manages an ECU-File in Format2: *.PD2/*.TS8
        /// </summary>
        internal partial class ECUfileParserDIWA5Format2
        {
            #region local declarations

            /// <summary>
            /// Filename of ECU-File
            /// </summary>
            string strFilename = "";
            /// <summary>
            /// Shared INI reader used by every Read* method; it stays null until a LoadECUFile
            /// overload assigns it.
            /// </summary>
            CIniFileAccess objIniFileAccess = null;
            /// <summary>
            /// Handed to the GetValue lookups that accept a replace list; both load paths fill it
            /// with '[', ']' and '"'.
            /// </summary>
            List<string> mReplaceList;

            string strNotAvailableString = "n.a.";

            Defines.ECUHardwareTyp mHardwareTyp;

            /// <summary>
            /// This field and the section fields after it are each filled once during loading and
            /// then handed out unchanged by the matching getter.
            /// </summary>
            SubClasses.KWP_DIWA5_EcuEventDataField objEventMemoryRawData;

            SubClasses.KWP_DIWA5_EcuIdentDataField objIdentificationDataRaw;

            SubClasses.KWP_DIWA5_EcuIdentScalingDataField objIdentificationDataScalingList;

            SubClasses.KWP_DIWA5_ECURuntimeDataField objRuntimeData;

            SubClasses.KWP_DIWA5_ECUServiceDataField objServiceData;

            SubClasses.KWP_DIWA5_ECUHistoryDataField objHistoryData;

            SubClasses.KWP_DIWA5_ECUAdaptionDataField objAdaptionData;

            SubClasses.KWP_DIWA5_ECUScourcerDataField objScourcerData;

            SubClasses.KWP_DIWA5_ECUSIDDataField objSIDData;

            SubClasses.KWP_DIWA5_ECUDataSetDataField objDataSetData;

            SubClasses.FRAMData objFRAMData;

            /// <summary>
            /// Raw FRAM section; it is assigned before any Read* call during loading.
            /// </summary>
            SubClasses.FramRawData RawData;

            SubClasses.GPScoordinates objGPS;

            SubClasses.SmartBoxInfo objSmartBoxInfo;
            #endregion


            #region Constructors
            /// <summary>
            /// Initialize the ecu file manager in format 2
            /// </summary>
            /// <param name="Filename">Filename of the ECU - File</param>
            public ECUfileParserDIWA5Format2(string Filename, Defines.ECUHardwareTyp HardwareTyp)
            {
                // Loading runs inside the constructor, so a finished instance already holds all
                // decoded sections.
                strFilename = Filename;
                mHardwareTyp = HardwareTyp;
                LoadECUFile();
            }
            /// <summary>
            /// Initializes the ecu file manager in format 2
            /// </summary>
            /// <param name="content"></param>
            /// <param name="HardwareTyp"></param>
            /// <param name="FilenameAlternativeText"></param>
            public ECUfileParserDIWA5Format2(string content, Defines.ECUHardwareTyp HardwareTyp, string FilenameAlternativeText)
            {
                // content is the file text itself; FilenameAlternativeText only takes the place of
                // a path in strFilename.
                strFilename = FilenameAlternativeText;
                mHardwareTyp = HardwareTyp;
                LoadECUFile(content);
            }
            #endregion


            #region public functions
            /// <summary>
            /// Each getter returns the object built during construction; the file is not read
            /// again, so repeated calls return the same instance.
            /// </summary>
            public SubClasses.SmartBoxInfo GetSmartBoxData()
            {
                return objSmartBoxInfo;
            }
            /// <summary>
            /// Return GPS
            /// </summary> 
            /// <returns></returns>
            public SubClasses.GPScoordinates GetGPSData()
            {
                return objGPS;
            }

            /// <summary>
            /// Gets the fram data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.FRAMData GetFRAMData()
            {
                return objFRAMData;
            }

            /// <summary>
            /// Gets the event memory fault and error data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_EcuEventDataField GetEventMemory()
            {
                return objEventMemoryRawData;
            }

            /// <summary>
            /// Gets the identification data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }

            /// <summary>
            /// Gets the identification data scaling list.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return objIdentificationDataScalingList;
            }


            /// <summary>
            /// Gets the runtime data.
            /// </summary>
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECURuntimeDataField GetRuntimeData()
            {
                return objRuntimeData;
            }


            /// <summary>
            /// Gets the service data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUServiceDataField GetServiceData()
            {
                return objServiceData;
            }



            /// <summary>
            /// Gets the service/event history data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUHistoryDataField GetHistoryData()
            {
                return objHistoryData;
            }

            /// <summary>
            /// Gets the process Adaptions Data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUAdaptionDataField GetAdaptionData()
            {
                return objAdaptionData;
            }

            /// <summary>
            /// Gets the Scourcer Data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUScourcerDataField GetScourcerData()
            {
                return objScourcerData;
            }

            /// <summary>
            /// Gets the Safety ID Data.
            /// </summary>
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUSIDDataField GetSIDData()
            {
                return objSIDData;
            }

            /// <summary>
            /// Gets the datasets data.
            /// </summary> 
            /// <returns></returns>
            public SubClasses.KWP_DIWA5_ECUDataSetDataField GetDataSetData()
            {
                return objDataSetData;
            }
            #endregion


            #region local functions
            /// <summary>
            /// Load the ecu file in format2 from the specifing path
            /// </summary>
            private void LoadECUFile()
            {
                // Initialize Inifile-Parser
                this.objIniFileAccess = new CIniFileAccess(strFilename);

                // The replace list must exist before the Read* calls below, which pass it to
                // GetValue.
                this.mReplaceList = new List<string>();
                this.mReplaceList.Add("[");
                this.mReplaceList.Add("]");
                this.mReplaceList.Add("\"");

                RawData = new SubClasses.FramRawData();
                // Reads the FRAM section from the file path before the section readers below run.
                RawData = GetFRAMSection(strFilename, true);


                // Each Read* call queries the same INI reader and stores its result in the field
                // that its getter returns.
                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objRuntimeData = ReadRuntimeData();
                objServiceData = ReadServiceData();
                objHistoryData = ReadHistoryData();
                objAdaptionData = ReadAdaptionData();
                objScourcerData = ReadScourcerData();
                objSIDData = ReadSIDData();
                objDataSetData = ReadDataSetData();
                objFRAMData = ReadFRAMData();
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }


            /// <summary>
            /// Same sequence as the path overload, except that the INI reader and GetFRAMSection
            /// work from the text in content.
            /// </summary>
            private void LoadECUFile(string content)
            {
                // Initialize Inifile-Parser
                objIniFileAccess = new CIniFileAccess(content, false);

                mReplaceList = new List<string>();
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add("\"");
                RawData = new SubClasses.FramRawData();
                RawData = GetFRAMSection(content, true, false); 
                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objRuntimeData = ReadRuntimeData();
                objServiceData = ReadServiceData();
                objHistoryData = ReadHistoryData();
                objAdaptionData = ReadAdaptionData();
                objScourcerData = ReadScourcerData();
                objSIDData = ReadSIDData();
                objDataSetData = ReadDataSetData();
                objFRAMData = ReadFRAMData();
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }


            /// <summary>
            /// Read the entire event memory from the ecu file
            /// </summary>
            /// <returns>EcuEventDataField</returns>
            private SubClasses.KWP_DIWA5_EcuEventDataField ReadEventMemory()
            {
                // Any exception in the main path ends in the catch below, so this method never
                // throws. Such exceptions include a non-numeric count, an entry shorter than five
                // characters, or more than 93 values per entry.
                try
                {
                    //(in der Reihenfolge wie das Steuergerät speichert)
                    uint[,] arrEvent = new uint[10, 93];
                    // Each row holds one entry's decoded values, and column 92 holds the entry's
                    // 1-based position. They get one row for each entry of the section read below.
                    uint[,] arrError = new uint[10, 93];
                    uint[,] arrFault = new uint[10, 93];
                    uint[,] arrNote = new uint[10, 93];
                    uint[,] arrEW = new uint[10, 93];

                    string strHelp = "";
                    int intCurrentEvents = 0;
                    int intLibEvents = 0;
                    int intLastEvents = 0;
                    int intTypeByte = 0;
                    // intErrors, intFaults, intNotes and intEWs are the next free row of their own
                    // matrix and end up as its row count; intEvents counts all entries read.
                    int intErrors = 0;
                    int intFaults = 0;
                    int intNotes = 0;
                    int intEvents = 0;
                    int intEWs = 0;

                    // Set whenever EventMemLib has a count, which then selects that section below
                    // even if EventMem also has one.
                    bool isLibEventOnly = false;

                    // A missing key returns the "-1" default and leaves the count at 0; any other
                    // non-numeric text makes Convert.ToInt32 throw into the catch.
                    strHelp = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    if (strHelp != "-1")
                    {
                        intCurrentEvents = Convert.ToInt32(strHelp);
                    }

                    strHelp = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (strHelp != "-1")
                    {
                        intLastEvents = Convert.ToInt32(strHelp);
                    }

                    strHelp = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (strHelp != "-1")
                    {
                        intLibEvents = Convert.ToInt32(strHelp);
                        isLibEventOnly = true;
                    }

                    // An EventMemLib count of 0 ends with an empty result.
                    if (intLibEvents == 0)
                    {
                        // if there are old events: dont use libEvents.. (old behavior)
                        if (isLibEventOnly)
                        {
                            return CreateEmptyEventData();
                        }
                    }

                    // Without an EventMemLib count, a missing or zero EventMem count also gives an
                    // empty result; EventMemLast only feeds the status count.
                    if (intCurrentEvents == 0 && !isLibEventOnly)
                    {
                        return CreateEmptyEventData();
                    }

                    var sectionToUse = "EventMemLib";
                    var eventsToUse = intLibEvents;

                    if (!isLibEventOnly)
                    {
                        sectionToUse = "EventMem";
                        eventsToUse = intCurrentEvents;
                    }
                    // Math.Max keeps a negative count from giving an invalid array size; the loop
                    // below then runs zero times.
                    arrEvent = new uint[Math.Max(eventsToUse, 0), 93];
                    arrError = new uint[Math.Max(eventsToUse, 0), 93];
                    arrFault = new uint[Math.Max(eventsToUse, 0), 93];
                    arrNote = new uint[Math.Max(eventsToUse, 0), 93];
                    arrEW = new uint[Math.Max(eventsToUse, 0), 93];

                    // libCounter starts at 1 and rises by one for each entry read, in step with i
                    // + 1.
                    var libCounter = 1;

                    for (int i = 0; i < eventsToUse; i++)
                    {

                        // Entries are keyed Event1, Event2 and so on; a single missing entry
                        // rejects the whole section with error data instead of being skipped.
                        strHelp = objIniFileAccess.GetValue(
                                sectionToUse,
                                "Event" + (i + 1).ToString(),
                                "???",
                                mReplaceList);
                        if (strHelp != "???")
                        {
                            strHelp = strHelp.Trim();
                            // Every entry must start with the text "57 01"; otherwise the whole
                            // event memory is reported as corrupt.
                            if (strHelp.Substring(0, 5) != "57 01")
                            {
                                return CreateErrorEventData();
                            }
                            UInt32[] arrDataHelp = ConvertHexToDezEventData(strHelp);

                            // Value 5 is the type; anything outside 1..8 is treated as 8, so such
                            // an entry is counted as a note.
                            if (arrDataHelp[5] > 8 || arrDataHelp[5] < 1)
                            {
                                arrDataHelp[5] = 8;
                            }
                            //in arrEvents schreiben

                            // wenn es sich dabei um Error oder Fault handelt, dann auch noch
                            // das doppelte xD

                            intTypeByte = (int)arrDataHelp[5];

                            // The type picks the matrix: 1 or 2 errors, 3 or 4 faults, 5, 6 or 8
                            // notes, 7 early warnings; every entry also goes into arrEvent.
                            // Example: types 1, 7, 3 give error row 0 with position 1,
                            // early-warning row 0 with position 2 and fault row 0 with position 3.
                            for (int z = 0; z < arrDataHelp.Length; z++)
                            {
                                arrEvent[i, z] = (uint)(arrDataHelp[z]);
                                arrEvent[i, 92] = (uint)(i + 1);

                                if (intTypeByte == 1 || intTypeByte == 2)
                                {
                                    arrError[intErrors, z] = (uint)(arrDataHelp[z]);
                                    arrError[intErrors, 92] = (uint)(i + 1);
                                }
                                if (intTypeByte == 3 || intTypeByte == 4)
                                {
                                    arrFault[intFaults, z] = (uint)(arrDataHelp[z]);
                                    arrFault[intFaults, 92] = (uint)(i + 1);
                                }
                                if (intTypeByte == 5 || intTypeByte == 6 || intTypeByte == 8)
                                {
                                    arrNote[intNotes, z] = (uint)(arrDataHelp[z]);
                                    arrNote[intNotes, 92] = (uint)(i + 1);
                                }
                                if (intTypeByte == 7)
                                {
                                    arrEW[intEWs, z] = (uint)(arrDataHelp[z]);
                                    arrEW[intEWs, 92] = (uint)libCounter;
                                }

                                // intEvents equals i here, because any entry that is not read
                                // makes the method return early, so this writes the same row and
                                // position as the arrEvent write above.
                                arrEvent[intEvents, z] = (uint)(arrDataHelp[z]);
                                arrEvent[intEvents, 92] = (uint)libCounter;
                            }

                            // A category counter rises only after the row is complete, so it
                            // points at the free row for the next entry of that type.
                            libCounter += 1;
                            intEvents += 1;
                            if (intTypeByte == 1 || intTypeByte == 2) { intErrors += 1; }
                            if (intTypeByte == 3 || intTypeByte == 4) { intFaults += 1; }
                            if (intTypeByte == 5 || intTypeByte == 6 || intTypeByte == 8) { intNotes += 1; }
                            if (intTypeByte == 7) { intEWs += 1; }
                        }
                        else
                        {
                            return CreateErrorEventData();
                        }
                    }

                    // Aus den deklarierten (10) Speicherplätzen die tasächlichen Platzhalter heraussuchen
                    // und in einem neuen Array speichern
                    SubClasses.KWP_DIWA5_EcuEventDataField thisRawData = new SubClasses.KWP_DIWA5_EcuEventDataField();
                    thisRawData.NumberOfErrors = Convert.ToUInt32(intErrors);
                    thisRawData.NumberOfFaults = Convert.ToUInt32(intFaults);
                    thisRawData.NumberOfNotes = Convert.ToUInt32(intNotes);
                    thisRawData.NumberOfEvents = Convert.ToUInt32(intEvents);
                    thisRawData.NumberOfEarlyWarnings = Convert.ToUInt32(intEWs);
                    // Convert.ToUInt32 throws on a negative count, which sends a negative EventMem
                    // count to the catch.
                    thisRawData.StatusNumberOfCurrentEvents = Convert.ToUInt32(intCurrentEvents);
                    thisRawData.StatusNumberOfLastEvents = Convert.ToUInt32(intLastEvents);
                    // StatusNumberOfLibEvents receives the number of entries read, whichever
                    // section they came from.
                    thisRawData.StatusNumberOfLibEvents = Convert.ToUInt32(intEvents);
                    // The result matrices are sized to the exact counts, so a category without
                    // entries gets zero rows.
                    thisRawData.ArrayOfEvents = new uint[intEvents, 93];
                    thisRawData.ArrayOfErrors = new uint[intErrors, 93];
                    thisRawData.ArrayOfFaults = new uint[intFaults, 93];
                    thisRawData.ArrayOfNotes = new uint[intNotes, 93];
                    thisRawData.ArrayOfEarlyWarnings = new uint[intEWs, 93];

                    // Every category count is at most intEvents, so one loop over intEvents copies
                    // every matrix, and each z < count guard stops at that matrix's own size.
                    for (int z = 0; z < intEvents; z++)
                    {
                        for (int u = 0; u < 93; u++)
                        {
                            thisRawData.ArrayOfEvents[z, u] = arrEvent[z, u];
                            if (z < intFaults)
                            {
                                thisRawData.ArrayOfFaults[z, u] = arrFault[z, u];
                            }
                            if (z < intErrors)
                            {
                                thisRawData.ArrayOfErrors[z, u] = arrError[z, u];
                            }
                            if (z < intNotes)
                            {
                                thisRawData.ArrayOfNotes[z, u] = arrNote[z, u];
                            }
                            if (z < intEWs)
                            {
                                thisRawData.ArrayOfEarlyWarnings[z, u] = arrEW[z, u];
                            }
                        }
                    }
                    thisRawData.DataIsValid = true;
                    return thisRawData;
                }
                catch (Exception ex)
                {
                    // The exception is logged, then a second attempt checks for a single empty
                    // event before the data is reported as corrupt.
                    BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);

                    try
                    {
                        int intCurrentEvents2 = 0;
                        string strHelp = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                        if (strHelp != "-1")
                        {
                            intCurrentEvents2 = Convert.ToInt32(strHelp);
                        }

                        // Only an EventMem count of exactly 1 gets this second look; any other
                        // count ends as error data.
                        if (intCurrentEvents2 == 1)
                        {

                            // try to check if OneEvent is a NoError Event
                            strHelp = objIniFileAccess.GetValue("EventMemLib", "Event1", "???", mReplaceList);
                            // Commas are turned into spaces, so an Event1 made only of commas and
                            // spaces counts as empty; a missing Event1 returns "???", which does
                            // not.
                            strHelp = strHelp.Replace(',', ' ');
                            strHelp = strHelp.Trim();

                            if (strHelp.Trim() == "")
                            {
                                // This valid empty result uses zero-row arrays, whereas
                                // CreateEmptyEventData leaves the arrays null.
                                var retVal = new SubClasses.KWP_DIWA5_EcuEventDataField();
                                retVal.NumberOfErrors = 0;
                                retVal.NumberOfFaults = 0;
                                retVal.NumberOfNotes = 0;
                                retVal.NumberOfEvents = 0;
                                retVal.NumberOfEarlyWarnings = 0;
                                retVal.StatusNumberOfCurrentEvents = 0;
                                retVal.StatusNumberOfLastEvents = 0;
                                retVal.StatusNumberOfLibEvents = 0;
                                retVal.ArrayOfEvents = new uint[0, 93];
                                retVal.ArrayOfErrors = new uint[0, 93];
                                retVal.ArrayOfFaults = new uint[0, 93];
                                retVal.ArrayOfNotes = new uint[0, 93];
                                retVal.ArrayOfEarlyWarnings = new uint[0, 93];
                                retVal.DataIsValid = true;

                                return retVal;
                            }
                        }
                        return CreateErrorEventData();
                    }
                    catch (Exception ex2)
                    {
                        // A failure during the second attempt, such as a non-numeric count, is
                        // logged and also reported as corrupt data.
                        BasisApplicationLayer.IO.Logging.StaticLog.Write(ex2);
                        return CreateErrorEventData();
                    }
                }
            }


            /// <summary>
            /// Creates an empty EventData Objekt
            /// </summary>
            /// <returns></returns>
            private SubClasses.KWP_DIWA5_EcuEventDataField CreateEmptyEventData()
            {
                // All counts are 0 and all five arrays are null rather than zero-length, yet
                // DataIsValid is true, so indexing an array of this result throws.
                UInt32[,] arrEvent = null;

                SubClasses.KWP_DIWA5_EcuEventDataField thisRawData = new SubClasses.KWP_DIWA5_EcuEventDataField();
                thisRawData.NumberOfErrors = 0;
                thisRawData.NumberOfEvents = 0;
                thisRawData.NumberOfFaults = 0;
                thisRawData.NumberOfNotes = 0;
                thisRawData.NumberOfEarlyWarnings = 0;
                thisRawData.StatusNumberOfCurrentEvents = 0;
                thisRawData.StatusNumberOfLastEvents = 0;
                thisRawData.StatusNumberOfLibEvents = 0;
                thisRawData.ArrayOfErrors = arrEvent;
                thisRawData.ArrayOfEvents = arrEvent;
                thisRawData.ArrayOfFaults = arrEvent;
                thisRawData.ArrayOfNotes = arrEvent;
                thisRawData.ArrayOfEarlyWarnings = arrEvent;

                thisRawData.DataIsValid = true;
                return thisRawData;
            }


            /// <summary>
            /// Creates an EventData Objekt with errors
            /// </summary>
            /// <returns></returns>
            private SubClasses.KWP_DIWA5_EcuEventDataField CreateErrorEventData()
            {
                // Every count except NumberOfEarlyWarnings gets the Ui32Error sentinel and four
                // arrays are set to null; NumberOfEarlyWarnings and ArrayOfEarlyWarnings keep
                // whatever the constructor gives them.
                UInt32[,] arrEvent = null;

                SubClasses.KWP_DIWA5_EcuEventDataField thisRawData = new SubClasses.KWP_DIWA5_EcuEventDataField();
                thisRawData.NumberOfErrors = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.NumberOfEvents = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.NumberOfFaults = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.NumberOfNotes = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.StatusNumberOfCurrentEvents = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.StatusNumberOfLastEvents = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.StatusNumberOfLibEvents = VALLAREX.BasisApplicationLayer.Defines.Constants.Ui32Error;
                thisRawData.ArrayOfErrors = arrEvent;
                thisRawData.ArrayOfEvents = arrEvent;
                thisRawData.ArrayOfFaults = arrEvent;
                thisRawData.ArrayOfNotes = arrEvent;
                // DataIsValid false together with ECUFileDataCorrupt marks an event memory that
                // could not be read, as opposed to an empty one.
                thisRawData.DataIsValid = false;
                thisRawData.ErrorCode = SubClasses.ErrorHandling.ECUFileDataCorrupt;
                return thisRawData;
            }
            #endregion

        }


    }
}
