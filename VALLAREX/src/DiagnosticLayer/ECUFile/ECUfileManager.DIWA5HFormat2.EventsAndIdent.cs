/*
 * Reads an ECU file's event memory, identification data and identification scaling record through
 * objIniFileAccess (section/key lookups with a default value) and turns them into KWP_DIWA5 result
 * objects. ReadEventMemory chooses the EventMemLib or EventMem section and converts each hex event
 * line with ConvertHexToDezEventData into 93 numeric columns. It sorts the rows into errors,
 * faults, notes and early warnings by the type held in column 5, then copies them into arrays
 * sized to fit. ReadIdentdata fills a flat ident record from IdentMem keys and splits the
 * comma-separated date fields. ReadIdentDataScaling walks a length-prefixed scaling record and
 * looks up each identifier's value in IdentMem. Exceptions inside the three readers are caught and
 * answered with the Create... helpers, which set DataIsValid false and ErrorCode
 * ECUFileDataCorrupt; an empty event memory instead yields valid data with zero counts.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {

        //**************************************************************************************************
        // ECUfileParserFormat2
        // klasse zur Verarbeitung von ECUfiles aus der DIWA
        // Format2
        //**************************************************************************************************
        #region ECUfileParserFormat2 Class
        internal partial class ECUfileParserDIWA5HFormat2
        {
            
            //**************************************************************************************************
            // ReadEventMemory
            // einlesen der Events aus der Eventpseicher-Datei
            // 1. EventMemAnz=-1   => keine Events im Speicher
            // 2. EventMemAnz>=0   => Anzahl Events im Eventspseicher Achtung ggf ist der Zähler falsch
            //**************************************************************************************************
            private KWP_DIWA5_EcuEventDataField ReadEventMemory()
            {
                // Any exception in this block lands in the catch below: a line shorter than five
                // characters, a non-numeric count, or a line with too few tokens for the decoder.
                // That catch re-checks one narrow empty case before giving up.
                try
                {
                    // The working arrays have 93 columns. Columns 0..91 hold the decoded event
                    // fields, and column 92 holds the event or selector number. They get one row
                    // for each event of the section read below.
                    uint[,] arrEventMem = new uint[10, 93];		// Hier kommen alle Events rein
                    uint[,] arrErrors = new uint[10, 93];		// Alle Errors
                    uint[,] arrFaults = new uint[10, 93];       // Alle Faults
                    uint[,] arrNotes = new uint[10, 93];		// Alle Notes
                    uint[,] arrEarlyWarnings = new uint[10, 93];// Alle EarlyWarnings
                    string strTemp = "";
                    int iNumberOfEvents = 0;   // Anzahl der Events im Eventspeicher
                    int iNumberOfEventsLib = 0; // Anzahl Events in der Eventlibary
                    // Advances once per stored event, and the loop returns on any gap, so inside
                    // the loop it always equals i and can serve as the row index.
                    int iNumberOfEventsRead = 0; // Anzahl der eingelesenen Events
                    int iNumberOfEventsLast = 0;// Anzahl der Eventsim Eventspeicher(die ersten 10)
                    int iNumberOfErrors = 0;
                    int iNumberOfFaults = 0;    // Anzahl der Faults im Eventspeicher
                    int iNumberOfNotes = 0;
                    int iNumberOfEarlyWarnings = 0;
                    int iDispSelector = 0;
                    int columns = 93;
                    int iTemp;
                    int iEventCount;
                    string strCurrentSection;
                    bool bUseEventLib = false;
                    uint[] arrEvent;

                    // The "-1" default marks a missing key, so the count stays 0. A value that is
                    // not an integer throws FormatException and goes to the catch.
                    strTemp = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    if (strTemp != "-1")
                        iNumberOfEvents = Convert.ToInt32(strTemp);

                    strTemp = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (strTemp != "-1")
                        iNumberOfEventsLast = Convert.ToInt32(strTemp);

                    // Any EventMemLib/EventAnz entry other than "-1" switches reading to the
                    // library section, even when EventMem has its own count.
                    strTemp = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (strTemp != "-1")
                    {
                        iNumberOfEventsLib = Convert.ToInt32(strTemp);
                        bUseEventLib = true;
                    }

                    // Empty cases: a library section whose count is 0, or no library section while
                    // EventMem's count is 0 or missing. Both return CreateEmptyEventData before
                    // any event line is read.
                    if (iNumberOfEventsLib == 0)
                        if (bUseEventLib == true)
                            return CreateEmptyEventData();


                    if (iNumberOfEvents == 0)
                        if (bUseEventLib == false)
                            return CreateEmptyEventData();


                    // Only the chosen section's count decides how many EventN keys are read. The
                    // other counts are only reported in the Status fields of the result.
                    if (bUseEventLib == true)
                    {
                        strCurrentSection = "EventMemLib";
                        iEventCount = iNumberOfEventsLib;
                    }
                    else
                    {
                        strCurrentSection = "EventMem";
                        iEventCount = iNumberOfEvents;
                    }
                    // Math.Max guards against negative counts other than "-1" that pass the checks
                    // above. For example, "-2" gives arrays with 0 rows, the loop does not run,
                    // and the result is valid with zero counts.
                    arrEventMem = new uint[Math.Max(iEventCount, 0), columns];
                    arrErrors = new uint[Math.Max(iEventCount, 0), columns];
                    arrFaults = new uint[Math.Max(iEventCount, 0), columns];
                    arrNotes = new uint[Math.Max(iEventCount, 0), columns];
                    arrEarlyWarnings = new uint[Math.Max(iEventCount, 0), columns];
                    // Starts at 1 and rises once per event, so it always equals i + 1 and matches
                    // the event number written into column 92.
                    iDispSelector = 1;
                    for (int i = 0; i < iEventCount; i++)
                    {
                        // Keys run Event1..EventN. The "???" default means the key is missing, and
                        // one missing key makes the whole memory an error result; no partial list
                        // is returned.
                        strTemp = objIniFileAccess.GetValue(strCurrentSection, "Event" + (i + 1).ToString(), "???", mReplaceList);
                        if (strTemp != "???")
                        {
                            strTemp = strTemp.Trim();
                            // Every line must start with the "57 01" header tokens. The decoder
                            // skips these two tokens, and any other prefix marks the file as
                            // corrupt.
                            if (strTemp.Substring(0, 5) != "57 01")
                                return CreateErrorEventData();

                            arrEvent = ConvertHexToDezEventData(strTemp);

                            // Column 5 holds the event type. Values outside 1..8 are forced to 8
                            // and so count as notes; for example, a type of 0 or 12 ends up in the
                            // notes array.
                            if (arrEvent[5] > 8 || arrEvent[5] < 1)
                                arrEvent[5] = 8;

                            iTemp = Convert.ToInt32(arrEvent[5]);
                            // arrEvent always has 93 entries, so j also reaches column 92. The
                            // number write that follows each copy makes column 92 end up holding
                            // the event number, not the decoded value.
                            for (int j = 0; j < arrEvent.Length; j++)
                            {
                                //Alle Events einfügen
                                {
                                    arrEventMem[i, j] = Convert.ToUInt32(arrEvent[j]);
                                    arrEventMem[i, 92] = Convert.ToUInt32(i + 1);// als letztes die Nummer des Events
                                }
                                // Type 1 or 2 is an error, 3 or 4 a fault, 5, 6 or 8 a note, and 7
                                // an early warning. The sets don't overlap, so each event goes
                                // into exactly one category array besides arrEventMem.
                                if (iTemp == 1 || iTemp == 2)   //Error Event
                                {
                                    arrErrors[iNumberOfErrors, j] = Convert.ToUInt32(arrEvent[j]);
                                    arrErrors[iNumberOfErrors, 92] = Convert.ToUInt32(i + 1);// als letztes die Nummer des Events
                                }
                                if (iTemp == 3 || iTemp == 4)   //Fault Event
                                {
                                    arrFaults[iNumberOfFaults, j] = Convert.ToUInt32(arrEvent[j]);
                                    arrFaults[iNumberOfFaults, 92] = Convert.ToUInt32(i + 1);// als letztes die Nummer des Events
                                }
                                if (iTemp == 5 || iTemp == 6 || iTemp == 8)   //Note Event
                                {
                                    arrNotes[iNumberOfNotes, j] = Convert.ToUInt32(arrEvent[j]);
                                    arrNotes[iNumberOfNotes, 92] = Convert.ToUInt32(i + 1);// als letztes die Nummer des Events
                                }
                                if (iTemp == 7)
                                {
                                    arrEarlyWarnings[iNumberOfEarlyWarnings, j] = Convert.ToUInt32(arrEvent[j]);
                                    // Early warnings take iDispSelector instead of i + 1, but the
                                    // two are equal here, so every category carries the same event
                                    // number.
                                    arrEarlyWarnings[iNumberOfEarlyWarnings, 92] = Convert.ToUInt32(iDispSelector);// als letztes die Selectornummer des Events
                                }

                                // iNumberOfEventsRead equals i at this point, so this rewrites the
                                // row just filled with the same values, and column 92 again ends
                                // as i + 1.
                                arrEventMem[iNumberOfEventsRead, j] = Convert.ToUInt32(arrEvent[j]);
                                arrEventMem[iNumberOfEventsRead, 92] = Convert.ToUInt32(iDispSelector);// als letztes die Selectornummer des Events
                            }
                            // Counters advance only after all 93 columns are copied, so every
                            // column of one event goes into the same category row.
                            iDispSelector++;
                            iNumberOfEventsRead++;
                            if (iTemp == 1 || iTemp == 2)   //Error Event
                                iNumberOfErrors++;
                            if (iTemp == 3 || iTemp == 4)   //Fault Event
                                iNumberOfFaults++;
                            if (iTemp == 5 || iTemp == 6 || iTemp == 8)   //Note Event
                                iNumberOfNotes++;
                            if (iTemp == 7)
                                iNumberOfEarlyWarnings++;
                        }
                        else
                            return CreateErrorEventData();
                    }

                    // StatusNumberOfCurrentEvents reports the EventMem count even when the library
                    // section was read, while StatusNumberOfLibEvents reports the rows actually
                    // read. Example: EventMem EventAnz 5 and EventMemLib EventAnz 3 give
                    // StatusNumberOfCurrentEvents 5, NumberOfEvents 3 and StatusNumberOfLibEvents
                    // 3.
                    KWP_DIWA5_EcuEventDataField objResponse = new KWP_DIWA5_EcuEventDataField();
                    objResponse.NumberOfErrors = Convert.ToUInt32(iNumberOfErrors);
                    objResponse.NumberOfFaults = Convert.ToUInt32(iNumberOfFaults);
                    objResponse.NumberOfNotes = Convert.ToUInt32(iNumberOfNotes);
                    objResponse.NumberOfEvents = Convert.ToUInt32(iNumberOfEventsRead);
                    objResponse.NumberOfEarlyWarnings = Convert.ToUInt32(iNumberOfEarlyWarnings);
                    objResponse.StatusNumberOfCurrentEvents = Convert.ToUInt32(iNumberOfEvents);
                    objResponse.StatusNumberOfLastEvents = Convert.ToUInt32(iNumberOfEventsLast);
                    objResponse.StatusNumberOfLibEvents = Convert.ToUInt32(iNumberOfEventsRead);
                    // Result arrays are sized to the exact counts, so a category with no events
                    // gets a 0-row array, not null.
                    objResponse.ArrayOfEvents = new uint[iNumberOfEventsRead, columns];
                    objResponse.ArrayOfErrors = new uint[iNumberOfErrors, columns];
                    objResponse.ArrayOfFaults = new uint[iNumberOfFaults, columns];
                    objResponse.ArrayOfNotes = new uint[iNumberOfNotes, columns];
                    objResponse.ArrayOfEarlyWarnings = new uint[iNumberOfEarlyWarnings, columns];

                    // Each category count is at most iNumberOfEventsRead, so walking the read rows
                    // also copies every category row. The i < count checks keep indexes inside the
                    // smaller arrays.
                    for (int i = 0; i < iNumberOfEventsRead; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            objResponse.ArrayOfEvents[i, j] = arrEventMem[i, j];
                            if (i < iNumberOfFaults)
                            {
                                objResponse.ArrayOfFaults[i, j] = arrFaults[i, j];
                            }

                            if (i < iNumberOfErrors)
                            {
                                objResponse.ArrayOfErrors[i, j] = arrErrors[i, j];
                            }

                            if (i < iNumberOfNotes)
                            {
                                objResponse.ArrayOfNotes[i, j] = arrNotes[i, j];
                            }

                            if (i < iNumberOfEarlyWarnings)
                            {
                                objResponse.ArrayOfEarlyWarnings[i, j] = arrEarlyWarnings[i, j];
                            }
                        }
                    }
                    objResponse.DataIsValid = true;
                    return objResponse;
                }
                catch
                {
                    // Fallback for the exception path: if EventMem reports exactly one event and
                    // EventMemLib/Event1 is blank once commas become spaces, the memory counts as
                    // valid and empty. Unlike CreateEmptyEventData, this path returns 0-row
                    // arrays. A missing Event1 comes back as "???" and is not blank.
                    try
                    {
                        int iTemp = 0;
                        string strBuffer;
                        strBuffer = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                        if (strBuffer != "-1")
                            iTemp = Convert.ToInt32(strBuffer);

                        if (iTemp == 1)
                        {
                            strBuffer = objIniFileAccess.GetValue("EventMemLib", "Event1", "???", mReplaceList);
                            strBuffer = strBuffer.Replace(',', ' ');
                            strBuffer = strBuffer.Trim();
                            if (strBuffer.Trim() == "")
                            {
                                return new KWP_DIWA5_EcuEventDataField()
                                {
                                    NumberOfErrors = 0,
                                    NumberOfFaults = 0,
                                    NumberOfNotes = 0,
                                    NumberOfEvents = 0,
                                    NumberOfEarlyWarnings = 0,
                                    StatusNumberOfCurrentEvents = 0,
                                    StatusNumberOfLastEvents = 0,
                                    StatusNumberOfLibEvents = 0,
                                    ArrayOfEvents = new uint[0, 93],
                                    ArrayOfErrors = new uint[0, 93],
                                    ArrayOfFaults = new uint[0, 93],
                                    ArrayOfNotes = new uint[0, 93],
                                    ArrayOfEarlyWarnings = new uint[0, 93],
                                    DataIsValid = true
                                };
                            }
                        }
                        // Every other exception case is reported as a corrupt file.
                        return CreateErrorEventData();
                    }
                    catch
                    {
                        // A failure inside the fallback itself, such as a non-numeric EventAnz,
                        // ends the same way.
                        return CreateErrorEventData();
                    }
                }
            }

            //**************************************************************************************************
            // CreateEmptyEventData
            //**************************************************************************************************
            private KWP_DIWA5_EcuEventDataField CreateEmptyEventData()
            {
                // The empty result leaves every array null, not zero-length, so callers must rely
                // on the zero counts before indexing.
                uint[,] arr = null;
                return new KWP_DIWA5_EcuEventDataField()
                {
                    NumberOfErrors = 0,
                    NumberOfEvents = 0,
                    NumberOfFaults = 0,
                    NumberOfNotes = 0,
                    NumberOfEarlyWarnings = 0,
                    StatusNumberOfCurrentEvents = 0,
                    StatusNumberOfLastEvents = 0,
                    StatusNumberOfLibEvents = 0,
                    ArrayOfErrors = arr,
                    ArrayOfEvents = arr,
                    ArrayOfFaults = arr,
                    ArrayOfNotes = arr,
                    ArrayOfEarlyWarnings = arr,
                    DataIsValid = true
                };
            }
            //**************************************************************************************************
            // CreateErrorEventData
            //**************************************************************************************************
            private KWP_DIWA5_EcuEventDataField CreateErrorEventData()
            {
                // Error result: the counts it sets carry Constants.Ui32Error, the arrays it sets
                // are null, and DataIsValid is false.
                uint[,] arr = null;
                return new KWP_DIWA5_EcuEventDataField()
                {
                    NumberOfErrors = Constants.Ui32Error,
                    NumberOfEvents = Constants.Ui32Error,
                    NumberOfFaults = Constants.Ui32Error,
                    NumberOfNotes = Constants.Ui32Error,
                    StatusNumberOfCurrentEvents = Constants.Ui32Error,
                    StatusNumberOfLastEvents = Constants.Ui32Error,
                    StatusNumberOfLibEvents = Constants.Ui32Error,
                    ArrayOfErrors = arr,
                    ArrayOfEvents = arr,
                    ArrayOfFaults = arr,
                    ArrayOfNotes = arr,
                    DataIsValid = false,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }

            //**************************************************************************************************
            // ConvertHexToDezEventData --> verwandelt eventspeicher im EcuFile in ein Dezimales Array mit 93 Feldern
            // --> Darstellung die an Panel übergeben wird(Achtung der Eventspeicher ist für TKK der aller neuste
            // Events mit 29 Bit!!!!)
            //**************************************************************************************************
            public uint[] ConvertHexToDezEventData(string EventStringHex)
            {
                uint[] arr;
                string[] arr1;
                // Split and get the length of the split string
                int iLength = EventStringHex.Split(' ').Length;
                // All 93 columns start at 0, and columns the line is too short to fill stay 0.
                arr = new uint[93];
                arr1 = new string[iLength];
                // Split uses a single space, so a doubled space would count as an empty token and
                // shift every later field. Tokens 0 and 1 are the header that ReadEventMemory
                // checks.
                arr1 = EventStringHex.Split(' ');
                // Multi-token fields join their hex tokens before conversion. Only the first two
                // fields are read big-endian; the rest are little-endian. A line with fewer than
                // 86 tokens throws IndexOutOfRangeException here, which is not caught in this
                // method and reaches ReadEventMemory's catch.
                arr[0] = Converter.sHex2UINT32(arr1[2] + arr1[3], Endian.big);//FB
                arr[1] = Converter.sHex2UINT32(arr1[4], Endian.big);//FB
                arr[2] = Converter.sHex2UINT32(arr1[5] + arr1[6], Endian.little);//MO
                arr[3] = Converter.sHex2UINT32(arr1[7], Endian.little);//MO
                arr[4] = Converter.sHex2UINT32(arr1[8], Endian.little);//MO
                // Token 9 becomes column 5, the event type that ReadEventMemory uses to sort
                // events into categories.
                arr[5] = Converter.sHex2UINT32(arr1[9], Endian.little);//MO
                arr[6] = Converter.sHex2UINT32(arr1[10] + arr1[11], Endian.little);//UW
                arr[7] = Converter.sHex2UINT32(arr1[12], Endian.little);//UW
                arr[8] = Converter.sHex2UINT32(arr1[13] + arr1[14] + arr1[15] + arr1[16], Endian.little);//SG
                arr[9] = Converter.sHex2UINT32(arr1[17] + arr1[18] + arr1[19] + arr1[20], Endian.little);//SG
                arr[10] = Converter.sHex2UINT32(arr1[21] + arr1[22] + arr1[23] + arr1[24], Endian.little);//SG
                arr[11] = Converter.sHex2UINT32(arr1[25] + arr1[26] + arr1[27] + arr1[28], Endian.little);//SG
                arr[12] = Converter.sHex2UINT32(arr1[29] + arr1[30], Endian.little);//MS
                arr[13] = Converter.sHex2UINT32(arr1[31] + arr1[32], Endian.little);//MH
                arr[14] = Converter.sHex2UINT32(arr1[33] + arr1[34], Endian.little);//MM
                arr[15] = Converter.sHex2UINT32(arr1[35] + arr1[36], Endian.little);//MT
                arr[16] = Converter.sHex2UINT32(arr1[37] + arr1[38], Endian.little);//TJ
                arr[17] = Converter.sHex2UINT32(arr1[39], Endian.little);//TM
                arr[18] = Converter.sHex2UINT32(arr1[40], Endian.little);//Ae
                arr[19] = Converter.sHex2UINT32(arr1[41], Endian.little);//Ak
                arr[20] = Converter.sHex2UINT32(arr1[42] + arr1[43], Endian.little);//Az
                arr[21] = Converter.sHex2UINT32(arr1[44], Endian.little);//Df
                arr[22] = Converter.sHex2UINT32(arr1[45], Endian.little);//Dn
                arr[23] = Converter.sHex2UINT32(arr1[46], Endian.little);//Dr
                arr[24] = Converter.sHex2UINT32(arr1[47], Endian.little);//Dx
                arr[25] = Converter.sHex2UINT32(arr1[48], Endian.little);//Dy
                arr[26] = Converter.sHex2UINT32(arr1[49], Endian.little);//EI
                arr[27] = Converter.sHex2UINT32(arr1[50], Endian.little);//EJ
                arr[28] = Converter.sHex2UINT32(arr1[51], Endian.little);//EK
                arr[29] = Converter.sHex2UINT32(arr1[52], Endian.little);//EL
                arr[30] = Converter.sHex2UINT32(arr1[53], Endian.little);//EM
                arr[31] = Converter.sHex2UINT32(arr1[54], Endian.little);//EN
                arr[32] = Converter.sHex2UINT32(arr1[55], Endian.little);//EX
                arr[33] = Converter.sHex2UINT32(arr1[56] + arr1[57], Endian.little);//FC
                arr[34] = Converter.sHex2UINT32(arr1[58] + arr1[59], Endian.little);//FK
                arr[35] = Converter.sHex2UINT32(arr1[60] + arr1[61], Endian.little);//FP
                arr[36] = Converter.sHex2UINT32(arr1[62] + arr1[63], Endian.little);//FZ
                arr[37] = Converter.sHex2UINT32(arr1[64] + arr1[65] + arr1[66] + arr1[67], Endian.little);//NZ
                arr[38] = Converter.sHex2UINT32(arr1[68] + arr1[69] + arr1[70] + arr1[71], Endian.little);//PZ
                arr[39] = Converter.sHex2UINT32(arr1[72], Endian.little);// Rf
                arr[40] = Converter.sHex2UINT32(arr1[73], Endian.little);//RL
                arr[41] = Converter.sHex2UINT32(arr1[74], Endian.little);//RK
                arr[42] = Converter.sHex2UINT32(arr1[75], Endian.little);//RM
                arr[43] = Converter.sHex2UINT32(arr1[76], Endian.little);//RS
                arr[44] = Converter.sHex2UINT32(arr1[77], Endian.little);//RU
                arr[45] = Converter.sHex2UINT32(arr1[78], Endian.little);//RW
                arr[46] = Converter.sHex2UINT32(arr1[79], Endian.little);//RY
                arr[47] = Converter.sHex2UINT32(arr1[80], Endian.little);//SF
                arr[48] = Converter.sHex2UINT32(arr1[81], Endian.little);//SV
                arr[49] = Converter.sHex2UINT32(arr1[82], Endian.little);//TI
                arr[50] = Converter.sHex2UINT32(arr1[83], Endian.little);//TO
                arr[51] = Converter.sHex2UINT32(arr1[84] + arr1[85], Endian.little);//NC
                // The tail loop recomputes column 51 from the same tokens 84 and 85, now with the
                // extra false argument. It then continues in pairs, so column 51+k comes from
                // tokens 84+2k and 85+2k, and filling up to column 92 needs 168 tokens. Example:
                // with 100 tokens it stops when 85+j reaches 100, so columns 51..58 are filled and
                // 59..92 stay 0.
                int j = 0;
                try
                {
                    for (int i = 51; i < 93; i++)
                    {
                        if ((85 + j) >= arr1.Length)
                            break;
                        arr[i] = Converter.sHex2UINT32(arr1[84 + j] + arr1[85 + j], Endian.little, false);//nicht benutzten Eintrag bondieren(das bedeutet das er nicht in die Fehlersprache übersetzt wird)
                        j += 2;
                    }
                }
                catch
                {
                    // One failed conversion in the tail overwrites all of columns 51..92 with
                    // Constants.Ui32Error, including columns already converted. Columns 0..50 keep
                    // their values.
                    for (int i = 51; i < 93; i++)
                        arr[i] = Constants.Ui32Error;//nicht benutzten Eintrag bondieren(das bedeutet das er nicht in die Fehlersprache übersetzt wird)
                }
                return arr;
            }

            //**************************************************************************************************
            // ReadIdentdata
            // Identdaten des Steuergerätes einlesen
            //**************************************************************************************************
            private KWP_DIWA5_EcuIdentDataField ReadIdentdata()
            {
                try
                {
                    // Each field reads its own IdentMem key, and strNotAvailableString is the
                    // default when the key is absent.
                    KWP_DIWA5_EcuIdentDataField IDF = new KWP_DIWA5_EcuIdentDataField();
                    IDF.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, mReplaceList);
                    IDF.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, mReplaceList);
                    IDF.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, mReplaceList);
                    try
                    {
                        // Ident8F is a comma list: index 0 is the total-control date (also used
                        // for the component), index 1 the software date, index 3 the data-set date
                        // and index 4 the hardware date. A list too short for an index throws, and
                        // only that one field falls back to not-available.
                        IDF.HardwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[4];
                    }
                    catch { IDF.HardwareDate = strNotAvailableString; }
                    IDF.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, mReplaceList);
                    IDF.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, mReplaceList);
                    IDF.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, mReplaceList);
                    try
                    {
                        IDF.SoftwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[1];
                    }
                    catch { IDF.SoftwareDate = strNotAvailableString; }
                    IDF.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, mReplaceList);
                    IDF.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, mReplaceList);
                    IDF.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, mReplaceList);
                    try
                    {
                        IDF.DataSetDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[3];
                    }
                    catch { IDF.DataSetDate = strNotAvailableString; }
                    IDF.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // Info and loader fields that have no key get an empty string, not
                    // strNotAvailableString as in CreateErrorIdentData.
                    IDF.TotalControlInfo = "";
                    try
                    {
                        IDF.TotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                        // The material number is "150." followed by the text after the last '-' of
                        // DataSetVersion. For example, "AB-123" gives "150.123", and a version
                        // with no '-' is appended whole. If the date or this step throws, both
                        // fields fall back together.
                        IDF.TotalControlMatNr = "150." + IDF.DataSetVersion.Remove(0, IDF.DataSetVersion.LastIndexOf('-') + 1);
                    }
                    catch
                    {
                        IDF.TotalControlDate = strNotAvailableString;
                        IDF.TotalControlMatNr = strNotAvailableString;
                    }
                    IDF.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, mReplaceList);
                    IDF.LoaderMatNr = "";
                    IDF.LoaderInfo = "";
                    IDF.LoaderDate = "";
                    IDF.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // Copies the value computed above, so this line must stay after the
                    // TotalControlMatNr block.
                    IDF.ComponentTotalControlMatNr = IDF.TotalControlMatNr;
                    IDF.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, mReplaceList);
                    try
                    {
                        IDF.ComponentTotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                    }
                    catch { IDF.ComponentTotalControlDate = strNotAvailableString; }
                    IDF.ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "IdentBA", strNotAvailableString, mReplaceList);
                    IDF.ComponentTransmissionMatNr = "";
                    IDF.ComponentTransmissionSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentBB", strNotAvailableString, mReplaceList);
                    try
                    {
                        IDF.ComponentTransmissionDate = objIniFileAccess.GetValue("IdentMem", "IdentBC", strNotAvailableString, mReplaceList).Split(',')[0];
                    }
                    catch { IDF.ComponentTransmissionDate = strNotAvailableString; }
                    IDF.ComponentGearRangeSelectorVersion = objIniFileAccess.GetValue("IdentMem", "IdentB9", strNotAvailableString, mReplaceList);
                    IDF.ComponentGearRangeSelectorMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB6", strNotAvailableString, mReplaceList);
                    IDF.ComponentGearRangeSelectorDate = objIniFileAccess.GetValue("IdentMem", "IdentB8", strNotAvailableString, mReplaceList);
                    IDF.ComponentGearRangeSelectorSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentB7", strNotAvailableString, mReplaceList);
                    // Validity is set before the OEM lookup, so a failed OEM parse still leaves
                    // the record valid and only sets the two OEM fields to not-available.
                    IDF.DataIsValid = true;

                    try
                    {
                        // IdentBF is parsed as big-endian hex and then mapped by Helper.GetOEMiD.
                        // An exception from either step triggers the fallback below.
                        IDF.OEMid = Converter.strHex2Int32(objIniFileAccess.GetValue("IdentMem", "IdentBF", strNotAvailableString, mReplaceList), Endian.big);
                        IDF.OEM = Helper.GetOEMiD(IDF.OEMid);
                    }
                    catch
                    {
                        IDF.OEMid = Constants.i32NotAvailable;
                        IDF.OEM = Constants.strNotAvailable;
                    }

                    IDF.COMTotalControlOEM = objIniFileAccess.GetValue("IdentMem", "Ident91", strNotAvailableString, mReplaceList);
                    IDF.HardwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9D", strNotAvailableString, mReplaceList);
                    IDF.SoftwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9E", strNotAvailableString, mReplaceList);
                    IDF.DataSetOEM = objIniFileAccess.GetValue("IdentMem", "Ident87", strNotAvailableString, mReplaceList);

                    return IDF;
                }
                catch
                {
                    // Any other exception discards the partly filled record and returns the
                    // not-available record with DataIsValid false.
                    return CreateErrorIdentData();
                }

            }

            //**************************************************************************************************
            // CreateErrorIdentData
            //**************************************************************************************************
            private KWP_DIWA5_EcuIdentDataField CreateErrorIdentData()
            {
                // The error record sets each listed string field to strNotAvailableString and
                // marks the data invalid as corrupt.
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
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }

            //**************************************************************************************************
            // ReadIdentDataScaling
            //**************************************************************************************************
            private KWP_DIWA5_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                try
                {
                    string buffer = "";
                    string[] arr;
                    int len = 0;

                    // The default "???" for a missing key fails the trailing "FF" check below, so
                    // an absent record is reported as an error.
                    buffer = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", mReplaceList);
                    buffer = buffer.Trim();
                    // Split and get the length of the split string
                    len = buffer.Split(' ').Length;
                    arr = new string[len];
                    // Tokens are split on single spaces. An empty token from a doubled space makes
                    // Convert.ToInt32 throw, which ends in the catch.
                    arr = buffer.Split(' ');
                    KWP_IdentDataScalingValue ScaleValue = new KWP_IdentDataScalingValue();
                    KWP_DIWA5_EcuIdentScalingDataField buf = new KWP_DIWA5_EcuIdentScalingDataField();
                    buf.ScalingList = new List<KWP_IdentDataScalingValue>();
                    int i = 2;
                    int iTemp = 0;
                    // The record must end with the "FF" token. The walk below stops just before
                    // that token.
                    if (arr[arr.Length - 1] != "FF")
                        return CreateErrorIdentDataScaling();

                    // The first two tokens must be "5A" and "81". Records start at token 2.
                    if (arr[0] == "5A" && arr[1] == "81")
                    {
                        string strLastIdent = "";
                        int iNumberOfScalingValuesPerIdent = 0;
                        string strValue;
                        do
                        {
                            ScaleValue = new KWP_IdentDataScalingValue();
                            // The first token of each record is its length in tokens, read as hex.
                            // A length below 1 is rejected because i += 0 would never move the
                            // walk forward.
                            iTemp = Convert.ToInt32(arr[i], 16);
                            if (iTemp < 1)
                                return CreateErrorIdentDataScaling();
                            // Formatting with X2 normalises the tokens to upper-case two-digit
                            // hex, so the identifier matches key names such as "Ident8F".
                            ScaleValue.strOffset = iTemp.ToString("X2");
                            ScaleValue.strIdentifier = Convert.ToInt32(arr[i + 1], 16).ToString("X2");
                            ScaleValue.strScalingSize1 = Convert.ToInt32(arr[i + 2], 16).ToString("X2");
                            // A second size token exists only when the record is at least 4 tokens
                            // long, and a third only at 5 or more. Missing sizes are stored as a
                            // single space.
                            if (iTemp >= 4)
                                ScaleValue.strScalingSize2 = Convert.ToInt32(arr[i + 3], 16).ToString("X2");
                            else
                                ScaleValue.strScalingSize2 = " ";
                            if (iTemp >= 5)
                                ScaleValue.strScalingSize3 = Convert.ToInt32(arr[i + 4], 16).ToString("X2");
                            else
                                ScaleValue.strScalingSize3 = " ";

                            // Counts how many records in a row share one identifier, which selects
                            // the matching comma field of that identifier's value: the first
                            // record takes field 0, the next takes field 1, and so on.
                            if (strLastIdent == ScaleValue.strIdentifier)
                            {
                                iNumberOfScalingValuesPerIdent++;
                            }
                            else
                            {
                                iNumberOfScalingValuesPerIdent = 0;
                            }

                            strLastIdent = ScaleValue.strIdentifier;

                            // The value comes from IdentMem under "Ident" plus the identifier. A
                            // missing key gives an empty string, not an error.
                            strValue = objIniFileAccess.GetValue("IdentMem", "Ident" + ScaleValue.strIdentifier, "", mReplaceList);
                            // The value is split only when a comma appears after its first
                            // character. If the identifier repeats more often than the value has
                            // fields, the index throws and the whole scaling result becomes an
                            // error.
                            if(strValue.IndexOf(',') >= 1)
                                strValue = strValue.Split(',')[iNumberOfScalingValuesPerIdent];

                            ScaleValue.strValue = strValue.Trim();
                            
                            buf.ScalingList.Add(ScaleValue);
                            // Example: "5A 81 03 8F 01 03 8F 02 FF" has 9 tokens. The record at
                            // i=2 has length 3 and identifier 8F and takes field 0. The record at
                            // i=5 repeats 8F and takes field 1. i then becomes 8, which is not
                            // below 8, so the walk ends with two entries.
                            i += iTemp;
                        } while (i < (arr.Length - 1));
                        buf.DataIsValid = true;
                        return buf;
                    }
                    else
                        return CreateErrorIdentDataScaling();
                }
                catch
                {
                    // Any exception, such as a bad hex token or an index past the end, returns the
                    // error result.
                    return CreateErrorIdentDataScaling();
                }
            }


            //**************************************************************************************************
            // CreateErrorIdentDataScaling
            //**************************************************************************************************
            private KWP_DIWA5_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                // The scaling error result has a null ScalingList, so callers must check
                // DataIsValid before iterating it.
                return new KWP_DIWA5_EcuIdentScalingDataField()
                {
                    DataIsValid = false,
                    ScalingList = null,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }
        } 
        #endregion
    }


}
