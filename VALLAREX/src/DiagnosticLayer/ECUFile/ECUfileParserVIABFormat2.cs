/*
 * Parses a VIAB format 2 ECU file, given either as a file name or as its text content, and keeps
 * the results for later retrieval. Each constructor stores the name and hardware type and loads at
 * once: it opens the ini accessor, builds the list of characters passed with value lookups, reads
 * the FRAM section, then runs the readers for event memory, identification data, its scaling,
 * service ids and FRAM data, storing each in a field. The Get methods return these stored results
 * and do no reading themselves. ReadEventMemory sorts the library events into error, fault, note
 * and early-warning tables.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region VIAB_Format2

        internal partial class ECUfileParserVIABFormat2
        {
            #region Members

            /// <summary>
            /// Object to access the ECU file
            /// </summary>
            private CIniFileAccess objIniFileAccess;

            /// <summary>
            /// List with fields which should be replaced when reading from ini file
            /// </summary>
            List<string> mReplaceList;


            /// <summary>
            /// The data in raw format
            /// </summary>
            private KWP_VIAB_EcuEventDataField objEventMemoryRawData;


            /// <summary>
            /// The data in raw format 
            /// </summary>
            private KWP_VIAB_EcuIdentDataField objIdentificationDataRaw;

            /// <summary>
            /// The data in scaled format
            /// </summary>
            private KWP_VIAB_EcuIdentScalingDataField objIdentificationDataScalingList;

            /// <summary>
            /// The data of service ids
            /// </summary>
            private KWP_VIAB_ECUSIDDataField objSIDData;


            /// <summary>
            /// Set by ReadFRAMData during loading.
            /// </summary>
            private FRAMData objFRAMData = null;

            /// <summary>
            /// The raw data of the FRAM section
            /// </summary>
            private FramRawData RawData;

            /// <summary>
            /// Type of the hardware typ
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;

            #endregion

            #region Members VIAB 2

            /// <summary>
            /// Holds the file name, or the caller's alternative text when the content constructor
            /// is used.
            /// </summary>
            private string strFilename = "";
            private string strNotAvailableString = "n.a.";

            #endregion

            #region Constructor
            public ECUfileParserVIABFormat2(string Filename, ECUHardwareTyp HardwareTyp)
            {
                strFilename = Filename;
                mHardwareTyp = HardwareTyp;

                LoadECUFile();
            }

            /// <summary>
            /// Used when the file text is already in memory; the content goes both to the ini
            /// accessor and to the FRAM section reader, and FilenameAlternativeText takes the place
            /// of the file name.
            /// </summary>
            public ECUfileParserVIABFormat2(string content, ECUHardwareTyp HardwareTyp, string FilenameAlternativeText)
            {
                strFilename = FilenameAlternativeText;
                mHardwareTyp = HardwareTyp;
                LoadECUFile(content);
            }

            public KWP_VIAB_EcuEventDataField GetEventMemory()
            {
                return objEventMemoryRawData;
            }

            public KWP_VIAB_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }

            public KWP_VIAB_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return objIdentificationDataScalingList;
            }

            public KWP_VIAB_ECUSIDDataField GetSIDData()
            {
                return objSIDData;
            }

            public FRAMData GetFRAMData()
            {
                return objFRAMData;
            }



            #endregion

            #region VIAB_Format2



            private void LoadECUFile()
            {
                // Create the IniFileAccess with the ecu file name
                objIniFileAccess = new CIniFileAccess(strFilename);

                // Create the Replace list
                mReplaceList = new List<string>();
                // Brackets and double quotes form the replace list that ReadEventMemory passes to
                // GetValue for each event string; it must exist before the readers run.
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add(@"""");

                RawData = new FramRawData();
                RawData = GetFRAMSection(strFilename, true);

                this.objEventMemoryRawData = ReadEventMemory();
                this.objIdentificationDataRaw = ReadIdentdata();
                this.objIdentificationDataScalingList = ReadIdentDataScaling();
                this.objSIDData = ReadSIDData();
                this.objFRAMData = ReadFRAMData();

            }

            private void LoadECUFile(string content)
            {
                // Create the IniFileAccess with the ecu file name
                objIniFileAccess = new CIniFileAccess(content, false);

                // Create the Replace list
                mReplaceList = new List<string>();
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add(@"""");

                RawData = new FramRawData();
                RawData=GetFRAMSection(content, true, false);

                this.objEventMemoryRawData = ReadEventMemory();
                this.objIdentificationDataRaw = ReadIdentdata();
                this.objIdentificationDataScalingList = ReadIdentDataScaling();
                this.objSIDData = ReadSIDData();
                this.objFRAMData = ReadFRAMData();

            }

            /// <summary>
            /// Reads the counts of sections EventMem, EventMemLast and EventMemLib, then parses the
            /// EventMemLib entries Event1 to EventN. Each entry must exist and start with 57 01,
            /// otherwise the whole result is error data. Each parsed row goes into the all-events
            /// table and, by its type byte at index 5, into one category table; rows have 94
            /// columns, column 93 holding the 1-based event number.
            /// </summary>
            private KWP_VIAB_EcuEventDataField ReadEventMemory()
            {
                try
                {
                    // Work buffers hold at most 10 events; an eleventh event or a converted array
                    // longer than 94 entries throws and ends in CreateErrorEventData.
                    uint[,] ArrEvents = new uint[10, 94];
                    uint[,] ArrErrors = new uint[10, 94];
                    uint[,] ArrFaults = new uint[10, 94];
                    uint[,] ArrNotes = new uint[10, 94];
                    uint[,] ArrEarlyWarnings = new uint[10, 94];

                    string tmpValue = "";
                    uint[] array;

                    int LastEvents = 0;
                    int CurrentEvents = 0;
                    int LibEvents = 0;

                    int ArrErrYi = 0;
                    int ArrFaultYi = 0;
                    int ArrNotesYi = 0;
                    int ArrYi = 0;
                    int ArrEarlyWarningsYi = 0;

                    int icnt = 1;

                    // First  the section EventMem
                    tmpValue = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");

                    // A missing count leaves 0; a value that is not an integer throws.
                    if (tmpValue != "-1")
                    {
                        CurrentEvents = Convert.ToInt32(tmpValue);
                    }

                    tmpValue = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");

                    if (tmpValue != "-1")
                    {
                        LastEvents = Convert.ToInt32(tmpValue);
                    }

                    tmpValue = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");

                    if (tmpValue != "-1")
                    {
                        LibEvents = Convert.ToInt32(tmpValue);
                    }

                    // Only the library count drives parsing; the current and last counts are only
                    // copied to the status fields.
                    if (LibEvents == 0)
                    {
                        // return empty lists
                        return CreateEmptyEventData();
                    }

                    for (int i = 0; i < LibEvents; i++)
                    {
                        tmpValue = objIniFileAccess.GetValue("EventMemLib", "Event" + (i + 1).ToString(), "???", this.mReplaceList);

                        if (tmpValue != "???")
                        {

                            tmpValue = tmpValue.Trim();

                            // Es dürfen nur die Events richtig ausgelesen werden, welche 57 01 haben für den Rest gibt es Fehler
                            if (tmpValue.Substring(0, 5) != "57 01")
                            {
                                return CreateErrorEventData();
                            }

                            array = ConvertHexToDezEventData(tmpValue);

                            // A type byte outside 0x01 to 0x08 is forced to 0x08, which the
                            // classification below files under notes.
                            if (array[5] > 0x08 || array[5] < 0x01)
                            {
                                // Es darf hier kein Fehler entstehen, wenn in der INI-Datei ein falsches Typungsbyte steht, dann muss dieser Event als Errors gewertet werden
                                // ansonsten bricht die Anzeige der Events auf dem Smartphone und im Diagnoseteil zusammen
                                // es sollte immer schon im Silverpart sichergestellet werden, das hier ein Normaler Event ist.
                                // Ist das nicht der Fall, dann ist ein Errors = Error
                                array[5] = 0x08;
                            }

                            int ErrorTyp = Convert.ToInt32(array[5]);

                            // Columns 0 and 1 are not copied and stay zero.
                            for (int j = 2; j < array.Length; j++)
                            {
                                ArrEvents[i, j] = (uint)Convert.ToUInt32(array[j]);
                                // Column 93 is rewritten on every pass, so it ends up holding the
                                // event number even if the data reached that column.
                                ArrEvents[i, 93] = (uint)Convert.ToUInt32(i + 1);

                                // Types 0x01 and 0x02 are errors, 0x03 and 0x04 faults, 0x05, 0x06
                                // and 0x08 notes, 0x07 early warnings; a type 0x03 event, for
                                // example, goes to the next free fault row.
                                if (ErrorTyp == 0x01 || ErrorTyp == 0x02)
                                {
                                    ArrErrors[ArrErrYi, j] = (uint)Convert.ToUInt32(array[j]);
                                    ArrErrors[ArrErrYi, 93] = (uint)Convert.ToUInt32(i + 1);
                                }

                                if (ErrorTyp == 0x03 || ErrorTyp == 0x04)
                                {
                                    ArrFaults[ArrFaultYi, j] = (uint)Convert.ToUInt32(array[j]);
                                    ArrFaults[ArrFaultYi, 93] = (uint)Convert.ToUInt32(i + 1);
                                }

                                if (ErrorTyp == 0x05 || ErrorTyp == 0x06 || ErrorTyp == 0x08)
                                {
                                    ArrNotes[ArrNotesYi, j] = (uint)Convert.ToUInt32(array[j]);
                                    ArrNotes[ArrNotesYi, 93] = (uint)Convert.ToUInt32(i + 1);
                                }

                                if (ErrorTyp == 0x07)
                                {
                                    ArrEarlyWarnings[ArrEarlyWarningsYi, j] = (uint)Convert.ToUInt32(array[j]);
                                    ArrEarlyWarnings[ArrEarlyWarningsYi, 93] = (uint)Convert.ToUInt32(icnt);
                                }

                                // Because any missing entry returns early, ArrYi equals i here and
                                // icnt equals i + 1, so this writes the same row as above.
                                ArrEvents[ArrYi, j] = (uint)Convert.ToUInt32(array[j]);
                                ArrEvents[ArrYi, 93] = (uint)Convert.ToUInt32(icnt);
                            }

                            // The all-events row and exactly one category row advance, matching
                            // the category chosen above.
                            icnt++;

                            ArrYi++;

                            if (ErrorTyp == 0x01 || ErrorTyp == 0x02) { ArrErrYi++; }

                            if (ErrorTyp == 0x03 || ErrorTyp == 0x04) { ArrFaultYi++; }

                            if (ErrorTyp == 0x05 || ErrorTyp == 0x06 || ErrorTyp == 0x08) { ArrNotesYi++; }

                            if (ErrorTyp == 0x07) { ArrEarlyWarningsYi++; }
                        }
                        else
                        {
                            return CreateErrorEventData();
                        }
                    }

                    KWP_VIAB_EcuEventDataField returnData = new KWP_VIAB_EcuEventDataField();

                    returnData.NumberOfErrors = Convert.ToUInt32(ArrErrYi);
                    returnData.NumberOfFaults = Convert.ToUInt32(ArrFaultYi);
                    returnData.NumberOfNotes = Convert.ToUInt32(ArrNotesYi);
                    returnData.NumberOfEvents = Convert.ToUInt32(ArrYi);
                    returnData.NumberOfEarlyWarnings = Convert.ToUInt32(ArrEarlyWarningsYi);

                    returnData.StatusNumberOfCurrentEvents = Convert.ToUInt32(CurrentEvents);
                    returnData.StatusNumberOfLastEvents = Convert.ToUInt32(LastEvents);
                    // Counts the parsed rows rather than the EventAnz value; both are equal for
                    // any positive EventAnz that reaches this point.
                    returnData.StatusNumberOfLibEvents = Convert.ToUInt32(ArrYi);

                    // Result tables are sized to the exact counts; the copy loop runs over all
                    // events, since every category count is at most ArrYi.
                    returnData.ArrayOfEvents = new uint[ArrYi, 94];
                    returnData.ArrayOfErrors = new uint[ArrErrYi, 94];
                    returnData.ArrayOfFaults = new uint[ArrFaultYi, 94];
                    returnData.ArrayOfNotes = new uint[ArrNotesYi, 94];
                    returnData.ArrayOfEarlyWarnings = new uint[ArrEarlyWarningsYi, 94];

                    for (int i = 0; i < ArrYi; i++)
                    {
                        for (int j = 0; j < 94; j++)
                        {
                            returnData.ArrayOfEvents[i, j] = ArrEvents[i, j];
                            if (i < ArrFaultYi) { returnData.ArrayOfFaults[i, j] = ArrFaults[i, j]; }
                            if (i < ArrErrYi) { returnData.ArrayOfErrors[i, j] = ArrErrors[i, j]; }
                            if (i < ArrNotesYi) { returnData.ArrayOfNotes[i, j] = ArrNotes[i, j]; }
                            if (i < ArrEarlyWarningsYi) { returnData.ArrayOfEarlyWarnings[i, j] = ArrEarlyWarnings[i, j]; }
                        }
                    }

                    returnData.DataIsValid = true;

                    return returnData;
                }
                catch
                {

                    // Conversion, index and format failures all end here.
                    return CreateErrorEventData();

                }
            }

            #endregion

        }
        #endregion
    }
}
