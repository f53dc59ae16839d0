/*
 * Reads one ECU's event memory, identification data and ident scaling records from an INI-style
 * file through the shared objIniFileAccess reader, passing mReplaceList on most lookups and
 * strNotAvailableString as the ident fallback. Each reader returns a data-field object with a
 * DataIsValid flag and never throws: failures go through a Create…Error factory instead. Event
 * memory takes the EventMemLib section when it exists, otherwise EventMem. Each entry is a
 * space-separated hex byte string that ConvertHexToDezEventData decodes into 93 numbers, and the
 * result is sorted by its status byte into error, fault, note and early-warning tables. The
 * scaling reader walks length-prefixed records and looks up the matching Ident keys.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.Converter;
using System.Data.SqlClient;
using System.Data;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Defines;
using System.Windows;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;



namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Manager for ECU Files.
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        #region ECUfileParserDIWA3E310

        internal partial class ECUfileParserDIWA3E310Format2
        {
            /// <summary>
            /// read event memory and status of events in ECU
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_EcuEventDataField ReadEventMemory()
            {
                // Any exception in this block lands in the catch below and becomes error data.
                // That includes a non-numeric count, an entry shorter than the decoder expects, or
                // more than ten events overflowing the ten-row buffers.
                try
                {
                    // init event array
                    UInt32[,] ArrayOfEvents = new UInt32[10, 93];
                    // These are scratch buffers with ten rows and 93 columns, matching the length
                    // of a decoded event. Column 92 of each row is overwritten with the event's
                    // 1-based position instead of the decoded value. Only the filled rows are
                    // copied into the result at the end.
                    UInt32[,] ArrayOfErrors = new UInt32[10, 93];
                    UInt32[,] ArrayOfFaults = new UInt32[10, 93];
                    UInt32[,] ArrayOfNotes = new UInt32[10, 93];
                    UInt32[,] ArrayOfEarlyWarnings = new UInt32[10, 93];

                    // setheemp
                    string strValue = "";
                    UInt32[] Event;
                    int intStatusNumberOfCurrentEvents = 0;
                    int intStatusNumberOfLibEvents = 0;
                    int intStatusNumberOfLastEvents = 0;
                    int intNumberOfEvents = 0;
                    int intNumberOfFaults = 0;
                    int intNumberOfErrors = 0;
                    int intNumberOfNotes = 0;
                    int intNumberOfEarlyWarnings = 0;
                    // The position is 1-based and advances together with currentEvent, so it
                    // always equals currentEvent + 1.
                    int intEventID = 1;
                    // This becomes true whenever EventMemLib has an EventAnz key, even when that
                    // count is 0.
                    bool blnLibInUse = false;

                    //get status of current event memory
                    strValue = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    // "-1" is the default for a missing key, so a missing section leaves the count
                    // at 0. A value that is not a number makes Convert.ToInt32 throw.
                    if (strValue != "-1")
                    {
                        intStatusNumberOfCurrentEvents = Convert.ToInt32(strValue);
                    }

                    //get status of last event memory
                    strValue = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (strValue != "-1")
                    {
                        // The last-events count is only passed through to the result. No entries
                        // are read from EventMemLast.
                        intStatusNumberOfLastEvents = Convert.ToInt32(strValue);
                    }

                    //get status of lib event memory
                    strValue = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (strValue != "-1")
                    {
                        intStatusNumberOfLibEvents = Convert.ToInt32(strValue);
                        // The presence of the key, not its value, decides which section is read
                        // below.
                        blnLibInUse = true;
                    }

                    // falls keine Fehler im Lib-Speicher vorhanden sind, wird nichts ausgelesen!
                    if (intStatusNumberOfLibEvents == 0)
                        if (blnLibInUse)
                        {
                            // A lib section reporting 0 events yields an empty but valid result,
                            // even if EventMem reports events.
                            return CreateEmptyEventData();
                        }

                     // falls weder Fehler im aktuellen noch im Lib-Speicher vorhanden sind
                    if ((intStatusNumberOfCurrentEvents == 0) && (!blnLibInUse))
                    {
                        // Without a lib section, a current count of 0 also yields the empty but
                        // valid result.
                        return CreateEmptyEventData();
                    }

                    

                    #region Reading Event Memory

                    // Lib-Speicher auslesen, falls vorhanden, sonst den aktuellen Speicher
                    string sectionName = "EventMemLib";
                    // The lib section takes priority. The current section is read only when
                    // EventMemLib has no EventAnz key.
                    int eventCount = intStatusNumberOfLibEvents;

                    if (!blnLibInUse)
                    {
                        sectionName = "EventMem";
                        eventCount = intStatusNumberOfCurrentEvents;
                    }


                    // Auslesen
                    for (int currentEvent = 0; currentEvent < eventCount; currentEvent++)
                    {
                       // Keys are 1-based (Event1 … EventN). "???" marks a missing key, and a
                       // single missing entry aborts the whole read.
                       strValue = objIniFileAccess.GetValue(sectionName, "Event" + (currentEvent + 1).ToString(), "???", mReplaceList);

                        if (strValue != "???")
                        {
                            // Trimming removes padding before the header test. The five-character
                            // header check throws on shorter strings, and the catch turns that
                            // into error data.
                            strValue = strValue.Trim();  

                            // Every entry must start with the bytes "57 01". Any other prefix
                            // rejects the complete event memory, not just this entry.
                            if (strValue.Substring(0, 5) != "57 01")
                            {
                                return CreateErrorEventData();
                            }
                            else
                            {
                                // convert hex to dez and copy the values
                                Event = ConvertHexToDezEventData(strValue);

                                // replace statusByte
                                if (Event[5] > 8)
                                {
                                    // The status byte (decoded field 5) is forced into the range
                                    // 1..8. Values above 8 become 8; for example, 12 becomes 8 and
                                    // is counted as a note.
                                    Event[5] = 8;
                                }
                                else
                                {
                                    if (Event[5] < 1)
                                    {
                                        // A status of 0 is also mapped to 8, so it too is treated
                                        // as a note.
                                        Event[5] = 8;
                                    }
                                }

                                // Status groups: 1–2 errors, 3–4 faults, 5, 6 and 8 notes, 7 early
                                // warning. Every event falls into exactly one group.
                                int iErrType = Convert.ToInt32(Event[5]);

                                // Eventmemory
                                for (int cnt = 0; cnt < Event.Length; cnt++)
                                {
                                    // Each column of the decoded event is copied. Column 92 is
                                    // then set to the 1-based position, so the last decoded value
                                    // is replaced by the position number.
                                    ArrayOfEvents[currentEvent, cnt] = Convert.ToUInt32(Event[cnt]);
                                    ArrayOfEvents[currentEvent, 92] = Convert.ToUInt32(currentEvent + 1);

                                    // error memory
                                    if (iErrType == 1 || iErrType == 2)
                                    {
                                        // The category row index is the category's count before
                                        // this event, because the counters are only incremented
                                        // after all columns are copied. Categories therefore fill
                                        // rows 0, 1, 2 … in file order.
                                        ArrayOfErrors[intNumberOfErrors, cnt] = Convert.ToUInt32(Event[cnt]);
                                        ArrayOfErrors[intNumberOfErrors, 92] = Convert.ToUInt32(currentEvent + 1);
                                    }

                                    // fault memory
                                    if (iErrType == 3 || iErrType == 4)
                                    {
                                        ArrayOfFaults[intNumberOfFaults, cnt] = Convert.ToUInt32(Event[cnt]);
                                        ArrayOfFaults[intNumberOfFaults, 92] = Convert.ToUInt32(currentEvent + 1);
                                    }

                                    // notes
                                    if (iErrType == 5 || iErrType == 6 || iErrType == 8)
                                    {
                                        ArrayOfNotes[intNumberOfNotes, cnt] = Convert.ToUInt32(Event[cnt]);
                                        ArrayOfNotes[intNumberOfNotes, 92] = Convert.ToUInt32(currentEvent + 1);

                                    }

                                    // Early Warnings
                                    if (iErrType == 7)
                                    {
                                        ArrayOfEarlyWarnings[intNumberOfEarlyWarnings, cnt] = Convert.ToUInt32(Event[cnt]);
                                        // intEventID here equals currentEvent + 1, the same number
                                        // the other tables store in column 92.
                                        ArrayOfEarlyWarnings[intNumberOfEarlyWarnings, 92] = Convert.ToUInt32(intEventID);
                                    }

                                    // intNumberOfEvents equals currentEvent at this point, so this
                                    // writes the same row and values as the assignment at the top
                                    // of the loop.
                                    ArrayOfEvents[intNumberOfEvents, cnt] = Convert.ToUInt32(Event[cnt]);
                                    ArrayOfEvents[intNumberOfEvents, 92] = Convert.ToUInt32(intEventID);
                                }

                                // Trace with EventMem EventAnz=3 and status bytes 2, 9, 7: the
                                // errors table gets row 0 with column 92 = 1, the notes table row
                                // 0 with 2 (9 clamped to 8), and the early-warning table row 0
                                // with 3.
                                intEventID++;
                                intNumberOfEvents++;
                                if (iErrType == 1 || iErrType == 2) { intNumberOfErrors++; }
                                if (iErrType == 3 || iErrType == 4) { intNumberOfFaults++; }
                                if (iErrType == 5 || iErrType == 6 || iErrType == 8) { intNumberOfNotes++; }
                                if (iErrType == 7) { intNumberOfEarlyWarnings++; }
                            }
                        }
                        else
                        {
                            // A missing EventN key makes the whole result invalid rather than
                            // skipping the entry.
                            return CreateErrorEventData();
                        }
                    }

                    #endregion


                    #region Set Event Data Field

                    // set local ecu event data field
                    KWP_DIWA3_E310_EcuEventDataField objEventDataField = new KWP_DIWA3_E310_EcuEventDataField();
                    // Counts are copied as unsigned values into the result object.
                    objEventDataField.NumberOfErrors = Convert.ToUInt32(intNumberOfErrors);
                    objEventDataField.NumberOfFaults = Convert.ToUInt32(intNumberOfFaults);
                    objEventDataField.NumberOfNotes = Convert.ToUInt32(intNumberOfNotes);
                    objEventDataField.NumberOfEvents = Convert.ToUInt32(intNumberOfEvents);
                    objEventDataField.NumberOfEarlyWarnings = Convert.ToUInt32(intNumberOfEarlyWarnings);
                    objEventDataField.StatusNumberOfCurrentEvents = Convert.ToUInt32(intStatusNumberOfCurrentEvents);
                    objEventDataField.StatusNumberOfLastEvents = Convert.ToUInt32(intStatusNumberOfLastEvents);
                    // This field receives the number of events actually decoded, not the EventAnz
                    // read from EventMemLib. When EventMem was read, it therefore equals the
                    // current count.
                    objEventDataField.StatusNumberOfLibEvents = Convert.ToUInt32(intNumberOfEvents);
                    // The result arrays are sized exactly to the counts. An empty category gets a
                    // zero-row array here, whereas CreateEmptyEventData leaves the arrays null.
                    objEventDataField.ArrayOfEvents = new UInt32[intNumberOfEvents, 93];
                    objEventDataField.ArrayOfErrors = new UInt32[intNumberOfErrors, 93];
                    objEventDataField.ArrayOfFaults = new UInt32[intNumberOfFaults, 93];
                    objEventDataField.ArrayOfNotes = new UInt32[intNumberOfNotes, 93];
                    objEventDataField.ArrayOfEarlyWarnings = new UInt32[intNumberOfEarlyWarnings, 93];


                    // A single pass over the event rows fills all tables. No category count can
                    // exceed the event count, so the guards only stop copying past each table's
                    // own length.
                    for (int cnt = 0; cnt < intNumberOfEvents; cnt++)
                    {
                        for (int cnt1 = 0; cnt1 < 93; cnt1++)
                        {
                            objEventDataField.ArrayOfEvents[cnt, cnt1] = ArrayOfEvents[cnt, cnt1];
                            if (cnt < intNumberOfFaults) { objEventDataField.ArrayOfFaults[cnt, cnt1] = ArrayOfFaults[cnt, cnt1]; }
                            if (cnt < intNumberOfErrors) { objEventDataField.ArrayOfErrors[cnt, cnt1] = ArrayOfErrors[cnt, cnt1]; }
                            if (cnt < intNumberOfNotes) { objEventDataField.ArrayOfNotes[cnt, cnt1] = ArrayOfNotes[cnt, cnt1]; }
                            if (cnt < intNumberOfEarlyWarnings) { objEventDataField.ArrayOfEarlyWarnings[cnt, cnt1] = ArrayOfEarlyWarnings[cnt, cnt1]; }
                        }
                    }

                    // The result is marked valid only after every entry has passed the header
                    // check and been decoded.
                    objEventDataField.DataIsValid = true;
                    return objEventDataField;

                    #endregion

                }
                catch (Exception e)
                {
                    StaticLog.Write(e);
                    // The exception is logged and replaced by the error object, so callers never
                    // see it thrown.
                    return CreateErrorEventData();
                }
            }


            /// <summary>
            /// Creates the empty Event Data
            /// </summary>
            /// <returns>empty Event Data</returns>
            private KWP_DIWA3_E310_EcuEventDataField CreateEmptyEventData()
            {
                // No events found: counts are 0 and DataIsValid is true, but all arrays are null.
                // Callers must check for null even on valid data.
                return new KWP_DIWA3_E310_EcuEventDataField
                {
                    NumberOfErrors = 0,
                    NumberOfEvents = 0,
                    NumberOfFaults = 0,
                    NumberOfNotes = 0,
                    NumberOfEarlyWarnings = 0,
                    StatusNumberOfCurrentEvents = 0,
                    StatusNumberOfLastEvents = 0,
                    StatusNumberOfLibEvents = 0,
                    ArrayOfErrors = null,
                    ArrayOfEvents = null,
                    ArrayOfFaults = null,
                    ArrayOfNotes = null,
                    ArrayOfEarlyWarnings = null,
                    DataIsValid = true

                };
            }

            
            /// <summary>
            /// Creates the error Event Data
            /// </summary>
            /// <returns>error Event Data</returns>
            private KWP_DIWA3_E310_EcuEventDataField CreateErrorEventData()
            {
                // Failure marker: the counts carry Constants.Ui32Error, the arrays are null, and
                // DataIsValid is false.
                return new KWP_DIWA3_E310_EcuEventDataField
                {
                    NumberOfErrors = Constants.Ui32Error,
                    NumberOfEvents = Constants.Ui32Error,
                    NumberOfFaults = Constants.Ui32Error,
                    NumberOfNotes = Constants.Ui32Error,
                    StatusNumberOfCurrentEvents = Constants.Ui32Error,
                    StatusNumberOfLastEvents = Constants.Ui32Error,
                    StatusNumberOfLibEvents = Constants.Ui32Error,
                    ArrayOfErrors = null,
                    ArrayOfEvents = null,
                    ArrayOfFaults = null,
                    ArrayOfNotes = null,
                    DataIsValid = false

                };
            }


            /// <summary>
            /// converts a Hex to Dez Event Data
            /// </summary>
            /// <param name="EventStringHex">Event as String</param>
            /// <returns>Event as UInt32[]</returns>
            public UInt32[] ConvertHexToDezEventData(string EventStringHex)
            {
                int anzEventData = 0;
                UInt32[] arrUInt32 = null;
                String[] arrString = null;

                // The string is split on single spaces. Two adjacent spaces produce an empty token
                // and shift every later field position.
                anzEventData = EventStringHex.Split(' ').Length;
                // The output always has 93 slots. Slots that no token reaches stay 0.
                arrUInt32 = new UInt32[93];
                arrString = new string[anzEventData];
                arrString = EventStringHex.Split(' ');

                // Tokens 0 and 1 are the "57 01" header, so decoding starts at token 2. The first
                // two fields are read big-endian, all later ones little-endian.
                arrUInt32[0] = Converter.sHex2UINT32(arrString[2] + arrString[3], Endian.big);   // MDBAssemblyID / MDBKennung
                arrUInt32[1] = Converter.sHex2UINT32(arrString[4], Endian.big);   // MDBVariantCode / MDBVariante
                arrUInt32[2] = Converter.sHex2UINT32(arrString[5] + arrString[6], Endian.little);   // MDBModuleLine
                arrUInt32[3] = Converter.sHex2UINT32(arrString[7], Endian.little);   // MDBLineActivityCounter
                arrUInt32[4] = Converter.sHex2UINT32(arrString[8], Endian.little);   // MDBStatusOfMalfunction
                // Field 5 comes from token 9. It is the status byte that ReadEventMemory clamps
                // and uses to pick the category.
                arrUInt32[5] = Converter.sHex2UINT32(arrString[9], Endian.little);   // MDBFehlerart
                arrUInt32[6] = Converter.sHex2UINT32(arrString[10] + arrString[11], Endian.little);   // MDBFehlerortnummer
                arrUInt32[7] = Converter.sHex2UINT32(arrString[12], Endian.little);   // MDBFehlerzaehler
                // Multi-byte fields concatenate consecutive tokens before conversion; four tokens
                // form one 32-bit value here.
                arrUInt32[8] = Converter.sHex2UINT32(arrString[13] + arrString[14] + arrString[15] + arrString[16], Endian.little);   // MDBMesswert3
                arrUInt32[9] = Converter.sHex2UINT32(arrString[17] + arrString[18] + arrString[19] + arrString[20], Endian.little);   // MDBUhrzeit1
                arrUInt32[10] = Converter.sHex2UINT32(arrString[21] + arrString[22] + arrString[23] + arrString[24], Endian.little);   // MDBUhrzeit2
                arrUInt32[11] = Converter.sHex2UINT32(arrString[25] + arrString[26] + arrString[27] + arrString[28], Endian.little);   // MDBKilometerstand
                arrUInt32[12] = Converter.sHex2UINT32(arrString[29] + arrString[30], Endian.little);   // MDBMesswert5
                arrUInt32[13] = Converter.sHex2UINT32(arrString[31] + arrString[32], Endian.little);   // MDBMesswert1
                arrUInt32[14] = Converter.sHex2UINT32(arrString[33] + arrString[34], Endian.little);   // MDBMesswert5
                arrUInt32[15] = Converter.sHex2UINT32(arrString[35] + arrString[36], Endian.little);   // MDBHaeufigkeit
                arrUInt32[16] = Converter.sHex2UINT32(arrString[37] + arrString[38], Endian.little);   // MDBMesswert7
                arrUInt32[17] = Converter.sHex2UINT32(arrString[39], Endian.little);   // MDBMesswert8
                arrUInt32[18] = Converter.sHex2UINT32(arrString[40], Endian.little);   // MDBMesswert9
                arrUInt32[19] = Converter.sHex2UINT32(arrString[41], Endian.little);   // MDBMesswert10
                arrUInt32[20] = Converter.sHex2UINT32(arrString[42] + arrString[43], Endian.little);   // MDBMesswert11
                arrUInt32[21] = Converter.sHex2UINT32(arrString[44], Endian.little);   // MDBMesswert12
                arrUInt32[22] = Converter.sHex2UINT32(arrString[45], Endian.little);   // MDBMesswert13
                arrUInt32[23] = Converter.sHex2UINT32(arrString[46], Endian.little);   // MDBMesswert14
                arrUInt32[24] = Converter.sHex2UINT32(arrString[47], Endian.little);   // MDBMesswert15
                arrUInt32[25] = Converter.sHex2UINT32(arrString[48], Endian.little);   // MDBMesswert16
                arrUInt32[26] = Converter.sHex2UINT32(arrString[49], Endian.little);   // MDBMesswert17
                arrUInt32[27] = Converter.sHex2UINT32(arrString[50], Endian.little);   // MDBMesswert18
                arrUInt32[28] = Converter.sHex2UINT32(arrString[51], Endian.little);   // MDBMesswert19
                arrUInt32[29] = Converter.sHex2UINT32(arrString[52], Endian.little);   // MDBMesswert20
                arrUInt32[30] = Converter.sHex2UINT32(arrString[53], Endian.little);   // MDBMesswert21
                arrUInt32[31] = Converter.sHex2UINT32(arrString[54], Endian.little);   // MDBMesswert22
                arrUInt32[32] = Converter.sHex2UINT32(arrString[55], Endian.little);   // MDBMesswert23
                arrUInt32[33] = Converter.sHex2UINT32(arrString[56] + arrString[57], Endian.little);   // MDBMesswert24
                arrUInt32[34] = Converter.sHex2UINT32(arrString[58] + arrString[59], Endian.little);   // MDBMesswert25
                arrUInt32[35] = Converter.sHex2UINT32(arrString[60] + arrString[61], Endian.little);   // MDBMesswert26
                arrUInt32[36] = Converter.sHex2UINT32(arrString[62] + arrString[63], Endian.little);   // MDBSollwertWaehlhebel
                arrUInt32[37] = Converter.sHex2UINT32(arrString[64] + arrString[65] + arrString[66] + arrString[67], Endian.little);   // MDBMesswert28
                arrUInt32[38] = Converter.sHex2UINT32(arrString[68] + arrString[69] + arrString[70] + arrString[71], Endian.little);   // MDBProtokollNr
                arrUInt32[39] = Converter.sHex2UINT32(arrString[72], Endian.little);   // MDBMesswert29
                arrUInt32[40] = Converter.sHex2UINT32(arrString[73], Endian.little);   // MDBMesswert30
                arrUInt32[41] = Converter.sHex2UINT32(arrString[74], Endian.little);   // MDBMesswert31
                arrUInt32[42] = Converter.sHex2UINT32(arrString[75], Endian.little);   // MDBMesswert32
                arrUInt32[43] = Converter.sHex2UINT32(arrString[76], Endian.little);   // MDBMesswert33
                arrUInt32[44] = Converter.sHex2UINT32(arrString[77], Endian.little);   // MDBMesswert34
                arrUInt32[45] = Converter.sHex2UINT32(arrString[78], Endian.little);   // MDBMesswert35
                arrUInt32[46] = Converter.sHex2UINT32(arrString[79], Endian.little);   // MDBMesswert36
                arrUInt32[47] = Converter.sHex2UINT32(arrString[80], Endian.little);   // MDBMesswert37
                arrUInt32[48] = Converter.sHex2UINT32(arrString[81], Endian.little);   // MDBMesswert38
                arrUInt32[49] = Converter.sHex2UINT32(arrString[82], Endian.little);   // MDBMesswert39
                arrUInt32[50] = Converter.sHex2UINT32(arrString[83], Endian.little);   // MDBMesswert40
                // The fixed mapping needs at least 86 tokens (indices 0..85). A shorter string
                // throws here, outside the try, and the exception reaches the caller's catch.
                arrUInt32[51] = Converter.sHex2UINT32(arrString[84] + arrString[85], Endian.little);

                try
                {
                    int inverter = 0;

                    // Slot i is decoded from tokens 84+2(i−51) and 85+2(i−51), so slot 51 is
                    // decoded again, this time with the extra false argument. With 90 tokens,
                    // slots 51, 52 and 53 take tokens 84/85, 86/87 and 88/89, the check stops at
                    // slot 54, and slots 54..92 stay 0.
                    for (int i = 51; i < 93; i++)
                    {
                        if ((85 + inverter) >= arrString.Length)
                        {
                            // The loop stops as soon as a full token pair is no longer available,
                            // so a trailing odd token is ignored.
                            break;
                        }
                        arrUInt32[i] = Converter.sHex2UINT32(arrString[84 + inverter] + arrString[85 + inverter], Endian.little, false); // Messwert4x (x aus db?), Messwert39,  Messwert40.... usw.
                        inverter += 2;
                    }
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);

                    for (int i = 51; i < 93; i++)
                    {
                        // After any failure, all slots from 51 to 92 become Ui32Error, including
                        // those already decoded; slots 0..50 keep their values.
                        arrUInt32[i] = Constants.Ui32Error;  // Messwert4x (x aus db?), Messwert39,  Messwert40.... usw.
                    }
                }
                return arrUInt32;
            }

            #endregion


            #region read ident data

            /// <summary>
            /// Read identdata of ECU
            /// </summary>
            /// <returns>Ecu-Identdata</returns>
            private KWP_DIWA3_E310_EcuIdentDataField ReadIdentdata()
            {
                // Any exception not handled by an inner try discards all values read so far and
                // returns the error object.
                try
                {
                    // initialize object
                    KWP_DIWA3_E310_EcuIdentDataField objIdentDataField = new KWP_DIWA3_E310_EcuIdentDataField();

                    // read hardware identdata
                    objIdentDataField.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, mReplaceList);
                    // Every lookup falls back to strNotAvailableString when its IdentMem key is
                    // missing.
                    objIdentDataField.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, mReplaceList);
                    objIdentDataField.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, mReplaceList);
                    try
                    {
                        // Ident8F holds a comma-separated list read by position: 0 total control
                        // date, 1 software date, 3 data set date, 4 hardware date. If the key is
                        // missing, the fallback string splits into one element, so index 4 throws
                        // and the field falls back to not-available.
                        objIdentDataField.HardwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[4];
                    }
                    catch
                    {
                        objIdentDataField.HardwareDate = strNotAvailableString;
                    }

                    // read software identdata
                    objIdentDataField.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, mReplaceList);
                    objIdentDataField.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, mReplaceList);
                    objIdentDataField.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, mReplaceList);
                    try
                    {
                        // Position 1 of the Ident8F list. Too few elements throw and are caught
                        // below.
                        objIdentDataField.SoftwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[1];
                    }
                    catch
                    {
                        objIdentDataField.SoftwareDate = strNotAvailableString;
                    }                

                    // read calibrations identdata
                    objIdentDataField.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, mReplaceList);
                    objIdentDataField.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, mReplaceList);
                    objIdentDataField.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, mReplaceList);
                    try
                    {
                        // Position 3 of the Ident8F list, with the same fallback as the other
                        // dates.
                        objIdentDataField.DataSetDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[3];
                    }
                    catch
                    {
                        objIdentDataField.DataSetDate = strNotAvailableString;
                    }
                                                
                    // read totalcontrol identdata
                    objIdentDataField.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // TotalControlInfo is set to an empty string, not the not-available text.
                    objIdentDataField.TotalControlInfo = "";
                    try
                    {
                        objIdentDataField.TotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                        // This relies on DataSetVersion having been read above. It keeps the text
                        // after the last '-' (for "AB-12" it yields "150.12"), and without a '-'
                        // it keeps the whole string.
                        objIdentDataField.TotalControlMatNr = "150." + objIdentDataField.DataSetVersion.Remove(0, objIdentDataField.DataSetVersion.LastIndexOf('-') + 1);
                    }
                    catch
                    {
                        objIdentDataField.TotalControlDate = strNotAvailableString;
                        // The date and the derived number share one try, so a failure in either
                        // sets both to not-available.
                        objIdentDataField.TotalControlMatNr = strNotAvailableString;
                    }                    
                    
                    
                    // read flash loader identdata
                    objIdentDataField.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, mReplaceList);
                    // The loader fields other than the version are always empty strings.
                    objIdentDataField.LoaderMatNr = "";
                    objIdentDataField.LoaderInfo = "";
                    objIdentDataField.LoaderDate = "";
                    
                    
                    // read identdata of totalcontrol component
                    objIdentDataField.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // This copies the value derived earlier, so it must stay after the
                    // TotalControlMatNr assignment.
                    objIdentDataField.ComponentTotalControlMatNr = objIdentDataField.TotalControlMatNr;
                    objIdentDataField.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, mReplaceList);
                    try
                    {
                        // The total control component date uses the same Ident8F element 0 as
                        // TotalControlDate.
                        objIdentDataField.ComponentTotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                    }
                    catch
                    {
                        objIdentDataField.ComponentTotalControlDate = strNotAvailableString;
                    }

                    // read identdata of transmission component
                    objIdentDataField.ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "IdentBA", strNotAvailableString, mReplaceList);
                    objIdentDataField.ComponentTransmissionMatNr = "";
                    objIdentDataField.ComponentTransmissionSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentBB", strNotAvailableString, mReplaceList);
                    try
                    {
                        // Only the first comma-separated element of IdentBC is used as the date.
                        objIdentDataField.ComponentTransmissionDate = objIniFileAccess.GetValue("IdentMem", "IdentBC", strNotAvailableString, mReplaceList).Split(',')[0];
                    }
                    catch
                    {
                        objIdentDataField.ComponentTransmissionDate = strNotAvailableString;
                    }

                    // read identdata of component gearrangeselector
                    objIdentDataField.ComponentGearRangeSelectorVersion = objIniFileAccess.GetValue("IdentMem", "IdentB9", strNotAvailableString, mReplaceList);
                    // The gear range selector values are taken as stored, with no splitting.
                    objIdentDataField.ComponentGearRangeSelectorMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB6", strNotAvailableString, mReplaceList);
                    objIdentDataField.ComponentGearRangeSelectorDate = objIniFileAccess.GetValue("IdentMem", "IdentB8", strNotAvailableString, mReplaceList);
                    objIdentDataField.ComponentGearRangeSelectorSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentB7", strNotAvailableString, mReplaceList);
                    try
                    {
                        // IdentBF is parsed as big-endian hex and mapped to a name by
                        // Helper.GetOEMiD.
                        objIdentDataField.OEMid = Converter.strHex2Int32(objIniFileAccess.GetValue("IdentMem", "IdentBF", strNotAvailableString, mReplaceList), Endian.big);
                        objIdentDataField.OEM = Helper.GetOEMiD(objIdentDataField.OEMid);
                    }
                    catch
                    {
                        // This fallback uses Constants.i32NotAvailable and
                        // Constants.strNotAvailable rather than strNotAvailableString.
                        objIdentDataField.OEMid = Constants.i32NotAvailable;
                        objIdentDataField.OEM = Constants.strNotAvailable;
                    }

                    // read oem identdata
                    objIdentDataField.COMTotalControlOEM = objIniFileAccess.GetValue("IdentMem", "Ident91", strNotAvailableString, mReplaceList);
                    // The OEM-specific identifiers are copied as stored, with the usual
                    // not-available fallback.
                    objIdentDataField.HardwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9D", strNotAvailableString, mReplaceList);
                    objIdentDataField.SoftwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9E", strNotAvailableString, mReplaceList);
                    objIdentDataField.DataSetOEM = objIniFileAccess.GetValue("IdentMem", "Ident87", strNotAvailableString, mReplaceList);
                                                           
                    // The object is marked valid even when individual fields hold the
                    // not-available text.
                    objIdentDataField.DataIsValid = true;

                    return objIdentDataField;

                }
                catch
                {
                    // An exception discards all fields read so far.
                    return CreateErrorIdentData();
                }
            }

                        
            /// <summary>
            /// Creates the error identdata
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_EcuIdentDataField CreateErrorIdentData()
            {
                // Every string listed is set to the not-available text and DataIsValid is false.
                return new KWP_DIWA3_E310_EcuIdentDataField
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
            }

            #endregion


            #region read ident data scaling

            /// <summary>
            /// Read identdata Scaling of ECU
            /// </summary>
            /// <returns>Ecu-Identdata Scaling</returns>
            private KWP_DIWA3_E310_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                try
                {
                    string strValue = "";
                    string[] arrIdentScaling;
                    int anzIdentScaling = 0;
                    // "???" marks a missing Scaling key. It then fails the FF terminator check and
                    // produces the error result.
                    strValue = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", mReplaceList);
                    strValue = strValue.Trim();
                    // Tokens are hex bytes separated by single spaces.
                    anzIdentScaling = strValue.Split(' ').Length;
                    arrIdentScaling = new string[anzIdentScaling];
                    arrIdentScaling = strValue.Split(' ');
                    KWP_IdentDataScalingValue objIdentScaling = new KWP_IdentDataScalingValue();
                    KWP_DIWA3_E310_EcuIdentScalingDataField objIdentScalingField = new KWP_DIWA3_E310_EcuIdentScalingDataField();
                    objIdentScalingField.ScalingList = new List<KWP_IdentDataScalingValue>();

                    // Index 0 and 1 hold the "5A 81" header, so records start at token 2.
                    int iCount = 2;
                    int iLength = 0;
                    
                    // scaling data must end with FF
                    if (arrIdentScaling[arrIdentScaling.Length - 1] != "FF")
                    {
                        // The scaling string must end with the FF terminator; the record loop
                        // stops just before it.
                        return CreateErrorIdentDataScaling();
                    }


                    // Trace of "5A 81 04 93 01 02 03 95 01 FF": the record at index 2 has length
                    // 4, identifier 93 and sizes 01 and 02, so iCount becomes 6. The record at
                    // index 6 has length 3, identifier 95 and size 01, so iCount becomes 9. Since
                    // 9 is not below 9, the loop ends.
                    if ((arrIdentScaling[0] == "5A") && (arrIdentScaling[1] == "81"))
                    {

                        // Starts empty so that the first record always resets the repeat counter
                        // to 0.
                        string scalingIdentifier = "";
                        int numberOfSameScalings = 0;
                        // iterate through data except FF at End
                        do
                        {

                            // The do-while runs at least once. For "5A 81 FF", token 2 is FF,
                            // giving length 255, and reading the identifier at index 3 throws, so
                            // the caught exception yields the error result.
                            objIdentScaling = new KWP_IdentDataScalingValue();
                            // The length byte is hex and counts the whole record including itself.
                            // It is also the step to the next record.
                            iLength = Convert.ToInt32(arrIdentScaling[iCount], 16);
                            if (iLength <= 0)
                            {
                                // A zero length would leave iCount unchanged and the loop would
                                // never advance, so it is rejected.
                                return CreateErrorIdentDataScaling();
                            }

                            // strOffset stores the record length as two-digit uppercase hex, for
                            // example "04".
                            objIdentScaling.strOffset = iLength.ToString("X2");
                            // Reformatting normalises the identifier to two uppercase hex digits,
                            // so it can build the "Ident" key name below.
                            objIdentScaling.strIdentifier = Convert.ToInt32(arrIdentScaling[iCount + 1], 16).ToString("X2");
                            objIdentScaling.strScalingSize1 = Convert.ToInt32(arrIdentScaling[iCount + 2], 16).ToString("X2");

                            // wenn ge 4 soll das dritte lesen
                            if (iLength >= 4)
                            {
                                // A third size byte exists only in records of length 4 or more.
                                objIdentScaling.strScalingSize2 = Convert.ToInt32(arrIdentScaling[iCount + 3], 16).ToString("X2");
                            }
                            else
                            {
                                // A single space marks an absent size byte.
                                objIdentScaling.strScalingSize2 = " ";
                            }

                            // wenn ge 5 soll das vierte lesen
                            if (iLength >= 5)
                            {
                                objIdentScaling.strScalingSize3 = Convert.ToInt32(arrIdentScaling[iCount + 4], 16).ToString("X2");
                            }
                            else
                            {
                                objIdentScaling.strScalingSize3 = " ";
                            }

                            if (scalingIdentifier == objIdentScaling.strIdentifier)
                            {
                                // Consecutive records with the same identifier count up 0, 1, 2 ….
                                // For example, three 8F records in a row read elements 0, 1 and 2
                                // of Ident8F.
                                numberOfSameScalings++;
                            }
                            else
                            {
                                numberOfSameScalings = 0;
                            }

                            scalingIdentifier = objIdentScaling.strIdentifier;

                            // falls Identdaten mit Komma oder nicht
                            strValue = objIniFileAccess.GetValue("IdentMem", "Ident" + objIdentScaling.strIdentifier, "",mReplaceList);
                            // The value is split only when a comma appears after the first
                            // character. An index past the list's end throws, and the catch
                            // returns the error result.
                            if (strValue.IndexOf(',') >= 1)
                            {
                                strValue = strValue.Split(',')[numberOfSameScalings];
                            }
                
                            // The value is trimmed before it is stored in the record.
                            objIdentScaling.strValue = strValue.Trim(); // daten sind per Leerzeichen getrennt

                            // Records are kept in the same order as they appear in the scaling
                            // string.
                            objIdentScalingField.ScalingList.Add(objIdentScaling);

                            // iLength ist abhängig von Scalingtype, Folge
                            iCount += iLength;

                        } while (iCount < (arrIdentScaling.Length - 1));

                        // The scaling data is valid only when every record up to the FF terminator
                        // was parsed.
                        objIdentScalingField.DataIsValid = true;

                        return objIdentScalingField;
                    }
                    else
                    {
                        // A header other than "5A 81" rejects the scaling data.
                        return CreateErrorIdentDataScaling();
                    }
                
                }
                catch
                {
                    // Any parse or index failure while walking the records ends here.
                    return CreateErrorIdentDataScaling();
                }

            }


            /// <summary>
            /// Creates the error identdata scaling
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                // ScalingList is null, so callers must check DataIsValid before iterating it.
                return new KWP_DIWA3_E310_EcuIdentScalingDataField
                {
                    DataIsValid = false,
                    ScalingList = null
                };
            }


            #endregion
        }
    }
}
