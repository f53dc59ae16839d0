/*
 * Three private readers turn blocks of the controller's memory image into runtime, service and
 * history results. Each asks ParseIntelHexString for one named data block as a hex string and
 * walks it by character offset. Each returns an object whose DataIsValid and ErrorCode say how
 * parsing went: an empty block gives ECUFileDataEmpty, and an exception that reaches the outer
 * catch gives ECUFileDataCorrupt. The runtime reader splits its block into 4-byte words, groups
 * them into numbered 2D integer fields, then fixes some fields and adds the derived fields 500,
 * 501 and 502. The service reader is a small byte-driven state machine, and the history reader
 * decodes fixed-size event records and sorts them by event counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile {
    /// <summary>
    /// Class that is capable of reading and processing ECU files from the controller.
    /// </summary>
    public partial class ECUfileManager : IECUFileManager {
        /// <summary>
        /// Parses the ECU file read from the ECU in DIWA5 format 1.
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat1 {
            /// <summary>
            /// Read "Runtime" data from ECU
            /// </summary>
            /// <returns>Returns a KWP_DIWA5_ECURuntimeDataField that holds all of the runtime-data read from the ECU.</returns>
            private KWP_DIWA5_ECURuntimeDataField ReadRuntimeData() {
                // Any exception not handled by one of the inner try blocks ends here, and the
                // caller gets a result marked invalid with ECUFileDataCorrupt instead of partial
                // data.
                try {
                    #region Variable declarations

                    // Maps each block ID to the raw int array built by GetNewIntArray. The second
                    // loop reads index 1 and index 2 of that array as the two dimensions and takes
                    // the values from index 3 onward.
                    Dictionary<int, int[]> IntList = new Dictionary<int, int[]>();

                    int i32dataFieldXSize;
                    int i32dataFieldXSizeBeforeCRC;
                    int i32dataFieldYSize;

                    // Collects the decoded data words of the block being read. It is cleared each
                    // time a block is closed and its words are handed to GetNewIntArray.
                    ArrayList i32Data = new ArrayList();

                    string strHex;
                    string strArray = "";
                    string strVar = "";

                    int i32HexData = 0;

                    // These defaults describe the block in progress before any header has been
                    // read: ID "00", size 50, one column. Every word that comes before the first
                    // header with a non-zero ID byte therefore lands in block 0.
                    string i32PreviousDataBlock = "00";
                    int i32PreviousDataBlockSize = 50;
                    int i32PreviousDataBlockYSize = 1;

                    int i32DataBlockStringLength = 0;
                    int i32NumberOfDataBlocks = 0;

                    int i32PosCounterSize = 1;
                    // The first header is expected at word 3, so words 1 and 2 are always stored
                    // as data of block 0.
                    int i32NextDataBlockPos = 3;

                    int i32DataBlockCounter = 1;
                    #endregion

                    //every 4 byte = 8 characters finished new value parsed - read in every 4 bytes and parse them


                    KWP_DIWA5_ECURuntimeDataField RunTimeData = new KWP_DIWA5_ECURuntimeDataField();
                    

                    // An empty block string means there is nothing to parse. The result is
                    // returned at once as invalid with ECUFileDataEmpty.
                    strHex = ParseIntelHexString("DataBlock3");
                    if (strHex == "")
                    {
                        RunTimeData.DataIsValid = false;
                        RunTimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return RunTimeData;
                    }
                    // Two hex characters make one byte and four bytes make one word. For example,
                    // 84 characters give 42 bytes and 10 whole words, and the last 2 bytes are
                    // never read.
                    i32DataBlockStringLength = strHex.Length/2;
                    i32NumberOfDataBlocks = i32DataBlockStringLength/4;
                    for (int i32pos = 1; i32pos <= i32NumberOfDataBlocks; i32pos++) {
                        try
                        {
                            // Word number i32pos covers characters (i32pos-1)*8 up to i32pos*8-1.
                            // For example, word 3 is characters 16 to 23.
                            strArray = strHex.Substring(i32pos*8 - 8,8);
                        }
                        catch { }
                        // A word is a header only when its position matches the one predicted by
                        // the previous header. Every other word is a data value.
                        if ((i32DataBlockCounter == i32NextDataBlockPos)) {
                            //read new dataID, parse data Field ID, size of data field

                            i32dataFieldXSize = GetNextArraySize(strArray);
                            i32dataFieldXSizeBeforeCRC = GetNextArrayXSize(strArray);
                            i32dataFieldYSize = GetNextArrayYSize(strArray);

                            // The third byte of the header word (characters 4 and 5) is the ID of
                            // the block it starts.
                            strVar = strArray.Substring(4, 2);
                            // The next header is expected right after this header's data words. A
                            // header at word 3 with size 5 puts the next header at word 9, so
                            // words 4 to 8 are data.
                            i32NextDataBlockPos = i32NextDataBlockPos + i32dataFieldXSize + 1;

                            // An all-zero header ends the scan. The block still in progress is not
                            // lost, because it is added by the final IntList.Add after the loop.
                            if ((strArray == "00000000")) {
                                //last dataID is zero so this is last entry
                                break;
                            } else {
                                // A header with ID byte "00" only moves the next header position.
                                // Its data words keep going into the current block.
                                if ((strVar != "00")) {
                                    //we got new datablock and can finish the old one
                                    i32PosCounterSize++;
                                    // Closes the previous block under its numeric ID. If the same
                                    // ID appears twice, Dictionary.Add throws and the outer catch
                                    // reports the whole block as corrupt.
                                    IntList.Add(BasisApplicationLayer.Converter.Converter.strHex2Int32(i32PreviousDataBlock, Endian.big), GetNewIntArray(BasisApplicationLayer.Converter.Converter.strHex2Int32(i32PreviousDataBlock, Endian.big, false), i32Data, i32PreviousDataBlockSize, i32PreviousDataBlockYSize));
                                    i32Data.Clear();
                                    i32PreviousDataBlock = strVar;
                                    // The stored size comes from GetNextArrayXSize, while the
                                    // header spacing above uses GetNextArraySize.
                                    i32PreviousDataBlockSize = i32dataFieldXSizeBeforeCRC;
                                    i32PreviousDataBlockYSize = i32dataFieldYSize;
                                }
                            }
                        } else {
                            //read new data

                            if (BasisApplicationLayer.Converter.Converter.strHex2Int32(strHex.Substring(i32pos * 8 - 2, 1), Endian.big, false) < 9)
                            {
                                i32HexData = BasisApplicationLayer.Converter.Converter.strHex2Int32(strArray, Endian.little, false);
                            }
                            else
                            {
                                i32HexData = 0;
                            }

                            i32Data.Add(i32HexData);
                        }
                        // This counter goes up for every word, headers included, so it stays equal
                        // to i32pos and can be compared directly with header positions.
                        i32DataBlockCounter++;
                    }
                    //final entry
                    IntList.Add(BasisApplicationLayer.Converter.Converter.strHex2Int32(i32PreviousDataBlock, Endian.big), GetNewIntArray(BasisApplicationLayer.Converter.Converter.strHex2Int32(i32PreviousDataBlock, Endian.big, false), i32Data, i32PreviousDataBlockSize, i32PreviousDataBlockYSize));

                    // The second pass turns every raw int array into a RuntimeDataField with a 2D
                    // Values grid.
                    RunTimeData.DataFields = new Dictionary<int, RuntimeDataField>();
                    RuntimeDataField RDataField;

                    int i32num;
                    int i32xNum;
                    int i32y;
                    int i32pNum;
                    int i32num4;
                    int i32Y;

                    foreach (int id in IntList.Keys) {
                        // A block is kept only if its two dimensions multiplied equal its value
                        // count. For example, [1]=2 and [2]=3 need exactly 6 values, an array
                        // length of 9. Blocks that fail are dropped without error, and block 0 is
                        // always kept.
                        if ((IntList[id][1]*IntList[id][2]) == (IntList[id].Length - 3) || id == 0) {
                            RDataField = new RuntimeDataField();
                            i32num = IntList[id][2];
                            i32xNum = IntList[id][1];
                            // Block 0 ignores its stored dimensions. It becomes one column holding
                            // every value from index 3 onward.
                            if ((id == 0)) {
                                i32num = IntList[id].Length-3;
                                i32xNum = 1;
                            }
                            i32y = 0;
                            i32pNum = 3;
                            RDataField.Values = new int[i32num, i32xNum];

                            // Values are stored column by column: cell [r-1, c-1] comes from raw
                            // index r+2+(c-1)*rows. With 3 rows, column 0 is indexes 3 to 5 and
                            // column 1 starts at index 6.
                            for (i32num4 = 1; i32num4 <= i32num; i32num4++) {
                                i32pNum = i32num4 + 2;
                                for (i32Y = 1; i32Y <= i32xNum; i32Y++) {
                                    i32y = IntList[id][i32pNum];
                                    i32pNum = i32pNum + i32num;
                                    RDataField.Values[i32num4 - 1, i32Y - 1] = i32y;
                                }
                            }
                            RDataField.DataIsValid = true;
                            RDataField.ID = id;
                            // xNum receives the row count taken from index 2, and yNum receives
                            // the column count taken from index 1. Later loops use xNum as the
                            // first array dimension.
                            RDataField.xNum = i32num;
                            RDataField.yNum = i32xNum;
                            RunTimeData.DataFields.Add(id, RDataField);
                        }
                    }

                    //get version and set runtime out of order
                    try {
                        // Uses integer division, so 131070 gives version 2. A value below 65535
                        // gives 0, which is turned into i32Error, and a missing field 0 also ends
                        // at i32Error through the catch.
                        RunTimeData.Version = RunTimeData.DataFields[0].Values[0,0]/65535;
                        if ((RunTimeData.Version < 1)) {
                            RunTimeData.Version = Constants.i32Error;
                        }
                    } catch {
                        RunTimeData.Version = Constants.i32Error;
                    }

                    


                    //////FIX DataFields with problems
                    //Engine hours Button
                    try
                    {
                        // Each cell of fields 178 to 181 is divided by one more than the matching
                        // cell of field 176. The loop runs over the shape of field 178, so the
                        // other fields must be at least that large.
                        for (int num2 = 0; num2 < RunTimeData.DataFields[178].xNum; num2++)
                        {
                            for (int num6 = 0; num6 < RunTimeData.DataFields[178].yNum; num6++)
                            {
                                RunTimeData.DataFields[178].Values[num2, num6] = RunTimeData.DataFields[178].Values[num2, num6] / (1 + RunTimeData.DataFields[176].Values[num2, num6]);
                                RunTimeData.DataFields[179].Values[num2, num6] = RunTimeData.DataFields[179].Values[num2, num6] / (1 + RunTimeData.DataFields[176].Values[num2, num6]);
                                RunTimeData.DataFields[180].Values[num2, num6] = RunTimeData.DataFields[180].Values[num2, num6] / (1 + RunTimeData.DataFields[176].Values[num2, num6]);
                                RunTimeData.DataFields[181].Values[num2, num6] = RunTimeData.DataFields[181].Values[num2, num6] / (1 + RunTimeData.DataFields[176].Values[num2, num6]);

                                // A negative quotient is clamped to 0.
                                if (RunTimeData.DataFields[178].Values[num2, num6] < 0) { RunTimeData.DataFields[178].Values[num2, num6] = 0; }
                                if (RunTimeData.DataFields[179].Values[num2, num6] < 0) { RunTimeData.DataFields[179].Values[num2, num6] = 0; }
                                if (RunTimeData.DataFields[180].Values[num2, num6] < 0) { RunTimeData.DataFields[180].Values[num2, num6] = 0; }
                                if (RunTimeData.DataFields[181].Values[num2, num6] < 0) { RunTimeData.DataFields[181].Values[num2, num6] = 0; }

                            }
                        }
                    }
                    catch
                    {
                        // If the division fails (a missing field, a smaller grid, or a divisor of
                        // 0 when field 176 holds -1), fields 178 to 181 are marked invalid. Cells
                        // already divided keep their new values. If one of the four is missing,
                        // marking stops at that field and the error is swallowed.
                        try
                        {
                            RuntimeDataField RDatafield;
                            RDatafield = RunTimeData.DataFields[178];
                            RDatafield.DataIsValid = false;
                            RunTimeData.DataFields[178] = RDatafield;
                            RDatafield = RunTimeData.DataFields[179];
                            RDatafield.DataIsValid = false;
                            RunTimeData.DataFields[179] = RDatafield;
                            RDatafield = RunTimeData.DataFields[180];
                            RDatafield.DataIsValid = false;
                            RunTimeData.DataFields[180] = RDatafield;
                            RDatafield = RunTimeData.DataFields[181];
                            RDatafield.DataIsValid = false;
                            RunTimeData.DataFields[181] = RDatafield;
                        }
                        catch
                        {
                        }
                    }
                    //odometer loaded and unloaded

                    try
                    {
                        // Builds field 500 as one column of 6 rows. Rows 0 to 4 are copied from
                        // field 113, and row 5 holds a device sum. Nothing is built unless field
                        // 113 exists.
                        if ((RunTimeData.DataFields.ContainsKey(113) == true))
                        {
                            RuntimeDataField RDatafield;
                            RDatafield = RunTimeData.DataFields[113];
                            RuntimeDataField RDatafield2 = null;
                            if ((RunTimeData.DataFields.ContainsKey(116) == true))
                            {
                                RDatafield2 = RunTimeData.DataFields[116];
                            }

                            // The device sum needs field 116 to be present and valid as well. If
                            // not, the branch below still builds field 500, with 0 in row 5.
                            if (RDatafield.DataIsValid == true && RDatafield2 != null && RDatafield2.DataIsValid == true)
                            {
                                RuntimeDataField d = new RuntimeDataField();
                                d.ID = 500;
                                d.yNum = 1;
                                d.xNum = 6;
                                d.Values = new int[d.xNum, d.yNum];
                                d.Values[0, 0] = RDatafield.Values[0, 0];
                                d.Values[1, 0] = RDatafield.Values[1, 0];
                                d.Values[2, 0] = RDatafield.Values[2, 0];
                                d.Values[3, 0] = RDatafield.Values[3, 0];
                                d.Values[4, 0] = RDatafield.Values[4, 0];

                                //Next, sum up all the values in the "device" group into one:
                                //devices 1 - 10 are in the ID 116 Group 
                                int devices = 0;
                                // Field 116 must have at least 10 rows. If it has fewer, the
                                // exception is swallowed and field 500 is not written, since the
                                // assignment comes after the loop.
                                for (int n = 0; n < 10; n++)
                                {
                                    devices = devices + RDatafield2.Values[n, 0];
                                }
                                d.Values[5, 0] = devices;

                                d.DataIsValid = true;
                                RunTimeData.DataFields[500] = d;
                            }
                            else if (RDatafield.DataIsValid == true)
                            {
                                // Field 113 is valid but field 116 is missing or invalid, so only
                                // rows 0 to 4 are filled from field 113.
                                RuntimeDataField d = new RuntimeDataField();
                                d.ID = 500;
                                d.yNum = 1;
                                d.xNum = 6;
                                d.Values = new int[d.xNum, d.yNum];
                                d.Values[0, 0] = RDatafield.Values[0, 0];
                                d.Values[1, 0] = RDatafield.Values[1, 0];
                                d.Values[2, 0] = RDatafield.Values[2, 0];
                                d.Values[3, 0] = RDatafield.Values[3, 0];
                                d.Values[4, 0] = RDatafield.Values[4, 0];

                                //without the ID 116 group the device sum stays 0
                                int devices = 0;

                                d.Values[5, 0] = devices;
                                d.DataIsValid = true;
                                RunTimeData.DataFields[500] = d;
                            }
                        }
                    }
                    catch
                    {
                    }

                    //Production hours loaded and unloaded
                    try
                    {
                        // Builds field 501 only when fields 81 and 88 both exist and are valid.
                        // There is no fallback when field 88 is missing.
                        if ((RunTimeData.DataFields.ContainsKey(81) == true))
                        {
                            RuntimeDataField RDatafield;
                            RDatafield = RunTimeData.DataFields[81];
                            RuntimeDataField RDatafield2 = null;
                            if ((RunTimeData.DataFields.ContainsKey(88) == true))
                            {
                                RDatafield2 = RunTimeData.DataFields[88];
                            }

                            if (RDatafield.DataIsValid == true && RDatafield != null && RDatafield2 != null && RDatafield2.DataIsValid == true)
                            {
                                RuntimeDataField d = new RuntimeDataField();
                                d.ID = 501; //this is a made up ID to identify a newly created datafield
                                d.yNum = 1;
                                d.xNum = 12;
                                d.Values = new int[d.xNum, d.yNum];

                                d.Values[0, 0] = RDatafield.Values[0, 0];
                                d.Values[1, 0] = RDatafield.Values[1, 0];
                                d.Values[2, 0] = RDatafield.Values[2, 0];
                                d.Values[3, 0] = RDatafield.Values[3, 0];
                                d.Values[4, 0] = RDatafield.Values[4, 0];

                                d.Values[5, 0] = RDatafield.Values[5, 0];
                                d.Values[6, 0] = RDatafield.Values[6, 0];
                                d.Values[7, 0] = RDatafield.Values[7, 0];
                                d.Values[8, 0] = RDatafield.Values[8, 0];
                                d.Values[9, 0] = RDatafield.Values[9, 0];

                                // Row 10 is split into two rows. For example, 81[10]=5000 and
                                // 88[2]=1200 give row 10 = 3800 and row 11 = 1200.
                                d.Values[10, 0] = RDatafield.Values[10, 0] - RDatafield2.Values[2, 0];
                                d.Values[11, 0] = RDatafield2.Values[2, 0];

                                d.DataIsValid = true;
                                RunTimeData.DataFields[501] = d;
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Field 502 is built only if fields 16 to 19 all exist and are valid.
                        if (RunTimeData.DataFields.ContainsKey(16) && RunTimeData.DataFields.ContainsKey(17) && RunTimeData.DataFields.ContainsKey(18) && RunTimeData.DataFields.ContainsKey(19) && RunTimeData.DataFields[16].DataIsValid && RunTimeData.DataFields[17].DataIsValid && RunTimeData.DataFields[18].DataIsValid && RunTimeData.DataFields[19].DataIsValid)
                        {
                            RuntimeDataField newField = new RuntimeDataField();
                            newField.ID = 502;
                            newField.yNum = 12;
                            newField.xNum = 12;
                            newField.Values = new int[newField.xNum, newField.yNum];

                            // Each cell is the sum of the four fields at that cell, so each source
                            // must be at least 12 by 12. A smaller one throws, the exception is
                            // swallowed, and field 502 is not written.
                            for (int x = 0; x < 12; x++)
                            {
                                for (int y = 0; y < 12; y++)
                                {
                                    newField.Values[x, y] = RunTimeData.DataFields[16].Values[x, y] + RunTimeData.DataFields[17].Values[x, y] + RunTimeData.DataFields[18].Values[x, y] + RunTimeData.DataFields[19].Values[x, y];
                                }
                            }

                            newField.DataIsValid = true;
                            RunTimeData.DataFields[502] = newField;
                        }

                    }
                    catch
                    {
                    }

                    //We have to modify the average speed in the data field to be in the last column instead of first (old data for 0A02) to make way for new data (0A04) new average speed
                    int i32Length = 0;
                    int i32LengthPlusOne = 0;
                    int i32Pos = 0;
                    int i32Length2 = 0;
                    int i32OldLength = 0;
                    int i32Pos2 = 0;

                    try
                    {
                        // The period is row 12 of field 0. If field 0 is missing or has fewer than
                        // 13 rows, this throws and the catch below resizes field 0 without storing
                        // an average speed.
                        double Period = RunTimeData.DataFields[0].Values[12, 0];
                        double Travel = 0.0;
                        int avgspeed = 0;

                        //The new average speed data is in data field 80
                        if (RunTimeData.DataFields.ContainsKey(80))
                        {

                            Travel = 0.0;
                            // Each int is turned into text and parsed back as a double, so the sum
                            // cannot overflow an int.
                            Travel += double.Parse(RunTimeData.DataFields[80].Values[0, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[80].Values[1, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[80].Values[2, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[80].Values[3, 0] + "");

                            // The result is Period times 360000 divided by Travel, rounded to an
                            // int. When Travel is 0 the quotient is infinite or NaN,
                            // Convert.ToInt32 throws OverflowException, and the catch path runs.
                            avgspeed = Convert.ToInt32(((Period * 360000.0) / Travel));
                        }
                        else if (RunTimeData.DataFields.ContainsKey(7))
                        {
                            // When there is no field 80, travel is the sum of field 7 rows 0 to 3,
                            // 5 to 11, 13 to 15, 17 to 19 and 21 to 23. Rows 4, 12, 16 and 20 are
                            // skipped, so field 7 needs at least 24 rows. If neither field exists,
                            // avgspeed stays 0.
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[0, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[1, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[2, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[3, 0] + "");

                            Travel += double.Parse(RunTimeData.DataFields[7].Values[5, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[6, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[7, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[8, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[9, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[10, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[11, 0] + "");

                            Travel += double.Parse(RunTimeData.DataFields[7].Values[13, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[14, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[15, 0] + "");

                            Travel += double.Parse(RunTimeData.DataFields[7].Values[17, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[18, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[19, 0] + "");

                            Travel += double.Parse(RunTimeData.DataFields[7].Values[21, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[22, 0] + "");
                            Travel += double.Parse(RunTimeData.DataFields[7].Values[23, 0] + "");

                            avgspeed = Convert.ToInt32(((Period * 360000.0) / Travel));
                        }

                        //Normally it is like this, so the +1 here goes to 51
                        i32Length = RunTimeData.DataFields[0].Values.GetLength(0);
                        // This is captured before the 48-to-50 bump below, so i32LengthPlusOne - 1
                        // is still the original row count and decides which rows are copied.
                        i32LengthPlusOne = i32Length + 1;

                        //this checks to see if we already updated the datafields and are re-parsed it - the 0 field could get bigger and throw an error when we switch ECU each time
                        //this ensures the field doesnt get created bigger and bigger
                        if (i32Length == 48)
                        {
                            // A 48-row field is widened to 50 rows before the extra row is added,
                            // so it ends with 51 rows, the same as a 50-row field.
                            i32Length = 50;
                        }

                        // The new column has one more row than i32Length. For example, 48 original
                        // rows give a 51-row array: rows 0 to 47 are copied and rows 48 to 50
                        // start at 0.
                        int[,] array = new int[(i32Length + 1), 1];
                        for (i32Pos = 0; i32Pos < i32Length; i32Pos++)
                        {
                            if (i32Pos < i32LengthPlusOne - 1)
                            {
                                array[i32Pos, 0] = RunTimeData.DataFields[0].Values[i32Pos, 0];
                            }
                            else
                            {
                                array[i32Pos, 0] = 0;
                            }
                        }
                        // Writes the average speed at the defined slot. If that slot is outside
                        // the new array, the exception sends control to the catch below, which
                        // resizes field 0 without the speed.
                        array[RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = avgspeed;
                        RunTimeData.DataFields[0].Values = array;
                    }
                    catch (Exception)
                    {
                        // Resizes field 0 the same way but leaves the extra row at 0. If field 0
                        // does not exist at all, this line throws and the outer catch returns
                        // ECUFileDataCorrupt.
                        i32Length2 = RunTimeData.DataFields[0].Values.GetLength(0);
                        i32OldLength = i32Length2;
                        if (i32Length2 == 48)
                        {
                            i32Length2 = 50;
                        }
                        int[,] array2 = new int[(i32Length2 + 1), 1];
                        for (i32Pos2 = 0; i32Pos2 < i32Length2; i32Pos2++)
                        {
                            if (i32Pos2 < i32OldLength)
                            {
                                array2[i32Pos2, 0] = RunTimeData.DataFields[0].Values[i32Pos2, 0];
                            }
                            else
                            {
                                array2[i32Pos2, 0] = 0;
                            }
                        }
                        // The appended last row is explicitly 0 here in place of an average speed.
                        array2[i32Length2, 0] = 0;
                        RunTimeData.DataFields[0].Values = array2;
                    }

                    // The result counts as valid even if some fixes and derived fields failed.
                    // Those failures show only as missing fields or as DataIsValid false on single
                    // fields.
                    RunTimeData.DataIsValid = true;
                    return RunTimeData;

                } catch (Exception) {
                    // Any unhandled exception, for example a duplicate block ID or a missing field
                    // 0, gives an invalid result with ECUFileDataCorrupt and no fields.
                    return new KWP_DIWA5_ECURuntimeDataField() {
                        DataIsValid = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }

            }

            /// <summary>
            /// Read "Service" data from ECU
            /// </summary>
            /// <returns>Returns a KWP_DIWA5_ECUServiceDataField that holds all of the service-data read from the ECU.</returns>
            private KWP_DIWA5_ECUServiceDataField ReadServiceData() {
                // The block is a byte stream. 0x0A starts an entry, the next byte is the group,
                // the byte after that is the key, and the bytes after that form the value text
                // until the next 0x0A or 0xFF.
                try {
                    //Read block 4 of memory storage as a hex string. The block holds the service data.
                    string hexString = this.ParseIntelHexString("DataBlock4");
                    // An empty block gives an invalid result with ECUFileDataEmpty and no list.
                    if (hexString == "") {
                        return new KWP_DIWA5_ECUServiceDataField() {
                            DataIsValid = false,
                            ServiceData = null,
                            ErrorCode = ErrorHandling.ECUFileDataEmpty
                        };
                    }
                    //Declare variables: 
                    string currentHex;
                    // This default key stays in use only until the first key byte is read.
                    string currentKey = "XXX";
                    string currentValue = String.Empty;
                    int currentGroup = 0;

                    KWP_DIWA5_ECUServiceDataField WDF = new KWP_DIWA5_ECUServiceDataField();
                    WDF.ServiceData = new List<ServiceDataValue>();

                    // FoundKey means the next byte is a group, and FoundLength means the next byte
                    // is a key. At most one of them is true at a time.
                    bool FoundLength = false, FoundKey = false;

                    //The hex string is processed in 2-character chunks (one byte each)
                    int charLength = hexString.Length;

                    // Steps two characters at a time and stops before a lone trailing character.
                    // For example, a 7-character string is read as three bytes and its last
                    // character is ignored.
                    for (int j = 0; j < charLength - 1; j = j + 2) {
                        currentHex = hexString.Substring(j, 2);
                        switch (currentHex) {
                        // This applies anywhere, including inside a value. A 0C byte never reaches
                        // the value text.
                        case "0C":
                            //0x0C bytes are skipped
                            break;
                        // An entry is stored only if it has a non-empty value and a non-zero
                        // group. A marker that follows an entry with no value bytes adds nothing.
                        case "0A":
                            //0x0A starts a new entry
                            if (currentValue != "" && currentGroup != 0) {
                                //We found a new key so add what we had found previously to the list
                                WDF.ServiceData.Add(new ServiceDataValue() {
                                    Group = currentGroup,
                                    Key = currentKey,
                                    Value = currentValue
                                });
                                currentValue = "";
                            }
                            FoundKey = true;
                            break;
                        case "FF":
                            //0xFF ends the data
                            if (currentValue != "" && currentGroup != 0) {
                                //add what we had found previously to the list
                                WDF.ServiceData.Add(new ServiceDataValue() {
                                    Group = currentGroup,
                                    Key = currentKey,
                                    Value = currentValue
                                });
                            }
                            // Moves j past the end so the loop exits. If the data has no 0xFF
                            // byte, the last pending entry is never added, because nothing after
                            // the loop flushes it.
                            j = charLength + 2;
                            break;
                        default:
                            if (FoundKey) {
                                //The byte after 0x0A is the group
                                currentGroup = BasisApplicationLayer.Converter.Converter.strHex2Int32(currentHex, Endian.big);
                                FoundKey = false;
                                FoundLength = true;
                            } else if (FoundLength) {
                                //The byte after the group is the key
                                currentKey = currentHex;
                                FoundLength = false;
                            } else if (currentGroup != 0) {
                                //All further bytes are the characters of the value
                                currentValue = currentValue + BasisApplicationLayer.Converter.Converter.strDezASCII2strChar(currentHex);
                            }
                            break;
                        }
                    }
                    // Reaching the end of the loop marks the result as valid, even if no entry was
                    // stored and the list is empty.
                    WDF.DataIsValid = true;
                    return WDF;
                } catch {
                    return new KWP_DIWA5_ECUServiceDataField() {
                        DataIsValid = false,
                        ServiceData = null,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }

            /// <summary>
            /// Read "History" data from ECU
            /// </summary>
            /// <returns>Returns a KWP_DIWA5_ECUHistoryDataField that holds all of the history-data read from the ECU.</returns>
            private KWP_DIWA5_ECUHistoryDataField ReadHistoryData() {
                // The block starts with a 28-character header, followed by numberOfEntries event
                // records spaced 112 hex characters apart.
                try {
                    //variable declarations 
                    string datablock9hexstring = this.ParseIntelHexString("DataBlock9");
                    if (datablock9hexstring == "") {
                        KWP_DIWA5_ECUHistoryDataField resultEmpty = new KWP_DIWA5_ECUHistoryDataField();
                        // An empty block means something different by hardware type. E300_1
                        // reports data that should be there but is invalid, and other types report
                        // valid data with no history available.
                        if (this.mHardwareTyp == ECUHardwareTyp.E300_1) {
                            resultEmpty.DataIsValid = false;
                            resultEmpty.DataIsAvailable = true;
                            resultEmpty.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        } else {
                            resultEmpty.DataIsValid = true;
                            resultEmpty.DataIsAvailable = false;
                            resultEmpty.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        resultEmpty.HistoryData = null;
                        return resultEmpty;
                    }
                    KWP_DIWA5_ECUHistoryDataField result = new KWP_DIWA5_ECUHistoryDataField();
                    // The header is read at these hex-character offsets: 0 to 3, 4 to 7, 8 to 11,
                    // 12 to 19 (four bytes), 20 to 23 and 24 to 27, each read little-endian. Only
                    // the signature, the 4-byte total and the entry count are used below.
                    int blockSignature = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(0, 4), Endian.little);
                    int startPositionParsing = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(4, 4), Endian.little);
                    int eventStatusDataByteLength = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(8, 4), Endian.little);
                    int dataBlockTotalBytesLength = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(12, 8), Endian.little);
                    int eventStatusData = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(20, 4), Endian.little);
                    int numberOfEntries = BasisApplicationLayer.Converter.Converter.strHex2Int32(datablock9hexstring.Substring(24, 4), Endian.little);

                    // Only a block whose signature is 5514 is decoded. Any other value gives a
                    // corrupt result at the end of the method.
                    if ((blockSignature == 5514)) {
                        result.HistoryData = new List<HistoryDataValue>();

                        for (int j = 1; j <= numberOfEntries; j++) {
                            int oneEventDataPos0 = 28;
                            // Record j starts at character 28 + 112*(j-1). For example, record 3
                            // starts at 28 + 224 = 252.
                            int oneEventDataPos = oneEventDataPos0 + (112 * (j - 1));
                            int oneEventDataLength = 111;

                            // Takes 111 characters of each 112-character slot. If numberOfEntries
                            // goes past the end of the string, Substring throws and the outer
                            // catch reports the block as corrupt.
                            string oneEventDataHexString = datablock9hexstring.Substring(oneEventDataPos, oneEventDataLength);

                            int iDataCounter = 0;
                            int id = 0;
                            int x = 0;
                            int y = 0;
                            int i = 0;
                            int h = 0;
                            int m = 0;
                            int s = 0;
                            int cd = 0;
                            int km = 0;
                            int km90 = 0;
                            int km180 = 0;
                            string text = "";

                            // Within a record, characters 0 to 3 are the counter and 4 to 5 are
                            // the ID. Characters 6 to 11 are not read, and characters 12 to 23
                            // hold six single-byte date and time parts.
                            iDataCounter = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(0, 4), Endian.little); //event counter
                            id = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(4, 2), Endian.little); //event ID
                            x = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(12, 2), Endian.little); //timestamp
                            y = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(14, 2), Endian.little); //timestamp
                            i = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(16, 2), Endian.little); //timestamp
                            h = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(18, 2), Endian.little); //timestamp
                            m = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(20, 2), Endian.little); //timestamp
                            s = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(22, 2), Endian.little); //timestamp
                            // cd is the first byte of the same 8-character slot that km is read
                            // from, not a separate field.
                            cd = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(24, 2),
                                Endian.little);
                            km = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(24, 8), Endian.little);
                            km90 = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(32, 8), Endian.little);
                            km180 = BasisApplicationLayer.Converter.Converter.strHex2Int32(oneEventDataHexString.Substring(40, 8), Endian.little);
                            // The text is characters 48 to 110, 63 hex characters, and is decoded
                            // below only for certain event IDs.
                            text = oneEventDataHexString.Substring(48, 63);

                            // Events 21 to 23 get a hardware-specific label. For types other than
                            // E300 and E300_1, the raw hex text is kept unchanged.
                            if (id == 22 || id == 23 || id == 21) {
                                if (this.mHardwareTyp == ECUHardwareTyp.E300 && text.Length > 16) {
                                    // For E300, characters from offset 8 onward are converted and
                                    // trimmed. The first 8 raw hex characters are appended after
                                    // the fixed label text.
                                    text = "E300-" + BasisApplicationLayer.Converter.Converter.strDezASCII2strChar(text.Substring(8, text.Length - 8)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + text.Substring(0, 8);
                                }
                                if (this.mHardwareTyp == ECUHardwareTyp.E300_1 && text.Length > 16) {
                                    // For E300_1, conversion starts at offset 12 instead of 8, and
                                    // the prefix has no dash.
                                    text = "E300.1" + BasisApplicationLayer.Converter.Converter.strDezASCII2strChar(text.Substring(12, text.Length - 12)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + text.Substring(0, 8);
                                }
                            } else if (id == 16 || id == 17 || id == 18 || id == 19 || id == 20) {
                                // Events 16 to 20 store the whole text converted to characters and
                                // trimmed. Every other event ID gets an empty string.
                                text = BasisApplicationLayer.Converter.Converter.strDezASCII2strChar(text).Trim();
                            } else {
                                text = "";
                            }

                            // A record whose counter is 0 is not added to the result.
                            if (iDataCounter > 0) {
                                HistoryDataValue historyDataValue = new HistoryDataValue();
                                try {
                                    // The year byte counts from 2000. If the parts form no valid
                                    // date, for example month 0, the DateTime constructor throws
                                    // and the date falls back to tick 0.
                                    x = x + 2000;
                                    historyDataValue.DateTime = new DateTime(x, y, i, h, m, s);
                                } catch {
                                    historyDataValue.DateTime = new DateTime(0);
                                }
                                // When the first byte of km is 255, the runtime is unknown and all
                                // three time parts are set to i32Error.
                                if (cd != 255) {
                                    // The runtime in seconds is the header total minus km, split
                                    // into hours, minutes and seconds. For example, 3725 gives 62
                                    // minutes, then 1 hour and 2 minutes, then 3725 - 120 - 3600 =
                                    // 5 seconds.
                                    Int64 cumulativeRuntime = dataBlockTotalBytesLength - km;
                                    Int64 totalsecs = cumulativeRuntime;

        
                                    Int64 totalMinutes = (cumulativeRuntime / 60);
                                    Int64 totalHours = totalMinutes / 60;
                                    
  
                                    totalMinutes = totalMinutes - 60 * totalHours;
                                    totalsecs = totalsecs - 60 * totalMinutes;
                                    totalsecs = totalsecs - (3600 * totalHours);

                                    historyDataValue.SystemHours = (int)totalHours;
                                    historyDataValue.SystemMinutes = (int)totalMinutes;
                                    historyDataValue.SystemSeconds = (int)totalsecs;
                                } else {
                                    historyDataValue.SystemHours = Constants.i32Error;
                                    historyDataValue.SystemMinutes = Constants.i32Error;
                                    historyDataValue.SystemSeconds = Constants.i32Error;
                                }

                                historyDataValue.EventInformation = text;
                                historyDataValue.EventCounter = iDataCounter;
                                historyDataValue.EventID = id;
                                // The value from characters 40 to 47 becomes MileageProduct, and
                                // the value from characters 32 to 39 becomes MileageVehicle.
                                historyDataValue.MileageProduct = km180;
                                historyDataValue.MileageVehicle = km90;
                                result.HistoryData.Add(historyDataValue);
                            }
                        }
                        // Records are sorted by event counter in ascending order. List.Sort is not
                        // stable, so records with equal counters may end up in any order.
                        if (result.HistoryData.Count > 1) {
                            result.HistoryData.Sort(
                                delegate(HistoryDataValue p1, HistoryDataValue p2) { return p1.EventCounter.CompareTo(p2.EventCounter); });
                        }
                        result.DataIsValid = true;
                        result.DataIsAvailable = true;
                        return result;
                    }
                    // This point is reached only when the signature is not 5514. The data is
                    // reported as available but corrupt, with no list.
                    result.DataIsValid = false;
                    result.DataIsAvailable = true;
                    result.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    result.HistoryData = null;
                    return result;
                } catch {
                    // An exception, for example a header or record that is too short, gives a
                    // result that is neither valid nor available.
                    return new KWP_DIWA5_ECUHistoryDataField() {
                        DataIsValid = false,
                        DataIsAvailable = false,
                        HistoryData = null,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }
        }
    }
}
