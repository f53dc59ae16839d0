/*
 * Parses two raw data blocks of an ECU file into a runtime data structure and a service data
 * structure. For runtime data, the hex string of Block3 is cut into 4-byte words. Header words
 * split these words into numbered records, and each record becomes a two-dimensional value array
 * keyed by its record number. Derived fields (500 to 502), a correction of records 178 to 181 and
 * an extended record 0 are then built from those records, and E200 fields are read from Block12.
 * For service data, Block4 is scanned byte by byte for separators that give group, key and text
 * value, and the block's start address and length are read from the INI access object. Both
 * methods catch failures and return an invalid structure with an error code instead of throwing to
 * the caller.
 */
using System;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using System.Collections;
using System.Collections.Generic;
using Converter = VALLAREX.BasisApplicationLayer.Converter;


namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        /// <summary>
        /// Diese Klasse dient zum Parsen der KWP-ECU-Datei im DIWA5 Format (Test 2)
        /// </summary>
        internal partial class ECUfileParserDIWA5Format2
        {

            /// <summary>
            /// Diese Funktion dient zum Parsen der Runtimedata aus der 
            /// DataBlock3-Datei im DIWA5-KWP Format
            /// </summary>
            /// <returns>Runtimedata-Datenstruktur oder Fehlerinformation</returns>

            private KWP_DIWA5_ECURuntimeDataField ReadRuntimeData()
            {
                // Every failure not handled by an inner block ends in the outer catch, which logs
                // it and returns an invalid structure marked ECUFileDataCorrupt. A record number
                // seen twice is one such failure, because Dictionary.Add then throws.
                try
                {
                    // Initialisiere benötigte Hilfsvariablen
                    ArrayList outputvalues = new ArrayList();
                    // Maps each record number to the int array built by GetNewIntArray. Entries 1
                    // and 2 are read below as the Y and X sizes, and the record's values start at
                    // index 3.
                    Dictionary<int, int[]> readout_datafields = new Dictionary<int, int[]>();

                    KWP_DIWA5_ECURuntimeDataField runtimedata = new KWP_DIWA5_ECURuntimeDataField();
                    string recordnumberstr = "";

                    // These hold the record number, X size and Y size of the record whose values
                    // are being collected. They start as record "00", 50 by 1, so the words before
                    // the first header are gathered as record 0.
                    string tmprecordnumberstr = "00";
                    int Tmpxsize = 50;
                    int Tmpysize = 1;

                    int count = 0;
                    int count2 = 0;
                    int outputvalue = 0;

                    int currentlengthofdata = 0;

                    // debugtest counts words from 1 in step with i, and debugtest2 is the word
                    // number where the next header is expected. The first header is expected at
                    // word 3, so words 1 and 2 are values of record 0.
                    int debugtest = 1;
                    int debugtest2 = 3;

                    int numberofrecords = 1;

                    // Daten holen:
                    string strDataFrame = GetRawData("Block3");
                    if (strDataFrame == "")
                    {
                        // fehlerhafte DataBlock3 Datei erkannt!

                        runtimedata = new KWP_DIWA5_ECURuntimeDataField();
                        runtimedata.DataIsValid = false;
                        runtimedata.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return runtimedata;
                    }

                    string tmpraw = "";
                    // Berechne Datenmenge und Anzahl der benötigten Durchläufe:
                    int datalength = strDataFrame.Length / 2;
                    // The block holds two hex characters per byte and is read in 4-byte words of
                    // eight characters. For example, 100 characters give 50 bytes and 12 whole
                    // words, and the last two bytes are not read.
                    int numberofWords = datalength / 4;

                    for (int i = 1; i <= numberofWords; i++)
                    {
                        // Word i covers characters 8*(i-1) to 8*i-1, so word 1 is characters 0 to
                        // 7.
                        tmpraw = strDataFrame.Substring((i * 8) - 8, 8);
                        // A header word supplies the value count and the X and Y sizes through the
                        // Get helpers, and its third byte (characters 4 and 5) is the record
                        // number. The next header is expected after that many value words. For
                        // example, a header at word 3 with size 10 moves the expected header to
                        // word 14.
                        if (debugtest == debugtest2)
                        {
                            currentlengthofdata = GetNextArraySize(tmpraw);
                            int x_size = GetNextArrayXSize(tmpraw);
                            int y_size = GetNextArrayYSize(tmpraw);


                            recordnumberstr = tmpraw.Substring(4, 2);
                            debugtest2 = debugtest2 + currentlengthofdata + 1;
                            // An all-zero header ends the scan. The values collected so far are
                            // still stored after the loop.
                            if (tmpraw == "00000000")
                            {
                                break;
                            }
                            // A header with record number "00" does not open a new record, so the
                            // words after it keep adding to the current record.
                            if (recordnumberstr != "00")
                            {
                                numberofrecords++;
                                // Any other record number closes the current record. Its values
                                // are stored under the previous number with the previous sizes,
                                // and then the new header's number and sizes take over for the
                                // words that follow.
                                readout_datafields.Add(Converter.Converter.strHex2Int32(tmprecordnumberstr, Endian.big), GetNewIntArray(Converter.Converter.strHex2Int32(
                                    tmprecordnumberstr, Endian.big, false), outputvalues, Tmpxsize, Tmpysize));
                                tmprecordnumberstr = recordnumberstr;
                                Tmpxsize = x_size;
                                Tmpysize = y_size;
                                outputvalues.Clear();
                            }
                        }
                        else
                        {
                            // Character i*8-2 is the first hex digit of the word's fourth byte,
                            // which the little-endian read treats as the most significant byte.
                            // When that digit is 9 to F, the word is stored as 0 and is not
                            // converted.
                            int rest = Converter.Converter.strHex2Int32(strDataFrame.Substring((i * 8) - 2, 1), Endian.big);
                            if (rest < 9)
                            {
                                outputvalue = Converter.Converter.strHex2Int32(tmpraw, Endian.little, false);
                            }
                            else
                            {
                                outputvalue = 0;
                            }
                            outputvalues.Add(outputvalue);
                        }

                        // This stays equal to i, so the header test compares the current word
                        // number with the expected header position.
                        debugtest++;
                    }
                    // Stores the record that is still open when the loop ends, whether it ended on
                    // the all-zero header or at the end of the data.
                    readout_datafields.Add(Converter.Converter.strHex2Int32(tmprecordnumberstr, Endian.big), GetNewIntArray(Converter.Converter.strHex2Int32(
                        tmprecordnumberstr, Endian.big, false), outputvalues, Tmpxsize, Tmpysize));

                    // Only records that pass the size check below reach DataFields. Every later
                    // step looks records up by number and must cope with any record being absent.
                    runtimedata.DataFields = new Dictionary<int, RuntimeDataField>();
                    foreach (int i in readout_datafields.Keys)
                    {
                        // A record is kept only when Y times X equals the number of values after
                        // the three leading entries. For example, sizes 4 and 3 need an array of
                        // 15 entries. Record 0 is kept whatever its sizes, and any other record
                        // that fails is left out without an error code.
                        if (readout_datafields[i][1] * readout_datafields[i][2] == readout_datafields[i].Length - 3 || i == 0)
                        {
                            // Datenfeld i wurde erfolgreich gelesen-> uebernehme in Runtimedata
                            RuntimeDataField tmpdatafield = new RuntimeDataField();

                            int berechnete_XGroesse = readout_datafields[i][2];
                            int berechnete_YGroesse = readout_datafields[i][1];
                            if (i == 0)
                            {
                                // Record 0 becomes a single column holding all of its values.
                                berechnete_XGroesse = readout_datafields[i].Length - 3;
                                berechnete_YGroesse = 1;
                            }
                            int tmpDataValue = 0;
                            int counter = 3;
                            tmpdatafield.Values = new int[berechnete_XGroesse, berechnete_YGroesse];
                            for (int xWerte = 1; xWerte <= berechnete_XGroesse; xWerte++)
                            {
                                // Values are taken X-first: cell (x, y), with zero-based x and y,
                                // comes from index 3 + x + y*X. For X=3 and Y=2, Values[0..2,0]
                                // get entries 3, 4, 5 and Values[0..2,1] get entries 6, 7, 8.
                                counter = xWerte + 2;
                                for (int yWerte = 1; yWerte <= berechnete_YGroesse; yWerte++)
                                {
                                    tmpDataValue = readout_datafields[i][counter];
                                    counter = counter + berechnete_XGroesse;
                                    tmpdatafield.Values[xWerte - 1, yWerte - 1] = tmpDataValue;
                                }
                            }
                            tmpdatafield.DataIsValid = true;
                            tmpdatafield.ID = i;
                            tmpdatafield.xNum = berechnete_XGroesse;
                            tmpdatafield.yNum = berechnete_YGroesse;

                            runtimedata.DataFields.Add(i, tmpdatafield);
                        }
                    }

                    try
                    {
                        // Version is the first value of record 0 divided by 65535 with integer
                        // division, so 131070 gives 2. A result below 1, or a missing or empty
                        // record 0, gives Constants.i32Error.
                        runtimedata.Version = runtimedata.DataFields[0].Values[0, 0] / 65535;
                        if (runtimedata.Version < 1)
                        {
                            runtimedata.Version = Constants.i32Error;
                        }
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);
                        runtimedata.Version = Constants.i32Error;
                    }

                    // Berechne die DPF-Ausblendung
                    try
                    {
                        // Each cell of records 178 to 181 is divided, with integer division, by
                        // one plus the matching cell of record 176; for example, 900 with 176 at 2
                        // becomes 300. Negative results are then set to 0. The loops use 178's
                        // sizes, so 176 and 179 to 181 need at least as many cells. A missing
                        // record, or a 176 cell of -1 (which makes the divisor 0), sends control
                        // to the catch below.
                        for (count = 0; count < runtimedata.DataFields[178].xNum; count++)
                        {
                            for (count2 = 0; count2 < runtimedata.DataFields[178].yNum; count2++)
                            {
                                runtimedata.DataFields[178].Values[count, count2] =
                                    runtimedata.DataFields[178].Values[count, count2]
                                    / (1 + runtimedata.DataFields[176].Values[count, count2]);
                                runtimedata.DataFields[179].Values[count, count2] =
                                    runtimedata.DataFields[179].Values[count, count2]
                                    / (1 + runtimedata.DataFields[176].Values[count, count2]);
                                runtimedata.DataFields[180].Values[count, count2] =
                                    runtimedata.DataFields[180].Values[count, count2]
                                    / (1 + runtimedata.DataFields[176].Values[count, count2]);
                                runtimedata.DataFields[181].Values[count, count2] =
                                    runtimedata.DataFields[181].Values[count, count2]
                                    / (1 + runtimedata.DataFields[176].Values[count, count2]);

                                // handling of sensor's values minus error 
                                if (runtimedata.DataFields[178].Values[count, count2] < 0)
                                {
                                    runtimedata.DataFields[178].Values[count, count2] = 0;
                                }
                                if (runtimedata.DataFields[179].Values[count, count2] < 0)
                                {
                                    runtimedata.DataFields[179].Values[count, count2] = 0;
                                }
                                if (runtimedata.DataFields[180].Values[count, count2] < 0)
                                {
                                    runtimedata.DataFields[180].Values[count, count2] =
                                        0;
                                }
                                if (runtimedata.DataFields[181].Values[count, count2] < 0)
                                {
                                    runtimedata.DataFields[181].Values[count, count2] = 0;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);
                        // If 176 was missing, the loop stops partway, and 178 to 181 keep a mix of
                        // divided and raw values, which is why they are marked invalid. Any of
                        // 178 to 181 that is itself missing is skipped here.
                        RuntimeDataField tmpField;
                        if (runtimedata.DataFields.TryGetValue(178, out tmpField))
                        {
                            tmpField.DataIsValid = false;
                            runtimedata.DataFields[178] = tmpField;
                        }

                        if (runtimedata.DataFields.TryGetValue(179, out tmpField))
                        {
                            tmpField.DataIsValid = false;
                            runtimedata.DataFields[179] = tmpField;
                        }

                        if (runtimedata.DataFields.TryGetValue(180, out tmpField))
                        {
                            tmpField.DataIsValid = false;
                            runtimedata.DataFields[180] = tmpField;
                        }

                        if (runtimedata.DataFields.TryGetValue(181, out tmpField))
                        {
                            tmpField.DataIsValid = false;
                            runtimedata.DataFields[181] = tmpField;
                        }
                    }
               


                    try
                    {
                        // Field 500 takes the first five values of record 113. Its sixth value is
                        // the sum of the first ten values in record 116's first column when 116 is
                        // present and valid, and 0 otherwise. If 113 is missing or invalid, no
                        // field 500 is made. A record too small for these indices throws, which is
                        // logged and leaves field 500 out.
                        if (runtimedata.DataFields.ContainsKey(113))
                        {
                            RuntimeDataField soxData = runtimedata.DataFields[113];
                            RuntimeDataField soxCalc = null;
                            if (runtimedata.DataFields.ContainsKey(116))
                            {
                                soxCalc = runtimedata.DataFields[116];
                            }
                            if (soxData.DataIsValid
                                && (soxCalc != null)
                                && soxCalc.DataIsValid)
                            {
                                RuntimeDataField tmpDataField = new RuntimeDataField();
                                tmpDataField.ID = 500;
                                tmpDataField.yNum = 1;
                                tmpDataField.xNum = 6;
                                tmpDataField.Values = new int[6, 1];
                                tmpDataField.Values[0, 0] = soxData.Values[0, 0];
                                tmpDataField.Values[1, 0] = soxData.Values[1, 0];
                                tmpDataField.Values[2, 0] = soxData.Values[2, 0];
                                tmpDataField.Values[3, 0] = soxData.Values[3, 0];
                                tmpDataField.Values[4, 0] = soxData.Values[4, 0];
                                int qSum = 0;
                                // If the first ten values of 116 are all 5, the sixth entry
                                // becomes 50.
                                for (int i = 0; i < 10; ++i)
                                {
                                    qSum += soxCalc.Values[i, 0];
                                }
                                tmpDataField.Values[5, 0] = qSum;
                                tmpDataField.DataIsValid = true;

                                runtimedata.DataFields[500] = tmpDataField;
                            }
                            else if (soxData.DataIsValid)
                            {
                                RuntimeDataField tmpDataField = new RuntimeDataField();
                                tmpDataField.ID = 500;
                                tmpDataField.yNum = 1;
                                tmpDataField.xNum = 6;
                                tmpDataField.Values = new int[6, 1];
                                tmpDataField.Values[0, 0] = soxData.Values[0, 0];
                                tmpDataField.Values[1, 0] = soxData.Values[1, 0];
                                tmpDataField.Values[2, 0] = soxData.Values[2, 0];
                                tmpDataField.Values[3, 0] = soxData.Values[3, 0];
                                tmpDataField.Values[4, 0] = soxData.Values[4, 0];
                                int qSum = 0;
                                tmpDataField.Values[5, 0] = qSum;
                                tmpDataField.DataIsValid = true;

                                runtimedata.DataFields[500] = tmpDataField;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);
                    }

                    try
                    {
                        // Field 501 is made only when records 81 and 88 are both present and
                        // valid. It copies the first ten values of 81, puts 81's entry 10 minus
                        // 88's entry 2 at index 10, and 88's entry 2 at index 11. For example, 700
                        // and 200 give 500 and 200. A record with too few entries throws, which is
                        // logged and leaves field 501 out.
                        if (runtimedata.DataFields.ContainsKey(81))
                        {
                            RuntimeDataField soxData = runtimedata.DataFields[81];
                            RuntimeDataField soxCalc = null;
                            if (runtimedata.DataFields.ContainsKey(88))
                            {
                                soxCalc = runtimedata.DataFields[88];
                            }
                            if ((soxData.DataIsValid) &&
                                (soxCalc != null) &&
                                 (soxCalc.DataIsValid))
                            {
                                RuntimeDataField tmpDataField = new RuntimeDataField();
                                tmpDataField.ID = 501;
                                tmpDataField.yNum = 1;
                                tmpDataField.xNum = 12;
                                tmpDataField.Values = new int[12, 1];
                                tmpDataField.Values[0, 0] = soxData.Values[0, 0];
                                tmpDataField.Values[1, 0] = soxData.Values[1, 0];
                                tmpDataField.Values[2, 0] = soxData.Values[2, 0];
                                tmpDataField.Values[3, 0] = soxData.Values[3, 0];
                                tmpDataField.Values[4, 0] = soxData.Values[4, 0];
                                tmpDataField.Values[5, 0] = soxData.Values[5, 0];
                                tmpDataField.Values[6, 0] = soxData.Values[6, 0];
                                tmpDataField.Values[7, 0] = soxData.Values[7, 0];
                                tmpDataField.Values[8, 0] = soxData.Values[8, 0];
                                tmpDataField.Values[9, 0] = soxData.Values[9, 0];
                                tmpDataField.Values[10, 0] = soxData.Values[10, 0] - soxCalc.Values[2, 0];
                                tmpDataField.Values[11, 0] = soxCalc.Values[2, 0];
                                tmpDataField.DataIsValid = true;

                                runtimedata.DataFields[501] = tmpDataField;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);
                    }
                    //set health status  

                    try
                    {
                        // Field 502 is the cell-by-cell sum of records 16 to 19 over a fixed 12 by
                        // 12 grid, made only when all four are present and valid. A record with
                        // fewer than 12 cells in either dimension makes the loop throw, which is
                        // logged and leaves field 502 out.
                        if (runtimedata.DataFields.ContainsKey(16)
                            && runtimedata.DataFields.ContainsKey(17)
                            && runtimedata.DataFields.ContainsKey(18)
                            && runtimedata.DataFields.ContainsKey(19)
                            && runtimedata.DataFields[16].DataIsValid
                            && runtimedata.DataFields[17].DataIsValid
                            && runtimedata.DataFields[18].DataIsValid
                            && runtimedata.DataFields[19].DataIsValid)
                        {
                            RuntimeDataField tmpDataField = new RuntimeDataField();
                            tmpDataField.ID = 502;
                            tmpDataField.yNum = 12;
                            tmpDataField.xNum = 12;
                            tmpDataField.Values = new int[12, 12];
                            for (int index = 0; index < 12; index++)
                            {
                                for (int index2 = 0; index2 < 12; index2++)
                                {
                                    tmpDataField.Values[index, index2] =
                                        runtimedata.DataFields[16].Values[index, index2]
                                        + runtimedata.DataFields[17].Values[index, index2]
                                        + runtimedata.DataFields[18].Values[index, index2]
                                        + runtimedata.DataFields[19].Values[index, index2];
                                }
                            }
                            tmpDataField.DataIsValid = true;

                            runtimedata.DataFields[502] = tmpDataField;
                        }
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);
                    }

                    // SORT(AV) Correction 
                    try
                    {
                        // calculate V_aver [km/h] based on vehicle speed profile
                        int[,] vehdata = runtimedata.DataFields[0].Values;

                        // Record 0 is one column, so this is its entry 12, which serves as the
                        // distance in the average below.
                        double DrivenDistPerf = runtimedata.DataFields[0].Values[12, 0];
                        double sumspeedcha = 0;
                        int averspeed = 0;

                        // The divisor sums the first four values of record 80 if it exists, and
                        // otherwise 20 values of record 7 (indices 4, 12, 16 and 20 are left out).
                        // The average is distance * 360000 / sum, rounded by Convert.ToInt32; for
                        // example, 100 and a sum of 36000 give 1000. With neither record the
                        // average stays 0. A sum of 0 gives an infinite or NaN quotient that
                        // Convert.ToInt32 rejects, which sends control to the catch.
                        if (runtimedata.DataFields.ContainsKey(80))
                        {
                            sumspeedcha = 0;
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[80].Values[0, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[80].Values[1, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[80].Values[2, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[80].Values[3, 0];

                            averspeed = Convert.ToInt32((DrivenDistPerf * 360000) / sumspeedcha);
                        }
                        else if (runtimedata.DataFields.ContainsKey(7))
                        {
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[0, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[1, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[2, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[3, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[5, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[6, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[7, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[8, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[9, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[10, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[11, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[13, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[14, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[15, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[17, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[18, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[19, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[21, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[22, 0];
                            sumspeedcha = sumspeedcha + runtimedata.DataFields[7].Values[23, 0];

                            averspeed = Convert.ToInt32((DrivenDistPerf * 360000) / sumspeedcha);
                        }

                        // V_aver store into the speed profile 
                        int speedprofilexisize = vehdata.GetLength(0);
                        int i;

                        // Record 0 is rebuilt one row longer than its length, after a 48-row
                        // length is first raised to 50. For example, 48 rows give 51 rows: rows 0
                        // to 47 are copied and 48 to 50 are zero. 20 rows give 21 rows with only
                        // row 20 new. The average then goes to
                        // RuntimeData.Defines.AvergaeSpeedSORT_Position, and a position outside
                        // the new array throws into the catch.
                        int speedprofileyisize = speedprofilexisize + 1;
                        if (speedprofilexisize == 48)
                        {
                            speedprofilexisize = 50;
                        }
                        int[,] aa = new int[speedprofilexisize + 1, 1];

                        for (i = 0; i < speedprofilexisize; i++)
                        {
                            if (i < speedprofileyisize - 1)
                            {
                                aa[i, 0] = vehdata[i, 0];
                            }
                            else
                            {
                                aa[i, 0] = 0;
                            }
                        }

                        aa[RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = averspeed;
                        runtimedata.DataFields[0].Values = aa;
                    }
                    catch (Exception exception)
                    {
                        StaticLog.Write(exception);

                        // The fallback builds the same padded array from the unchanged record 0
                        // and leaves its extra last row at 0 instead of writing an average. If
                        // record 0 itself is missing, this line throws again, and the outer catch
                        // returns the corrupt-data result.
                        int speedprofilexisize = runtimedata.DataFields[0].Values.GetLength(0);
                        int i;
                        int tmpspeedprofileyisize = speedprofilexisize;
                        if (speedprofilexisize == 48)
                        {
                            speedprofilexisize = 50;
                        }
                        int[,] tmpSpeedprofile = new int[speedprofilexisize + 1, 1];

                        for (i = 0; i < speedprofilexisize; i++)
                        {
                            if (i < tmpspeedprofileyisize)
                            {
                                tmpSpeedprofile[i, 0] = runtimedata.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                tmpSpeedprofile[i, 0] = 0;
                            }
                        }

                        tmpSpeedprofile[speedprofilexisize, 0] = 0;
                        runtimedata.DataFields[0].Values = tmpSpeedprofile;
                    }


                    //container for E200 data sets
                    KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();

                    // E200 fields are read from Block12 into a fresh container whose field table
                    // gives each field's byte position and length. A failure here marks only
                    // E200RuntimeData invalid and does not keep the runtime data from being
                    // returned as valid.
                    try
                    {
                        // get raw data from Container
                        string E200RawData = GetRawData("Block12").Trim();
                        int dataLength = E200RawData.Length;
                        // Only a block of exactly 768 hex characters after trimming (384 bytes) is
                        // parsed. Any other length, including an empty block, marks the E200 data
                        // empty.
                        if (dataLength != 768)
                        {
                            // wrong data length
                            E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                            E200RuntimeData.DataIsValid = false;
                            E200RuntimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            // get NUS numbers
                            int NUSNumber1 = Converter.Converter.strHex2Int32(strDataFrame.Substring(E200RuntimeData.DataFields[3].Position * 2, E200RuntimeData.DataFields[3].Length * 2), Endian.little);
                            int NUSNumber2 = Converter.Converter.strHex2Int32(strDataFrame.Substring(E200RuntimeData.DataFields[65].Position * 2, E200RuntimeData.DataFields[65].Length * 2), Endian.little);
                            int NUSNumber3 = Converter.Converter.strHex2Int32(strDataFrame.Substring(E200RuntimeData.DataFields[85].Position * 2, E200RuntimeData.DataFields[85].Length * 2), Endian.little);
                            int NUSNumber4 = Converter.Converter.strHex2Int32(strDataFrame.Substring(E200RuntimeData.DataFields[101].Position * 2, E200RuntimeData.DataFields[101].Length * 2), Endian.little);


                            // parse runtime records
                            foreach (KeyValuePair<int, E200_RuntimeField> field in E200RuntimeData.DataFields)
                            {
                                // get field value
                                field.Value.Value = Converter.Converter.strHex2Int32(E200RawData.Substring(field.Value.Position * 2, field.Value.Length * 2), Endian.little, false);
                                // Each field is read as a little-endian number from its Position
                                // and Length in bytes, which is twice that in hex characters; for
                                // example, Position 4 and Length 2 read characters 8 to 11. A
                                // value equal to Constants.i32NotAvailable or Constants.i32Error
                                // marks that field invalid.
                                field.Value.DataIsValid = true;
                                if (field.Value.Value == Constants.i32NotAvailable ||
                                    field.Value.Value == Constants.i32Error)
                                {
                                    field.Value.DataIsValid = false;
                                }
                            }

                            E200RuntimeData.DataIsValid = true;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the E200 step, such as a field reaching past the end of
                        // the block, gives corrupt E200 data and is not logged.
                        E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                        E200RuntimeData.DataIsValid = false;
                        E200RuntimeData.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    }

                    runtimedata.E200RuntimeData = E200RuntimeData;
                    // The runtime data is marked valid once this point is reached, regardless of
                    // the E200 result and of records that were dropped or marked invalid above.
                    runtimedata.DataIsValid = true;


                    return runtimedata;



                }
                catch (Exception exception)
                {
                    StaticLog.Write(exception);
                    return new KWP_DIWA5_ECURuntimeDataField { DataIsValid = false, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            /// <summary>
            /// Diese Funktion dient zum Parsen der Servicedata aus der 
            /// DataBlock4-Datei im im DIWA5-KWP Format
            /// </summary>
            /// <returns>Servicedata-Datenstruktur oder Fehlerinformation</returns>

            private KWP_DIWA5_ECUServiceDataField ReadServiceData()
            {
                // Any exception, such as a non-hex byte or a malformed address entry, returns an
                // invalid structure marked ECUFileDataCorrupt without logging.
                try
                {
                    //Hole die DataBlock4 Datei von der ECUFile
                    string strDataFrame = GetRawData("Block4");
                    if (strDataFrame == "")
                    {
                        // An empty block returns ServiceData as null rather than as an empty list.
                        return new KWP_DIWA5_ECUServiceDataField
                                   {
                                       DataIsValid = false,
                                       ServiceData = null,
                                       ErrorCode = ErrorHandling.ECUFileDataEmpty
                                   };
                    }
                    else
                    {
                        KWP_DIWA5_ECUServiceDataField servicedata = new KWP_DIWA5_ECUServiceDataField();
                        servicedata.ServiceData = new List<ServiceDataValue>();

                        //Berechne die Datenmenge
                        int maxiterator = strDataFrame.Length;
                        string nextstring = "";
                        int groupnumber = 0;
                        // This is the parser state: the current group number and key, the value
                        // text built so far, and two flags for the two bytes expected after a "0A"
                        // separator. The key stays "XXX" until a key byte has been read.
                        string key = "XXX";
                        string tmpservicevalue = "";
                        bool isNextValueGroupNumber = false;
                        bool isNextValueKey = false;

                        //Suche nach den Trennzeichen im Datensatz für Gruppennummer (Group) und Key (KG)
                        for (int i = 0; i < maxiterator - 1; i += 2)
                        {
                            // The block is read one byte (two hex characters) at a time, and a
                            // trailing odd character is not read. Separators are matched before
                            // the flags are checked, so a group number or key byte equal to "0C",
                            // "0A" or "FF" is taken as a separator.
                            nextstring = strDataFrame.Substring(i, 2);
                            switch (nextstring)
                            {
                                case "0C":
                                    // "0C" bytes are dropped wherever they appear, including
                                    // inside a value.
                                    continue;
                                case "0A":  //Neuer Datensatz wird gefunden
                                    // The pending value is stored under the current group and key
                                    // before the next group number and key are read. An empty
                                    // value or group 0 stores nothing.
                                    if (tmpservicevalue != "" && groupnumber != 0)
                                    { //Wert speichern
                                        ServiceDataValue tmpservicedata = new ServiceDataValue();
                                        tmpservicedata.Group = groupnumber;
                                        tmpservicedata.Key = key;
                                        tmpservicedata.Value = tmpservicevalue;
                                        servicedata.ServiceData.Add(tmpservicedata);
                                        tmpservicevalue = "";
                                    }
                                    isNextValueGroupNumber = true;
                                    continue;
                                case "FF":  // Ende der Datei erreicht
                                    if (tmpservicevalue != "" && groupnumber != 0)//letzten Wert noch abspeichern
                                    { //Wert speichern
                                        ServiceDataValue tmpservicedata = new ServiceDataValue();
                                        tmpservicedata.Group = groupnumber;
                                        tmpservicedata.Key = key;
                                        tmpservicedata.Value = tmpservicevalue;
                                        servicedata.ServiceData.Add(tmpservicedata);
                                    }
                                    // Setting i past the end stops the loop after the continue, so
                                    // bytes after "FF" are never read.
                                    i = maxiterator + 2;
                                    continue;
                            }

                            if (isNextValueGroupNumber)
                            {
                                // The byte after "0A" is the group number, read as hex ("1B" gives
                                // 27). The byte after that is kept as the key in its two-character
                                // hex form.
                                groupnumber = Converter.Converter.strHex2Int32(nextstring, Endian.big);
                                isNextValueGroupNumber = false;
                                isNextValueKey = true;
                            }
                            else if (isNextValueKey)
                            {
                                key = nextstring;
                                isNextValueKey = false;
                            }
                            else
                            {
                                // Other bytes are turned into characters by strDezASCII2strChar
                                // and appended to the value, and they are dropped until a non-zero
                                // group has been read. For example, 0A 02 10 41 42 FF gives one
                                // entry with group 2, key "10" and two characters built from 41
                                // and 42.
                                if (groupnumber != 0)
                                {
                                    tmpservicevalue = tmpservicevalue + Converter.Converter.strDezASCII2strChar(
                                        nextstring);
                                }
                            }
                        }

                        // Bestimme die Position und die Länge des Service-Data-Bereichs
                        string adrstring = objIniFileAccess.GetValue("DataBlocks", "Block4", "???");
                        // The address entry is looked up under section DataBlocks and then under
                        // DataBlocksLast. With neither present, start address and length stay 0.
                        if (adrstring == "???")
                        {  //falls kein "normale" Datenbausteinbeschreibung gefunden wird
                            adrstring = objIniFileAccess.GetValue("DataBlocksLast", "Block4", "???");
                        }

                        int tmpserviceadr = 0;
                        int tmpservicelength = 0;
                        if (adrstring != "???")
                        {
                            // The start address is the hex text before the first comma, and the
                            // length is the hex text from two characters after the comma to the
                            // end; "1A00, 0200" gives 6656 and 512. An entry without a comma makes
                            // Substring throw, which turns the whole result corrupt.
                            int positionstart = 0;
                            int positionend = 0;
                            positionstart = 0;
                            positionend = adrstring.IndexOf(',');
                            tmpserviceadr = System.Convert.ToInt32(
                                adrstring.Substring(positionstart, positionend), 16);
                            positionstart = adrstring.IndexOf(',') + 2;
                            positionend = adrstring.Length - positionstart;
                            tmpservicelength = System.Convert.ToInt32(
                                adrstring.Substring(positionstart, positionend).Trim(), 16);
                        }


                        servicedata.StartadrFRAMdata = tmpserviceadr;
                        servicedata.LengthFRAMdata = tmpservicelength;

                        // The service data counts as valid even when no entry was stored or no
                        // address entry was found.
                        servicedata.DataIsValid = true;
                        return servicedata;
                    }

                }
                catch
                {
                    return new KWP_DIWA5_ECUServiceDataField { DataIsValid = false, ServiceData = null, 
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt};
                }
            }
        }
    }
}
