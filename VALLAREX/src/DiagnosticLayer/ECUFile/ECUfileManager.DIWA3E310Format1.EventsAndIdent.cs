/*
 * Parses the INI-style content of an ECU file into container objects that the rest of the manager
 * reads: event memory entries sorted into errors, faults, notes and early warnings, identification
 * strings, and the scaled identification list. Either LoadECUFile overload first builds the shared
 * CIniFileAccess reader and the mReplaceList of bracket and quote characters, then fills each
 * container field in turn from it. Each reader in this file catches its own exceptions and returns
 * a companion error object with DataIsValid false instead of throwing, so one broken section does
 * not stop the later reads. GetDataSetData only hands out the field that loading stored.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using FrameworkBase = VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// ECU File manager
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        internal partial class ECUfileParserDIWA3E310Format1
        {
            /// <summary>
            /// Returns the object stored in objDataSetData by the most recent LoadECUFile call;
            /// nothing is read from the file here.
            /// </summary>
            public SubClasses.KWP_DIWA3_E310_ECUDataSetDataField GetDataSetData()
            {
                return objDataSetData;
            }


            #region Private Methods

            /// <summary>
            /// Reads the ECU file and interpolate all values in the
            /// corresponding Container classes.
            /// </summary>
            private void LoadECUFile()
            {
                // Both the reader and the replace list must be set before the Read calls, since
                // every reader takes its values through objIniFileAccess and passes mReplaceList
                // with each lookup.
                objIniFileAccess = new VALLAREX.BasisApplicationLayer.IO.CIniFileAccess(strFilename);
                mReplaceList = new List<string>() {"[", "]", "\"" };

                // Each result replaces the previous container field, so a second load overwrites
                // everything read before; the readers in this file return an error object rather
                // than throwing, so the later reads still run.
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

            private void LoadECUFile(String Content)
            {
                // Same sequence as the path-based overload, but the reader is built from the
                // content string with a false flag; the two overloads have to be kept in step when
                // a section is added.
                objIniFileAccess = new VALLAREX.BasisApplicationLayer.IO.CIniFileAccess(Content, false);
                mReplaceList = new List<string>() { "[", "]", "\"" };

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

            /// <summary>
            /// Reads the event memory data.
            /// </summary>
            private SubClasses.KWP_DIWA3_E310_EcuEventDataField ReadEventMemory()
            {
                // A parse failure below, such as a non-numeric count, an event row with fewer than
                // six fields, a field that is not a non-negative number or a row with more than 93
                // fields, ends in the catch and yields the error object for the whole event
                // memory.
                try
                {
                    uint[,] ui32arrEvents = new uint[10, 93]; // base data fields
                    uint[,] ui32arrErrors = new uint[10, 93];
                    uint[,] ui32arrFaults = new uint[10, 93];
                    uint[,] ui32arrNotes = new uint[10, 93];
                    uint[,] ui32arrEarlyWarnings = new uint[10, 93];

                    string sTemp = "";
                    string[] sArTemp;
                    int iTempCurrentEvents = 0;
                    int iTempLibEvents = 0;
                    int iTempLastEvents = 0;
                    int iYetProceesed = 0;      // temporary values
                    int iErrorCount = 0;
                    int iFaultCount = 0;
                    int iNoteCount = 0;
                    int iEWCount = 0;
                    int iLibAccess = 0;
                    bool bLinit = false;


                    // get statistical values for the GUI summary (how many current, last..)
                    sTemp = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    // The default -1 marks a missing key, so an absent section leaves its count at
                    // 0; a present but non-numeric value throws in Convert.ToInt32.
                    if (sTemp != "-1")
                    {
                        iTempCurrentEvents = Convert.ToInt32(sTemp);
                    }
                    sTemp = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (sTemp != "-1")
                    {
                        iTempLastEvents = Convert.ToInt32(sTemp);
                    }
                    sTemp = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (sTemp != "-1")
                    {
                        iTempLibEvents = Convert.ToInt32(sTemp);
                        // bLinit records that the EventMemLib section has a count at all, even
                        // when that count is 0; it decides below which section the entries are
                        // read from.
                        bLinit = true;  // init value, so that lib entries can be called
                    }

                    // Two cases return a valid but empty result: a library section reporting 0
                    // entries, or no library count and 0 current entries. A library count of 0
                    // wins even when EventMem reports entries.
                    if (iTempLibEvents == 0)
                    {
                        if (bLinit == true)
                        {
                            return CreateEmptyEventData();
                        }
                    }

                    if (iTempCurrentEvents == 0 && (bLinit == false))
                    {
                        return CreateEmptyEventData();
                    }


                    // interpolation of each event-entry
                    int iEventCounter = 1;
                    string sArrayType = "EventMemLib";
                    // Example: EventMemLib with EventAnz=5 reads keys Event1 to Event5 from
                    // EventMemLib; without that count, EventMem with EventAnz=3 reads Event1 to
                    // Event3 from EventMem. The EventMemLast count is only reported, never used to
                    // read rows.
                    int iArrayMax = iTempLibEvents;                 // lib entries as standard, because everytime lib entries will be requested

                    if (bLinit == false)                           // check the number of events available
                    {
                        sArrayType = "EventMem";
                        iArrayMax = iTempCurrentEvents;
                    }
                    // The buffers get one row for each event the section may hold.
                    ui32arrEvents = new uint[Math.Max(iArrayMax, 0), 93];
                    ui32arrErrors = new uint[Math.Max(iArrayMax, 0), 93];
                    ui32arrFaults = new uint[Math.Max(iArrayMax, 0), 93];
                    ui32arrNotes = new uint[Math.Max(iArrayMax, 0), 93];
                    ui32arrEarlyWarnings = new uint[Math.Max(iArrayMax, 0), 93];
                    // A negative count makes this loop run zero times, with Math.Max above keeping
                    // the allocations valid. Each category buffer has as many rows as the event
                    // buffer, so no category index can pass iArrayMax.
                    for (int i = 0; i < iArrayMax; i++)             // get all events available
                    {
                        // Keys are numbered from 1. A skipped key does not advance iEventCounter,
                        // so column 92 holds the position among found entries: with Event1 and
                        // Event3 present and Event2 missing, they get counters 1 and 2.
                        sTemp = objIniFileAccess.GetValue(sArrayType, "Event" + (i + 1).ToString(), "???", mReplaceList);
                        if (sTemp != "???")                         // call entry, if other values will be returned, the entry does'nt exists
                        {
                            // split values of each event
                            sArTemp = new string[sTemp.Split(new char[] { ',' }, 92).Length];
                            // Only this full comma split is kept; field 5 is the event type.
                            sArTemp = sTemp.Split(new char[] { ',' });

                            // Types outside 1 to 8 are rewritten to 8, so they are counted and
                            // filed as notes, and the stored row carries 8 in column 5.
                            if ((Convert.ToInt32(sArTemp[5])) > 8 || (Convert.ToInt32(sArTemp[5]) < 1))
                            {
                                sArTemp[5] = "8";   // if type not represented by sybols
                            }
                            iLibAccess = Convert.ToInt32(sArTemp[5]);

                            // split event content
                            for (int j = 0; j < sArTemp.Length; j++)
                            {
                                // Type mapping: 1 and 2 errors, 3 and 4 faults, 5, 6 and 8 notes,
                                // 7 early warnings. The row goes into its category buffer at that
                                // category's current count and into the all-events buffer at
                                // iYetProceesed; column 92 is written after each field, so it ends
                                // holding iEventCounter even when a row has 93 fields.
                                if (iLibAccess == 1 || iLibAccess == 2)
                                {
                                    ui32arrErrors[iErrorCount, j] = Convert.ToUInt32(sArTemp[j]);
                                    ui32arrErrors[iErrorCount, 92] = Convert.ToUInt32(iEventCounter);
                                }

                                if (iLibAccess == 3 || iLibAccess == 4)
                                {

                                    ui32arrFaults[iFaultCount, j] = Convert.ToUInt32(sArTemp[j]);
                                    ui32arrFaults[iFaultCount, 92] = Convert.ToUInt32(iEventCounter);
                                }
                                if (iLibAccess == 5 || iLibAccess == 6 || iLibAccess == 8)
                                {

                                    ui32arrNotes[iNoteCount, j] = Convert.ToUInt32(sArTemp[j]);
                                    ui32arrNotes[iNoteCount, 92] = Convert.ToUInt32(iEventCounter);
                                }
                                if (iLibAccess == 7)
                                {

                                    ui32arrEarlyWarnings[iEWCount, j] = Convert.ToUInt32(sArTemp[j]);
                                    ui32arrEarlyWarnings[iEWCount, 92] = Convert.ToUInt32(iEventCounter);
                                }


                                // write to base data field
                                ui32arrEvents[iYetProceesed, j] = Convert.ToUInt32(sArTemp[j]);
                                ui32arrEvents[iYetProceesed, 92] = Convert.ToUInt32(iEventCounter);
                            }
                            // The counters advance only after the whole row is copied, so every
                            // field of one row lands on the same row index.
                            iEventCounter++;
                            iYetProceesed++;

                            if (iLibAccess == 1 || iLibAccess == 2)
                            {
                                iErrorCount++;
                            }
                            if (iLibAccess == 3 || iLibAccess == 4)
                            {
                                iFaultCount++;
                            }
                            if (iLibAccess == 5 || iLibAccess == 6 || iLibAccess == 8)
                            {
                                iNoteCount++;
                            }
                            if (iLibAccess == 7)
                            {
                                iEWCount++;
                            }
                        }
                    }
                    // write raw values
                    SubClasses.KWP_DIWA3_E310_EcuEventDataField objTempEventData = new SubClasses.KWP_DIWA3_E310_EcuEventDataField();
                    // StatusNumberOfLibEvents below reports the number of rows actually found, not
                    // the EventAnz of EventMemLib, and is set this way when rows come from
                    // EventMem too; the current and last counts are the raw values from the file.
                    objTempEventData.NumberOfErrors = Convert.ToUInt32(iErrorCount);
                    objTempEventData.NumberOfFaults = Convert.ToUInt32(iFaultCount);
                    objTempEventData.NumberOfNotes = Convert.ToUInt32(iNoteCount);
                    objTempEventData.NumberOfEvents = Convert.ToUInt32(iYetProceesed);
                    objTempEventData.NumberOfEarlyWarnings = Convert.ToUInt32(iEWCount);
                    // A negative EventAnz in EventMem or EventMemLast throws in Convert.ToUInt32
                    // here and turns the whole result into the error object.
                    objTempEventData.StatusNumberOfCurrentEvents = Convert.ToUInt32(iTempCurrentEvents);
                    objTempEventData.StatusNumberOfLastEvents = Convert.ToUInt32(iTempLastEvents);
                    objTempEventData.StatusNumberOfLibEvents = Convert.ToUInt32(iYetProceesed);
                    // The result arrays are sized to the rows actually filled, so skipped keys
                    // leave no empty rows.
                    objTempEventData.ArrayOfEvents = new uint[iYetProceesed, 93];
                    objTempEventData.ArrayOfErrors = new uint[iErrorCount, 93];
                    objTempEventData.ArrayOfFaults = new uint[iFaultCount, 93];
                    objTempEventData.ArrayOfNotes = new uint[iNoteCount, 93];
                    objTempEventData.ArrayOfEarlyWarnings = new uint[iEWCount, 93];

                    // One pass over the event rows also copies the category rows, since each
                    // category count is at most iYetProceesed. Example: three events of types 1, 7
                    // and 1 give two error rows and one early-warning row, while the guards skip
                    // faults and notes entirely.
                    for (int i = 0; i < (iYetProceesed); i++)
                    {
                        for (int j = 0; j < 93; j++)
                        {
                            objTempEventData.ArrayOfEvents[i, j] = ui32arrEvents[i, j];
                            if (i < iFaultCount)
                            {
                                objTempEventData.ArrayOfFaults[i, j] = ui32arrFaults[i, j];
                            }
                            if (i < iErrorCount)
                            {
                                objTempEventData.ArrayOfErrors[i, j] = ui32arrErrors[i, j]; // Faults/ Errors will have less Entries than Events. 
                            }
                            if (i < iNoteCount)
                            {
                                objTempEventData.ArrayOfNotes[i, j] = ui32arrNotes[i, j];
                            }
                            if (i < iEWCount)
                            {
                                objTempEventData.ArrayOfEarlyWarnings[i, j] = ui32arrEarlyWarnings[i, j];
                            }
                        }
                    }
                    objTempEventData.DataIsValid = true;
                    return objTempEventData;
                }
                catch (Exception ex)
                {
                    // Only this reader logs its exception; the identification readers below
                    // swallow theirs.
                    VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
                    return CreateErrorEventData();
                }
            }

            private SubClasses.KWP_DIWA3_E310_EcuEventDataField CreateEmptyEventData()
            {
                // Empty but valid result: counts are 0 and every array is null rather than
                // zero-length, so consumers must check for null even when DataIsValid is true.
                uint[,] dummyarray = null;
                SubClasses.KWP_DIWA3_E310_EcuEventDataField objTempEventData = new SubClasses.KWP_DIWA3_E310_EcuEventDataField()
                {
                    NumberOfErrors = 0,
                    NumberOfEvents = 0,
                    NumberOfFaults = 0,
                    NumberOfNotes = 0,
                    NumberOfEarlyWarnings = 0,
                    StatusNumberOfCurrentEvents = 0,
                    StatusNumberOfLastEvents = 0,
                    StatusNumberOfLibEvents = 0,
                    ArrayOfErrors = dummyarray,
                    ArrayOfEvents = dummyarray,
                    ArrayOfFaults = dummyarray,
                    ArrayOfNotes = dummyarray,
                    ArrayOfEarlyWarnings = dummyarray,
                    DataIsValid = true
                };
                return objTempEventData;
            }

            private SubClasses.KWP_DIWA3_E310_EcuEventDataField CreateErrorEventData()
            {
                // Counts carry the framework's Ui32Error marker and the arrays are null;
                // DataIsValid false is what tells this apart from the empty result.
                uint[,] dummyarray = null;
                SubClasses.KWP_DIWA3_E310_EcuEventDataField objTempEventData = new SubClasses.KWP_DIWA3_E310_EcuEventDataField()
                {
                    NumberOfErrors = FrameworkBase.Constants.Ui32Error,
                    NumberOfEvents = FrameworkBase.Constants.Ui32Error,
                    NumberOfFaults = FrameworkBase.Constants.Ui32Error,
                    NumberOfNotes = FrameworkBase.Constants.Ui32Error,
                    StatusNumberOfCurrentEvents = FrameworkBase.Constants.Ui32Error,
                    StatusNumberOfLastEvents = FrameworkBase.Constants.Ui32Error,
                    StatusNumberOfLibEvents = FrameworkBase.Constants.Ui32Error,
                    ArrayOfErrors = dummyarray,
                    ArrayOfEvents = dummyarray,
                    ArrayOfFaults = dummyarray,
                    ArrayOfNotes = dummyarray,
                    DataIsValid = false
                };
                return objTempEventData;
            }

            /// <summary>
            /// Reads all the ident data.
            /// </summary>
            private SubClasses.KWP_DIWA3_E310_EcuIdentDataField ReadIdentdata()
            {
                // Each field falls back to strNotAvailableString when its key is missing; the date
                // fields and derived numbers have their own try blocks, so a short Ident8F list
                // costs only that one field.
                try
                {
                    SubClasses.KWP_DIWA3_E310_EcuIdentDataField objTempIdentData = new SubClasses.KWP_DIWA3_E310_EcuIdentDataField();
                    objTempIdentData.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, mReplaceList);
                    objTempIdentData.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, mReplaceList);
                    objTempIdentData.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, mReplaceList);
                    // Ident8F is one comma list holding several dates: index 0 is used for both
                    // total-control dates, 1 for software, 3 for data set and 4 for hardware. A
                    // list too short for an index throws IndexOutOfRange, caught right here.
                    try
                    { objTempIdentData.HardwareDate = (objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[4]; }
                    catch { objTempIdentData.HardwareDate = strNotAvailableString; }

                    objTempIdentData.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, mReplaceList);
                    objTempIdentData.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, mReplaceList);
                    objTempIdentData.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, mReplaceList);
                    try
                    { objTempIdentData.SoftwareDate = (objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[1]; }
                    catch { objTempIdentData.SoftwareDate = strNotAvailableString; }

                    objTempIdentData.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, mReplaceList);
                    objTempIdentData.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, mReplaceList);
                    objTempIdentData.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, mReplaceList);
                    try
                    { objTempIdentData.DataSetDate = (objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[3]; }
                    catch { objTempIdentData.DataSetDate = strNotAvailableString; }

                    objTempIdentData.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    objTempIdentData.TotalControlInfo = "";
                    try
                    {
                        objTempIdentData.TotalControlDate = (objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[0];
                        // The number is 150. followed by the text after the last hyphen of
                        // DataSetVersion: AB-12-345 gives 150.345; without a hyphen LastIndexOf is
                        // -1, nothing is removed and the whole version is appended. It relies on
                        // DataSetVersion having been read above, and if either step throws both
                        // the date and this number become strNotAvailableString.
                        objTempIdentData.TotalControlMatNr = "150." + objTempIdentData.DataSetVersion.Remove(0, objTempIdentData.DataSetVersion.LastIndexOf('-') + 1);
                    }
                    catch { objTempIdentData.TotalControlDate = strNotAvailableString; objTempIdentData.TotalControlMatNr = strNotAvailableString; }

                    objTempIdentData.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, mReplaceList);
                    // Loader material number, date and info, the total-control info and the
                    // transmission material number are empty strings on success, unlike the error
                    // result, which uses strNotAvailableString.
                    objTempIdentData.LoaderMatNr = "";
                    objTempIdentData.LoaderInfo = "";
                    objTempIdentData.LoaderDate = "";

                    objTempIdentData.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // Copies the derived number, so this line must stay after the total-control
                    // block above.
                    objTempIdentData.ComponentTotalControlMatNr = objTempIdentData.TotalControlMatNr;
                    objTempIdentData.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, mReplaceList);
                    try
                    { objTempIdentData.ComponentTotalControlDate = (objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[0]; }
                    catch { objTempIdentData.ComponentTotalControlDate = strNotAvailableString; }

                    objTempIdentData.ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "IdentBA", strNotAvailableString, mReplaceList);
                    objTempIdentData.ComponentTransmissionMatNr = "";
                    objTempIdentData.ComponentTransmissionSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentBB", strNotAvailableString, mReplaceList);
                    // Only the first comma field of IdentBC is kept, while the gear range selector
                    // date below is taken whole from IdentB8.
                    try { objTempIdentData.ComponentTransmissionDate = (objIniFileAccess.GetValue("IdentMem", "IdentBC", strNotAvailableString, mReplaceList)).Split(new char[] { ',' })[0]; }
                    catch { objTempIdentData.ComponentTransmissionDate = strNotAvailableString; }

                    objTempIdentData.ComponentGearRangeSelectorVersion = objIniFileAccess.GetValue("IdentMem", "IdentB9", strNotAvailableString, mReplaceList);
                    objTempIdentData.ComponentGearRangeSelectorMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB6", strNotAvailableString, mReplaceList);
                    objTempIdentData.ComponentGearRangeSelectorDate = objIniFileAccess.GetValue("IdentMem", "IdentB8", strNotAvailableString, mReplaceList);
                    objTempIdentData.ComponentGearRangeSelectorSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentB7", strNotAvailableString, mReplaceList);

                    try
                    {
                        // IdentBF is parsed as a big-endian hex number and mapped to a name by
                        // Helper.GetOEMiD; if either call throws, both fields fall back to the
                        // framework's not-available constants rather than to
                        // strNotAvailableString.
                        objTempIdentData.OEMid = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(objIniFileAccess.GetValue("IdentMem", "IdentBF", strNotAvailableString, mReplaceList), VALLAREX.BasisApplicationLayer.Converter.Endian.big);
                        objTempIdentData.OEM = Helper.GetOEMiD(objTempIdentData.OEMid);
                    }
                    catch
                    {
                        objTempIdentData.OEMid = FrameworkBase.Constants.i32NotAvailable;
                        objTempIdentData.OEM = FrameworkBase.Constants.strNotAvailable;
                    }

                    objTempIdentData.DataIsValid = true;

                    return objTempIdentData;
                }
                catch
                {
                    // Reached only by an exception outside the per-field handlers, and it is not
                    // logged.
                    return CreateErrorIdentData();
                }
            }

            private SubClasses.KWP_DIWA3_E310_EcuIdentDataField CreateErrorIdentData()
            {
                // Every string field listed gets strNotAvailableString and DataIsValid is false.
                SubClasses.KWP_DIWA3_E310_EcuIdentDataField objTempIdentData = new SubClasses.KWP_DIWA3_E310_EcuIdentDataField()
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

                    DataIsValid = false
                };
                return objTempIdentData;
            }

            private SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                try
                {
                    String strRead = "";
                    String[] strScalingArray;
                    int iArrayLength = 0;

                    // read scaling and follwing already readed values (this Data will be needed)
                    strRead = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", mReplaceList);
                    // The default ??? does not end in 255, so a missing Scaling key, like an empty
                    // value, gives the error result through the terminator check below.
                    strRead = strRead.Trim();

                    iArrayLength = strRead.Split(new char[] { ',' }).Length;
                    strScalingArray = new string[iArrayLength];

                    strScalingArray = strRead.Split(new char[] { ',' });

                    SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField objTempScalingData = new SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField();
                    SubClasses.KWP_IdentDataScalingValue objTempScalingValue = new SubClasses.KWP_IdentDataScalingValue();
                    int i = 0;               // current position within scaling array
                    int iTempLength = 0;     // current structure length
                    String strTempID = "";   // storage var for repeating data IDs
                    int iIDcount = 0;

                    objTempScalingData.ScalingList = new List<SubClasses.KWP_IdentDataScalingValue>();

                    // The list must end with the terminator 255, compared as exact text after
                    // trimming the whole string; the terminator is never parsed as an entry.
                    if (strScalingArray[strScalingArray.Length - 1] != "255")
                    {
                        return CreateErrorIdentDataScaling();
                    }

                    // Because this is a do-while, a list holding only 255 still runs once, reads
                    // 255 as a length and then fails on the missing next field, so it gives the
                    // error result rather than an empty list.
                    do
                    {
                        objTempScalingValue = new SubClasses.KWP_IdentDataScalingValue();
                        // Each scaling entry starts with its own length, so the cursor advances by
                        // that value; a length below 1 gives the error result, and a length of 1
                        // or 2 still reads the next two fields.
                        iTempLength = Convert.ToInt32(strScalingArray[i]);
                        if (iTempLength < 1)
                        {
                            return CreateErrorIdentDataScaling();
                        }
                        // All numbers are stored as two-digit uppercase hex. Example: entry
                        // 4,147,1,2 gives offset 04, identifier 93, size1 01, size2 02 and size3 a
                        // single space, and the cursor then moves four places.
                        objTempScalingValue.strOffset = iTempLength.ToString("X2");
                        objTempScalingValue.strIdentifier = Convert.ToInt32(strScalingArray[i + 1]).ToString("X2");
                        objTempScalingValue.strScalingSize1 = Convert.ToInt32(strScalingArray[i + 2]).ToString("X2");
                        if (iTempLength >= 4)
                        {
                            objTempScalingValue.strScalingSize2 = Convert.ToInt32(strScalingArray[i + 3]).ToString("X2");
                        }
                        else
                        {
                            objTempScalingValue.strScalingSize2 = " ";
                        }

                        if (iTempLength >= 5)
                        {
                            objTempScalingValue.strScalingSize3 = Convert.ToInt32(strScalingArray[i + 4]).ToString("X2");
                        }
                        else
                        {
                            objTempScalingValue.strScalingSize3 = " ";
                        }

                        // check if Data-ID allready exists and handle it differently
                        if (strTempID == objTempScalingValue.strIdentifier)
                        {
                            // Only consecutive repeats count: the same identifier in back-to-back
                            // entries takes the next comma field of its Ident value (0, 1, 2 and
                            // so on), while any other identifier between them resets the index to
                            // 0.
                            iIDcount = iIDcount + 1;
                        }
                        else
                        {
                            iIDcount = 0;
                        }
                        strTempID = objTempScalingValue.strIdentifier;                       // save dataID, needed when it repeats

                        // The hex identifier forms the key, so identifier 147 reads Ident93, the
                        // same key ReadIdentdata uses for the hardware version. A missing key
                        // gives an empty value.
                        String strTemp = objIniFileAccess.GetValue("IdentMem", "Ident" + objTempScalingValue.strIdentifier, "", mReplaceList);
                        // Values are split only when their first comma is not the first character;
                        // a repeat index past the last field throws and the whole scaling read
                        // returns the error result.
                        if (strTemp.IndexOf(',') >= 1)
                        {
                            strTemp = strTemp.Split(new char[] { ',' })[iIDcount];
                        }
                        objTempScalingValue.strValue = strTemp.Trim();

                        objTempScalingData.ScalingList.Add(objTempScalingValue);

                        // Stopping before the last index keeps the 255 terminator from being read.
                        // Example: 4,147,1,2,3,146,5,255 gives entries at positions 0 and 4 and
                        // stops at 7, the second with identifier 92, size1 05 and size2 a blank.
                        i = i + iTempLength;
                    }
                    while (i < strScalingArray.Length - 1);


                    // write status of reading for error check
                    objTempScalingData.DataIsValid = true;

                    return objTempScalingData;
                }
                catch
                {
                    // Any parse or index failure inside the loop discards the entries already
                    // collected.
                    return CreateErrorIdentDataScaling();
                }
            }

            private SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                // ScalingList is null here, not empty, so callers must check DataIsValid or null
                // before iterating.
                SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField objTempScalingData = new SubClasses.KWP_DIWA3_E310_EcuIdentScalingDataField()
                {
                    DataIsValid = false,
                    ScalingList = null
                };
                return objTempScalingData;
            }
            #endregion

        }
    }
}
