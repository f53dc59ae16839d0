/*
 * Turns the key/value sections of an ECU file into typed result objects for event memory,
 * identification data and identification scaling. Either LoadECUFile overload builds one
 * CIniFileAccess and one ReplaceList, then calls every Read method in a fixed order. The Get
 * methods later return the fields those Read methods filled, so nothing is parsed again when they
 * are called. Each Read method shown catches its own exceptions. On failure it returns an error
 * object with DataIsValid false and ErrorCode ECUFileDataCorrupt, so one broken section never
 * stops the other sections from loading.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        internal partial class ECUfileParserDIWA5HFormat1
        {
            /// <summary>
            /// Returns the object stored by the most recent LoadECUFile call, without parsing
            /// anything. Before any load, this getter and the ones below return whatever their
            /// field was initialised to.
            /// </summary>
            public KWP_DIWA5_EcuEventDataField GetEventMemory()
            {
                return objEventMemoryRawData;
            }

            //6.3
            public KWP_DIWA5_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }

            //6.4
            public KWP_DIWA5_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return objIdentificationDataScalingList;
            }

            //6.5
            public KWP_DIWA5_ECURuntimeDataField GetRuntimeData()
            {
                return objRuntimeData;
            }

            //6.6
            public KWP_DIWA5_ECUServiceDataField GetServiceData()
            {
                return objServiceData;
            }

            //6.7
            public KWP_DIWA5_ECUHistoryDataField GetHistoryData()
            {
                return objHistoryData;
            }

            //6.8
            public KWP_DIWA5H_ECUAdaptionDataField GetAdaptionData()
            {
                return objAdaptionData;
            }

            //6.9
            public KWP_DIWA5_ECUScourcerDataField GetScourcerData()
            {
                return objScourcerData;
            }

            //6.10
            public KWP_DIWA5_ECUSIDDataField GetSIDData()
            {
                return objSIDData;
            }

            //6.11
            public KWP_DIWA5_ECUDataSetDataField GetDataSetData()
            {
                return objDataSetData;
            }

            /// <summary>
            /// Loads from the file named by strFilename. objIniFileAccess and ReplaceList must be
            /// assigned first, because every Read method below reads through them.
            /// </summary>
            private void LoadECUFile()
            {
                //Initialize the IniFileAccesObject and the ReplaceList
                objIniFileAccess = new CIniFileAccess(strFilename);
                // Bracket and double-quote characters, passed to each GetValue call below that
                // takes a replace list.
                ReplaceList = new List<string>();
                ReplaceList.Add("[");
                ReplaceList.Add("]");
                ReplaceList.Add('"'.ToString());

                //Extract all values
                objEventMemoryRawData = ReadEventMemory();
                // Each Read method reads its own section through objIniFileAccess and uses no
                // result of an earlier Read. This order only sets the sequence of file accesses.
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objRuntimeData = ReadRuntimeData();
                objServiceData = ReadServiceData();
                objHistoryData = ReadHistoryData();
                objAdaptionData = ReadAdaptionData();
                objScourcerData = ReadScourcerData();
                objSIDData = ReadSIDData();
                objDataSetData = ReadDataSetData();
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }

            /// <summary>
            /// Same steps as the overload above. Here the accessor is built from the given text,
            /// with false as its second argument, instead of from strFilename.
            /// </summary>
            private void LoadECUFile(string content)
            {
                //Initialize the IniFileAccesObject and the ReplaceList
                objIniFileAccess = new CIniFileAccess(content, false);
                ReplaceList = new List<string>();
                ReplaceList.Add("[");
                ReplaceList.Add("]");
                ReplaceList.Add('"'.ToString());

                //Extract all values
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
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }

            //6.2
            private KWP_DIWA5_EcuEventDataField ReadEventMemory()
            {
                //One Event has 93 Byte
                uint[,] ParserErrorArray;
                uint[,] ParserFaultsArray;
                uint[,] ParserNotesArray;
                uint[,] ParserEventsArray;
                uint[,] ParserEarlyWarningsArray;

                string TmpString;

                int intNumberOfCurrentEvents;
                int intNumberOfLibEvents;
                int intNumberOfLastEvents;
                int intNumberOfEvents;
                int intEventType;

                int intNumberOfErrors;
                int intNumberOfFaults;
                int intNumberOfNotes;
                int intNumberOfEarlyWarnings;

                bool boolstatus;

                string strArrayType;
                int intLoopMax;
                KWP_DIWA5_EcuEventDataField objEventMemoryRawData;
                int i, j, m, n;

                try
                {
                    //Buildup
                    ParserErrorArray = new uint[10, 93];
                    ParserFaultsArray = new uint[10, 93];
                    ParserNotesArray = new uint[10, 93];
                    ParserEventsArray = new uint[10, 93];
                    ParserEarlyWarningsArray = new uint[10, 93];

                    //Check if there are any events in the HTMLEcu content
                    TmpString = "";
                    intNumberOfCurrentEvents = 0;
                    intNumberOfLastEvents = 0;
                    intNumberOfLibEvents = 0;
                    intEventType = 0;
                    intNumberOfErrors = 0;
                    intNumberOfFaults = 0;
                    intNumberOfNotes = 0;
                    intNumberOfEvents = 0;
                    intNumberOfEarlyWarnings = 0;
                    boolstatus = false;

                    // "-1" is the default for a missing key, so a missing EventAnz leaves the
                    // count at 0. A present but non-numeric count makes Convert.ToInt32 throw,
                    // which lands in the fallback catch block below.
                    TmpString = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    if (TmpString != "-1")
                    {
                        intNumberOfCurrentEvents = Convert.ToInt32(TmpString);
                    }

                    TmpString = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (TmpString != "-1")
                    {
                        intNumberOfLastEvents = Convert.ToInt32(TmpString);
                    }

                    TmpString = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (TmpString != "-1")
                    {
                        intNumberOfLibEvents = Convert.ToInt32(TmpString);
                        // boolstatus records only that EventMemLib has an EventAnz key. When it is
                        // true, that section is the source of the event lines and EventMem is not.
                        boolstatus = true;
                    }

                    // An EventMemLib section that exists but reports 0 events yields the empty
                    // result, whatever EventMem reports.
                    if (intNumberOfLibEvents == 0)
                    {
                        if (boolstatus)
                        {
                            return CreateEmptyEventData();
                        }
                    }

                    // Without an EventMemLib count, the current-event count from EventMem decides.
                    // A count of 0, or a missing key, yields the empty result.
                    if (intNumberOfCurrentEvents == 0)
                    {
                        if (!boolstatus)
                        {
                            return CreateEmptyEventData();
                        }
                    }

                    // Picks the section and the number of EventN keys to try. For example,
                    // EventMemLib with EventAnz=4 scans EventMemLib Event1..Event4, even if
                    // EventMem reports another number.
                    strArrayType = "EventMemLib";
                    intLoopMax = intNumberOfLibEvents;
                    if (!boolstatus)
                    {
                        strArrayType = "EventMem";
                        intLoopMax = intNumberOfCurrentEvents;
                    }

                    // One row per event line that can be read from the chosen section.
                    ParserErrorArray = new uint[Math.Max(intLoopMax, 0), 93];
                    ParserFaultsArray = new uint[Math.Max(intLoopMax, 0), 93];
                    ParserNotesArray = new uint[Math.Max(intLoopMax, 0), 93];
                    ParserEventsArray = new uint[Math.Max(intLoopMax, 0), 93];
                    ParserEarlyWarningsArray = new uint[Math.Max(intLoopMax, 0), 93];

                    // i is the 1-based sequence number stored in column 92. It grows only for
                    // lines that were actually found.
                    i = 1; //Only j is going to changed
                    for (j = 0; j < intLoopMax; j++)
                    {
                        // "???" marks a missing EventN key. Such a line is skipped without taking
                        // a row, so later events move up. For example, with EventAnz=3 and Event2
                        // missing, rows 0 and 1 hold Event1 and Event3 with sequence numbers 1 and
                        // 2.
                        TmpString = objIniFileAccess.GetValue(strArrayType, "Event" + (j + 1).ToString(), "???", ReplaceList);
                        if (TmpString != "???")
                        {
                            string[] PreParseString = new string[TmpString.Split(new char[] { ',' }, 92).Length];
                            // Splits on every comma. A line with fewer than six fields throws at
                            // index 5, and one with more than 93 fields throws while copying; both
                            // cases go to the catch block.
                            PreParseString = TmpString.Split(',');

                            //Event Line Position 6-8 if less less than one, or more than 8 then 8
                            if ((Convert.ToInt32(PreParseString[5]) > 8) || ((Convert.ToInt32(PreParseString[5]) < 1)))
                            {
                                PreParseString[5] = "8";
                            }

                            intEventType = Convert.ToInt32(PreParseString[5]);

                            //Write all values to all arrays
                            for (n = 0; n < PreParseString.Length; n++)
                            {
                                //check all errors
                                if ((intEventType == 1) || (intEventType == 2))
                                {
                                    ParserErrorArray[intNumberOfErrors, n] = Convert.ToUInt32(PreParseString[n]);
                                    ParserErrorArray[intNumberOfErrors, 92] = Convert.ToUInt32(i);
                                }

                                //check all faults
                                if ((intEventType == 3) || (intEventType == 4))
                                {
                                    ParserFaultsArray[intNumberOfFaults, n] = Convert.ToUInt32(PreParseString[n]);
                                    ParserFaultsArray[intNumberOfFaults, 92] = Convert.ToUInt32(i);
                                }


                                //check all Notes
                                if ((intEventType == 5) || (intEventType == 6) || (intEventType == 8))
                                {
                                    ParserNotesArray[intNumberOfNotes, n] = Convert.ToUInt32(PreParseString[n]);
                                    ParserNotesArray[intNumberOfNotes, 92] = Convert.ToUInt32(i);
                                }

                                //check for all early warnings
                                if (intEventType == 7)
                                {
                                    ParserEarlyWarningsArray[intNumberOfEarlyWarnings, n] = Convert.ToUInt32(PreParseString[n]);
                                    ParserEarlyWarningsArray[intNumberOfEarlyWarnings, 92] = Convert.ToUInt32(i);
                                }

                                //write all Events
                                ParserEventsArray[intNumberOfEvents, n] = Convert.ToUInt32(PreParseString[n]);
                                ParserEventsArray[intNumberOfEvents, 92] = Convert.ToUInt32(i);
                            }

                            //Zähler inkrementieren
                            i++;
                            intNumberOfEvents++;

                            if ((intEventType == 1) || (intEventType == 2))
                            {
                                intNumberOfErrors++;
                            }
                            if ((intEventType == 3) || (intEventType == 4))
                            {
                                intNumberOfFaults++;
                            }
                            if ((intEventType == 5) || (intEventType == 6) || (intEventType == 8))
                            {
                                intNumberOfNotes++;
                            }

                            if (intEventType == 7)
                            {
                                intNumberOfEarlyWarnings++;
                            }
                        }
                    }

                    //Create return Object
                    objEventMemoryRawData = new KWP_DIWA5_EcuEventDataField();
                    //Write all Statics
                    objEventMemoryRawData.NumberOfErrors = Convert.ToUInt32(intNumberOfErrors);
                    objEventMemoryRawData.NumberOfFaults = Convert.ToUInt32(intNumberOfFaults);
                    objEventMemoryRawData.NumberOfNotes = Convert.ToUInt32(intNumberOfNotes);
                    objEventMemoryRawData.NumberOfEvents = Convert.ToUInt32(intNumberOfEvents);
                    objEventMemoryRawData.NumberOfEarlyWarnings = Convert.ToUInt32(intNumberOfEarlyWarnings);
                    // The current and last counts are the raw EventAnz values from the file,
                    // whether or not that many lines were read.
                    objEventMemoryRawData.StatusNumberOfCurrentEvents = Convert.ToUInt32(intNumberOfCurrentEvents);
                    objEventMemoryRawData.StatusNumberOfLastEvents = Convert.ToUInt32(intNumberOfLastEvents);
                    // The lib status is set to the number of event lines actually read, not to the
                    // EventAnz value of EventMemLib. The same holds when the lines came from
                    // EventMem.
                    objEventMemoryRawData.StatusNumberOfLibEvents = Convert.ToUInt32(intNumberOfEvents);

                    //Build all dynamics
                    objEventMemoryRawData.ArrayOfEvents = new uint[intNumberOfEvents, 93];
                    objEventMemoryRawData.ArrayOfErrors = new uint[intNumberOfErrors, 93];
                    objEventMemoryRawData.ArrayOfFaults = new uint[intNumberOfFaults, 93];
                    objEventMemoryRawData.ArrayOfNotes = new uint[intNumberOfNotes, 93];
                    objEventMemoryRawData.ArrayOfEarlyWarnings = new uint[intNumberOfEarlyWarnings, 93];

                    // Every category count is at most intNumberOfEvents, so one pass over the
                    // event rows, with the m < count checks, copies every category row.
                    for (m = 0; m < intNumberOfEvents; m++)
                    {
                        for (n = 0; n < 93; n++)
                        {
                            objEventMemoryRawData.ArrayOfEvents[m, n] = ParserEventsArray[m, n];
                            if (m < intNumberOfFaults)
                            {
                                objEventMemoryRawData.ArrayOfFaults[m, n] = ParserFaultsArray[m, n];
                            }

                            if (m < intNumberOfErrors)
                            {
                                objEventMemoryRawData.ArrayOfErrors[m, n] = ParserErrorArray[m, n];
                            }

                            if (m < intNumberOfNotes)
                            {
                                objEventMemoryRawData.ArrayOfNotes[m, n] = ParserNotesArray[m, n];
                            }

                            if (m < intNumberOfEarlyWarnings)
                            {
                                objEventMemoryRawData.ArrayOfEarlyWarnings[m, n] = ParserEarlyWarningsArray[m, n];
                            }
                        }
                    }
                    objEventMemoryRawData.DataIsValid = true;
                    return objEventMemoryRawData;
                }
                catch
                {
                    //maybe just 1 event is recorded in the System.
                    try
                    {
                        int intStoredEvents = 0;
                        string strEvent;
                        List<string> replacelist;
                        // Only a stored-event count of exactly 1 in EventMem is checked further.
                        // Any other count, or a missing key, returns the error object.
                        strEvent = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                        if (strEvent != "-1")
                        {
                            intStoredEvents = Convert.ToInt32(strEvent);
                        }
                        if (intStoredEvents == 1)
                        {
                            replacelist = new List<string>();
                            replacelist.Add("[");
                            replacelist.Add("]");
                            replacelist.Add('"'.ToString());
                            // Builds its own bracket-and-quote list, because this step depends on
                            // nothing prepared in the try block above.
                            strEvent = objIniFileAccess.GetValue("EventMemLib", "Event1", "???", replacelist);
                            // Turns commas into spaces and trims, so a line made only of commas
                            // and blanks becomes "". For example, ",,," gives "" and produces the
                            // valid zero-event result. A missing key returns "???", which is not
                            // empty, so it produces the error object.
                            strEvent = strEvent.Replace(',', ' ');
                            strEvent = strEvent.Trim();
                            if (strEvent.Trim() == "")
                            {
                                //everything is okay, there just aren't any errors in the system.
                                return new KWP_DIWA5_EcuEventDataField()
                                {
                                    NumberOfErrors = (uint)0,
                                    NumberOfFaults = (uint)0,
                                    NumberOfNotes = (uint)0,
                                    NumberOfEvents = (uint)0,
                                    NumberOfEarlyWarnings = (uint)0,
                                    StatusNumberOfCurrentEvents = (uint)0,
                                    StatusNumberOfLastEvents = (uint)0,
                                    StatusNumberOfLibEvents = (uint)0,
                                    ArrayOfEvents = new uint[0, 93],
                                    ArrayOfErrors = new uint[0, 93],
                                    ArrayOfFaults = new uint[0, 93],
                                    ArrayOfNotes = new uint[0, 93],
                                    ArrayOfEarlyWarnings = new uint[0, 93],
                                    DataIsValid = true
                                };
                            }
                        }
                        // A present Event1 line with real content that failed to parse is reported
                        // as corrupt data.
                        return CreateErrorEventData();
                    }
                    catch
                    {
                        return CreateErrorEventData();
                    }
                }
            }

            /// <summary>
            /// Valid result with all counts 0. Every array is null rather than empty, so callers
            /// must check for null before reading lengths.
            /// </summary>
            private KWP_DIWA5_EcuEventDataField CreateEmptyEventData()
            {
                uint[,] tmpArray = null;
                KWP_DIWA5_EcuEventDataField tmpReturnValue = new KWP_DIWA5_EcuEventDataField()
                {
                    NumberOfErrors = 0,
                    NumberOfEvents = 0,
                    NumberOfFaults = 0,
                    NumberOfNotes = 0,
                    NumberOfEarlyWarnings = 0,
                    StatusNumberOfCurrentEvents = 0,
                    StatusNumberOfLastEvents = 0,
                    StatusNumberOfLibEvents = 0,
                    ArrayOfErrors = tmpArray,
                    ArrayOfEvents = tmpArray,
                    ArrayOfFaults = tmpArray,
                    ArrayOfNotes = tmpArray,
                    ArrayOfEarlyWarnings = tmpArray,
                    DataIsValid = true,
                };
                return tmpReturnValue;
            }

            /// <summary>
            /// Sets each count it assigns to Constants.Ui32Error and DataIsValid to false.
            /// NumberOfEarlyWarnings and ArrayOfEarlyWarnings are not assigned here, so callers
            /// should test DataIsValid before using any count.
            /// </summary>
            private KWP_DIWA5_EcuEventDataField CreateErrorEventData()
            {
                uint[,] tmpArray = null;
                KWP_DIWA5_EcuEventDataField tmpReturnValue = new KWP_DIWA5_EcuEventDataField()
                {
                    NumberOfErrors = Constants.Ui32Error,
                    NumberOfEvents = Constants.Ui32Error,
                    NumberOfFaults = Constants.Ui32Error,
                    NumberOfNotes = Constants.Ui32Error,
                    StatusNumberOfCurrentEvents = Constants.Ui32Error,
                    StatusNumberOfLastEvents = Constants.Ui32Error,
                    StatusNumberOfLibEvents = Constants.Ui32Error,
                    ArrayOfErrors = tmpArray,
                    ArrayOfEvents = tmpArray,
                    ArrayOfFaults = tmpArray,
                    ArrayOfNotes = tmpArray,
                    DataIsValid = false,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt,
                };
                return tmpReturnValue;
            }

            //6.3
            private KWP_DIWA5_EcuIdentDataField ReadIdentdata()
            {

                // Each value comes from section IdentMem under an "Ident" key plus two hex digits.
                // A missing key yields strNotAvailableString instead of throwing.
                try
                {
                    KWP_DIWA5_EcuIdentDataField objIdentificationDataRaw = new KWP_DIWA5_EcuIdentDataField();
                    //Read Hardware
                    objIdentificationDataRaw.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, ReplaceList);
                    try
                    {
                        // Ident8F holds several dates separated by commas. Index 0 is used for
                        // total control, 1 for software, 3 for data set and 4 for hardware. If the
                        // value has fewer fields, the indexer throws and only that date falls back
                        // to strNotAvailableString.
                        objIdentificationDataRaw.HardwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, ReplaceList).Split(',')[4];
                    }
                    catch
                    {
                        objIdentificationDataRaw.HardwareDate = strNotAvailableString;
                    }

                    //Read Software
                    objIdentificationDataRaw.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, ReplaceList);
                    try
                    {
                        objIdentificationDataRaw.SoftwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, ReplaceList).Split(',')[1];
                    }
                    catch
                    {
                        objIdentificationDataRaw.SoftwareDate = strNotAvailableString;
                    }

                    //Read Dataset
                    objIdentificationDataRaw.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, ReplaceList);
                    try
                    {
                        objIdentificationDataRaw.DataSetDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, ReplaceList).Split(',')[3];
                    }
                    catch
                    {
                        objIdentificationDataRaw.DataSetDate = strNotAvailableString;
                    }

                    //Total Control
                    objIdentificationDataRaw.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, ReplaceList);
                    // Info and MatNr fields with no key in this format are set to empty strings
                    // rather than to strNotAvailableString.
                    objIdentificationDataRaw.TotalControlInfo = "";
                    try
                    {
                        objIdentificationDataRaw.TotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, ReplaceList).Split(',')[0];
                        // Builds the material number from the text after the last '-' of
                        // DataSetVersion. For example, "AB-1234" gives LastIndexOf = 2, Remove(0,
                        // 3) leaves "1234", and the result is "150.1234". With no '-', LastIndexOf
                        // is -1 and the whole version is kept. Date and MatNr share one try block,
                        // so both reset together if either step throws.
                        objIdentificationDataRaw.TotalControlMatNr = "150." + objIdentificationDataRaw.DataSetVersion.Remove(0, objIdentificationDataRaw.DataSetVersion.LastIndexOf('-') + 1);
                    }
                    catch
                    {
                        objIdentificationDataRaw.TotalControlDate = strNotAvailableString;
                        objIdentificationDataRaw.TotalControlMatNr = strNotAvailableString;
                    }

                    //Loader
                    objIdentificationDataRaw.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.LoaderMatNr = "";
                    objIdentificationDataRaw.LoaderInfo = "";
                    objIdentificationDataRaw.LoaderDate = "";

                    //Component Total Control
                    objIdentificationDataRaw.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, ReplaceList);
                    // Copies TotalControlMatNr, so it has to follow the total-control block above
                    // and inherits its fallback value.
                    objIdentificationDataRaw.ComponentTotalControlMatNr = objIdentificationDataRaw.TotalControlMatNr;
                    objIdentificationDataRaw.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, ReplaceList);
                    try
                    {
                        objIdentificationDataRaw.ComponentTotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, ReplaceList).Split(',')[0];
                    }
                    catch
                    {
                        objIdentificationDataRaw.ComponentTotalControlDate = strNotAvailableString;
                    }


                    //Component Transmission
                    objIdentificationDataRaw.ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "IdentBA", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.ComponentTransmissionMatNr = "";
                    objIdentificationDataRaw.ComponentTransmissionSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentBB", strNotAvailableString, ReplaceList);
                    try
                    {
                        // Only the first comma field of IdentBC is taken as the transmission date.
                        objIdentificationDataRaw.ComponentTransmissionDate = objIniFileAccess.GetValue("IdentMem", "IdentBC", strNotAvailableString, ReplaceList).Split(',')[0];
                    }
                    catch
                    {
                        objIdentificationDataRaw.ComponentTransmissionDate = strNotAvailableString;
                    }


                    //Component Gear Range Selector
                    objIdentificationDataRaw.ComponentGearRangeSelectorVersion = objIniFileAccess.GetValue("IdentMem", "IdentB9", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.ComponentGearRangeSelectorMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB6", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.ComponentGearRangeSelectorDate = objIniFileAccess.GetValue("IdentMem", "IdentB8", strNotAvailableString, ReplaceList);
                    objIdentificationDataRaw.ComponentGearRangeSelectorSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentB7", strNotAvailableString, ReplaceList);

                    //OEM ID
                    try
                    {
                        // IdentBF is parsed as a big-endian hex number and mapped to an OEM
                        // through Helper.GetOEMiD. On any exception, both fall back to the
                        // Constants not-available values, not to strNotAvailableString.
                        objIdentificationDataRaw.OEMid = Converter.strHex2Int32(objIniFileAccess.GetValue("IdentMem", "IdentBF", strNotAvailableString, ReplaceList), Endian.big);
                        objIdentificationDataRaw.OEM = Helper.GetOEMiD(objIdentificationDataRaw.OEMid);
                    }
                    catch
                    {
                        objIdentificationDataRaw.OEMid = Constants.i32NotAvailable;
                        objIdentificationDataRaw.OEM = Constants.strNotAvailable;
                    }

                    //Read OEM values
                    objIdentificationDataRaw.COMTotalControlOEM = objIniFileAccess.GetValue("IdentMem", "Ident91", strNotAvailableString, ReplaceList); //Comp.Total.Cont. part no.(OEM)
                    objIdentificationDataRaw.HardwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9D", strNotAvailableString, ReplaceList); //Hardw. mat. no. (OEM)
                    objIdentificationDataRaw.SoftwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9E", strNotAvailableString, ReplaceList); //Software mat. no. (OEM)
                    objIdentificationDataRaw.DataSetOEM = objIniFileAccess.GetValue("IdentMem", "Ident87", strNotAvailableString, ReplaceList); //Appl. data mat. no. (OEM)


                    objIdentificationDataRaw.DataIsValid = true;

                    return objIdentificationDataRaw;
                }
                catch
                {
                    // Any exception not caught by the inner blocks discards all values read so far
                    // and returns the corrupt-data object.
                    return CreateErrorIdentData();
                }
            }

            /// <summary>
            /// Fills every version, material number, info, date and serial field with
            /// strNotAvailableString. OEMid, OEM and the four OEM part-number fields are not
            /// assigned here, so DataIsValid is the field to test.
            /// </summary>
            private KWP_DIWA5_EcuIdentDataField CreateErrorIdentData()
            {
                return new KWP_DIWA5_EcuIdentDataField()
                {
                    ComponentGearRangeSelectorDate = strNotAvailableString,
                    ComponentGearRangeSelectorMatNr = strNotAvailableString,
                    ComponentGearRangeSelectorSerialNr = strNotAvailableString,
                    ComponentGearRangeSelectorVersion = strNotAvailableString,
                    ComponentTotalControlDate = strNotAvailableString,
                    ComponentTotalControlMatNr = strNotAvailableString,
                    ComponentTotalControlSerialNr = strNotAvailableString,
                    ComponentTotalControlVersion = strNotAvailableString,
                    ComponentTransmissionDate = strNotAvailableString,
                    ComponentTransmissionMatNr = strNotAvailableString,
                    ComponentTransmissionSerialNr = strNotAvailableString,
                    ComponentTransmissionVersion = strNotAvailableString,
                    DataSetDate = strNotAvailableString,
                    DataSetInfo = strNotAvailableString,
                    DataSetMatNr = strNotAvailableString,
                    DataSetVersion = strNotAvailableString,
                    HardwareDate = strNotAvailableString,
                    HardwareInfo = strNotAvailableString,
                    HardwareMatNr = strNotAvailableString,
                    HardwareVersion = strNotAvailableString,
                    LoaderDate = strNotAvailableString,
                    LoaderInfo = strNotAvailableString,
                    LoaderMatNr = strNotAvailableString,
                    LoaderVersion = strNotAvailableString,
                    SoftwareDate = strNotAvailableString,
                    SoftwareInfo = strNotAvailableString,
                    SoftwareMatNr = strNotAvailableString,
                    SoftwareVersion = strNotAvailableString,
                    TotalControlDate = strNotAvailableString,
                    TotalControlInfo = strNotAvailableString,
                    TotalControlMatNr = strNotAvailableString,
                    TotalControlVersion = strNotAvailableString,

                    DataIsValid = false,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt,
                };
            }

            //6.4
            private KWP_DIWA5_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                // The Scaling value is a comma-separated list of decimal numbers split into
                // records. The first number of each record is the record's length, counting
                // itself, and the list must end with 255.
                try
                {
                    //Read the scaling data
                    string tmpscaling = "";
                    string[] rawdata;
                    int intAmountOfScalingInformation = 0;

                    // A missing Scaling key returns "???". Its last element is then not "255", so
                    // the missing key becomes the error result.
                    tmpscaling = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", ReplaceList);
                    tmpscaling = tmpscaling.Trim();
                    // Only the whole string is trimmed, not the single elements. The end check
                    // below is an exact text match, so a blank between the last comma and 255
                    // makes it fail.
                    intAmountOfScalingInformation = tmpscaling.Split(',').Length;
                    rawdata = new string[intAmountOfScalingInformation];
                    rawdata = tmpscaling.Split(',');


                    //Initialize Objects
                    KWP_DIWA5_EcuIdentScalingDataField objScaling = new KWP_DIWA5_EcuIdentScalingDataField();
                    KWP_IdentDataScalingValue objScalingData = new KWP_IdentDataScalingValue();

                    //Initialize variables
                    int intCounter = 0;
                    int intOffset = 0;
                    string strCurIdentifier = "";
                    int intCurValue = 0;

                    //Generate List of Ident Data
                    objScaling.ScalingList = new List<KWP_IdentDataScalingValue>();

                    //Check if last value is "255" which indicates the end of the scaling information
                    if (rawdata[rawdata.Length - 1] != "255")
                    {
                        // Without the 255 terminator, no record is parsed and the error object is
                        // returned.
                        return CreateErrorIdentDataScaling();
                    }

                    // Worked example: "3,146,10,4,147,2,8,255" gives two records. The first has
                    // offset "03", identifier "92" (146) and size1 "0A". The second has offset
                    // "04", identifier "93", size1 "02" and size2 "08". The counter then reaches
                    // 7, which is not below 8-1, so the terminator is never parsed as a record.
                    do
                    {
                        //Initialize data
                        objScalingData = new KWP_IdentDataScalingValue();
                        //Fetch offset value and read next 2-5 values depending on ScalingValue
                        intOffset = Convert.ToInt32(rawdata[intCounter]);
                        // An offset of 0 or less would leave intCounter where it is and loop
                        // forever, so it is rejected as corrupt.
                        if (intOffset <= 0)
                        {
                            return CreateErrorIdentDataScaling();
                        }
                        // Offset, identifier and sizes are stored as two-digit upper-case hex
                        // text. The identifier text is reused to build the "Ident" key read below.
                        objScalingData.strOffset = intOffset.ToString("X2");
                        objScalingData.strIdentifier = Convert.ToInt32(rawdata[intCounter + 1]).ToString("X2");
                        objScalingData.strScalingSize1 = Convert.ToInt32(rawdata[intCounter + 2]).ToString("X2");
                        // The offset decides how many size fields exist: up to 3 gives one, 4
                        // gives two, 5 or more gives three. Missing sizes are stored as a single
                        // space. Reading past the end of rawdata throws and yields the error
                        // result.
                        if (intOffset >= 4)
                        {
                            objScalingData.strScalingSize2 = Convert.ToInt32(rawdata[intCounter + 3]).ToString("X2");
                        }
                        else
                        {
                            objScalingData.strScalingSize2 = " ";
                        }
                        if (intOffset >= 5)
                        {
                            objScalingData.strScalingSize3 = Convert.ToInt32(rawdata[intCounter + 4]).ToString("X2");
                        }
                        else
                        {
                            objScalingData.strScalingSize3 = " ";
                        }

                        //Fetch Raw value
                        if (strCurIdentifier == objScalingData.strIdentifier)
                        {
                            // intCurValue counts consecutive records with the same identifier. The
                            // first record takes comma field 0 of that Ident value, the next takes
                            // field 1, and so on. A different identifier resets it to 0.
                            intCurValue = intCurValue + 1;
                        }
                        else
                        {
                            intCurValue = 0;
                        }
                        strCurIdentifier = objScalingData.strIdentifier;
                        // A missing Ident key gives an empty value instead of an error.
                        string strValue = objIniFileAccess.GetValue("IdentMem", "Ident" + objScalingData.strIdentifier, "", ReplaceList);
                        // A comma at index 1 or later means the value is split and one field is
                        // picked. A value with no comma, or one starting with a comma, is kept
                        // whole. If intCurValue is past the last field, the indexer throws and the
                        // whole scaling list is reported corrupt.
                        if (strValue.IndexOf(',') >= 1)
                        {
                            strValue = strValue.Split(',')[intCurValue];
                        }
                        objScalingData.strValue = strValue.Trim();


                        //Add to list
                        objScaling.ScalingList.Add(objScalingData);

                        //Call next Ident
                        intCounter = intCounter + intOffset;
                    }
                    while (intCounter < rawdata.Length - 1);


                    //Return value
                    objScaling.DataIsValid = true;
                    // Reached only after every record up to the terminator was parsed without
                    // error.
                    return objScaling;

                }
                catch
                {
                    // Covers non-numeric elements and indexes past the end of rawdata.
                    return CreateErrorIdentDataScaling();
                }
            }

            /// <summary>
            /// ScalingList is null here, so callers must check DataIsValid before iterating over
            /// it.
            /// </summary>
            private KWP_DIWA5_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                return new KWP_DIWA5_EcuIdentScalingDataField()
                {
                    DataIsValid = false,
                    ScalingList = null,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }

        }
    }
}
