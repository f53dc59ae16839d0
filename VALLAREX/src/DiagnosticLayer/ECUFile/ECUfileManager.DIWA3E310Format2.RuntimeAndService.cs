/*
 * Parses two hex-encoded raw blocks of an ECU file into runtime and service result objects.
 * ReadRuntimeData splits Block3 into 4-byte words and groups the data words under header words
 * into arrays keyed by ID. It reshapes each array into a two-dimensional RuntimeDataField, derives
 * the version, rescales fields 178 to 181, adds derived fields 500 to 502 and extends field 0 with
 * a computed speed value. It then decodes Block12 into a separate set of fixed-position fields.
 * ReadServiceData walks Block4 byte by byte as a small state machine that turns group, key and
 * character bytes into ServiceDataValue entries; both methods read input only through GetRawData
 * and report failure through DataIsValid and ErrorCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.IO.XML;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Manager of ECUfiles, which handles  reading and to seperate the relevant information and sort it to suitable
    /// structures for UI and other classes. 
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        internal partial class ECUfileParserDIWA3E310Format2
        {
#region Parser KWP-MED 17.7.5

            /// <summary>
            /// Reads Runtime data
            /// </summary>
            /// <returns>Runtimedatafield</returns>
            private KWP_DIWA3_E310_ECURuntimeDataField ReadRuntimeData()
            {
                // Any exception not handled by an inner block ends here and yields an invalid
                // result without an error code. This includes a repeated ID, a missing field 0 in
                // the speed handler, or a missing field among 178 to 181 in the recalculation
                // handler.
                try
                {
                    // Collects the data words of the array currently being read; it is handed to
                    // GetNewIntArray and cleared at each header that starts a new ID.
                    ArrayList ValueArr = new ArrayList();
                    // Maps each array ID to the int array built by GetNewIntArray; the reshaping
                    // below treats index 2 as the x count, index 1 as the y count and index 3
                    // onward as the values.
                    Dictionary<int, int[]> iDictTemp = new Dictionary<int, int[]>();
                    KWP_DIWA3_E310_ECURuntimeDataField ECURuntimeData = new KWP_DIWA3_E310_ECURuntimeDataField();

                    #region Block 3 (Runtimedata)
                    string strTemp = "";
                    string strValue = "";
                    // strID, iValue and iXSize describe the array being filled; they start as ID
                    // 00 with 50 and 1, so the words before the first header belong to ID 0.
                    string strID = "00";
                    int iValue = 50;
                    int iXSize = 1;
                    int iCounter = 0;
                    int iLine = 0;
                    int iArrCounter = 0;
                    // iValueCounter is the 1-based number of the current word and iNextArray the
                    // number of the next header word, so words 1 and 2 are data and word 3 is the
                    // first header.
                    int iValueCounter = 1;
                    int iNextArray = 3;
                    int iIDCounter = 1;

                    string strRuntimeData = this.GetRawData("Block3");
                    // An empty block gives an invalid result flagged as empty, which tells it
                    // apart from the outer handler's result, where no error code is set.
                    if (strRuntimeData == "")
                    {
                        ECURuntimeData = new KWP_DIWA3_E310_ECURuntimeDataField();
                        ECURuntimeData.DataIsValid = false;
                        ECURuntimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return ECURuntimeData;
                    }

                    // Each byte is two hex characters and each word four bytes; a 100-character
                    // block is 50 bytes and 12 words, and its 4 trailing characters are ignored.
                    iLine = strRuntimeData.Length / 2;
                    iArrCounter = iLine / 4;

                    for (int i = 1; i <= iArrCounter; i++)//read data out of first block, sort the big one to dictionary which are for the variables, transformt the others to int32
                    {
                        // Word i occupies hex characters 8*(i-1) through 8*i-1.
                        strTemp = strRuntimeData.Substring((i * 8) - 8, 8);
                        if (iValueCounter == iNextArray)
                        {
                            // The first helper result sets how many data words follow this header;
                            // the other two become iValue and iXSize for the next array once it
                            // starts.
                            int iNextXSize = GetNextArraySize(strTemp);
                            int iNextValue = GetNextArrayXSize(strTemp);
                            int iNextXValue = GetNextArrayYSize(strTemp);

                            // Characters 4 and 5, the third byte of the header, hold the ID of the
                            // next array.
                            strValue = strTemp.Substring(4, 2);
                            // Example: a header at word 3 announcing 10 data words puts the next
                            // header at word 14.
                            iNextArray = iNextArray + iNextXSize + 1;
                            // An all-zero header ends parsing; the array still being filled is
                            // stored after the loop.
                            if (strTemp == "00000000")
                            {
                                break;
                            }
                            // A header with ID byte 00 stores nothing and keeps the current ID, so
                            // the data words after it are appended to the same array.
                            if (strValue != "00")
                            {
                                iIDCounter++;
                                // Dictionary.Add throws on a repeated ID, which aborts the whole
                                // method through the outer handler.
                                iDictTemp.Add(Converter.strHex2Int32(strID, Endian.big), GetNewIntArray(Converter.strHex2Int32(strID, Endian.big, false), ValueArr, iValue, iXSize));
                                strID = strValue;
                                iValue = iNextValue;
                                iXSize = iNextXValue;
                                ValueArr.Clear();
                            }
                        }
                        else
                        {
                            //Convert Dec32 values, <9 = RDF-SkalierungsElement
                            int Dez32 = Converter.strHex2Int32(strRuntimeData.Substring((i * 8) - 2, 1), Endian.big);
                            // The single character read is hex character 6 of the word, the high
                            // nibble of its last byte, which is the most significant nibble in
                            // little-endian order. Nibbles 0 to 8 keep the word's value; 9 to F
                            // replace it with 0.
                            if (Dez32 < 9)
                            {
                                iCounter = Converter.strHex2Int32(strTemp, Endian.little, false);
                            }
                            else
                            {
                                iCounter = 0;
                            }
                            // Each data word adds exactly one entry, so positions in ValueArr
                            // follow word order.
                            ValueArr.Add(iCounter);
                        }
                        // Counts header and data words alike, so it stays comparable with
                        // iNextArray.
                        iValueCounter++;
                    }
                    // Stores the last array, which the loop only flushes on a following header;
                    // after a break it is the array that was open before the all-zero header.
                    iDictTemp.Add(Converter.strHex2Int32(strID, Endian.big), GetNewIntArray(Converter.strHex2Int32(strID, Endian.big, false), ValueArr, iValue, iXSize));
                    ECURuntimeData.DataFields = new Dictionary<int, RuntimeDataField>();

                    foreach (int iElement in iDictTemp.Keys)//Writes the Variables from the buffer in the dictionary
                    {
                        // An array is kept only when y times x equals its value count, so a size
                        // mismatch drops that ID without any error. ID 0 is exempt and is taken as
                        // a single column of all its values.
                        if (iDictTemp[iElement][1] * iDictTemp[iElement][2] == iDictTemp[iElement].Length - 3 || iElement == 0)
                        {
                            RuntimeDataField ECUDataTemp = new RuntimeDataField();
                            int xNum = iDictTemp[iElement][2];
                            int yNum = iDictTemp[iElement][1];
                            if (iElement == 0)
                            {
                                // For ID 0 with 13 values, for example, this gives 13 rows and 1
                                // column.
                                xNum = iDictTemp[iElement].Length - 3;
                                yNum = 1;
                            }
                            int iTemp = 0;
                            int iZaehler5 = 3;

                            // x runs fastest in the source: with xNum 3, yNum 2 and source values
                            // a to f from index 3, row 0 gets a and d, row 1 gets b and e, and row
                            // 2 gets c and f.
                            ECUDataTemp.Values = new int[xNum, yNum];
                            for (int i = 1; i <= xNum; i++)
                            {
                                // Starts at the value for this x in the first y, then steps by
                                // xNum to the same x in the next y.
                                iZaehler5 = i + 2;
                                for (int j = 1; j <= yNum; j++)
                                {
                                    iTemp = iDictTemp[iElement][iZaehler5];
                                    iZaehler5 = iZaehler5 + xNum;

                                    ECUDataTemp.Values[i - 1, j - 1] = iTemp;
                                }
                            }

                            ECUDataTemp.DataIsValid = true;
                            ECUDataTemp.ID = iElement;
                            ECUDataTemp.xNum = xNum;
                            ECUDataTemp.yNum = yNum;
                            ECURuntimeData.DataFields.Add(iElement, ECUDataTemp);
                        }
                    }

                    // The version is the first value of field 0 divided by 65535 in integer
                    // division; 196605, for example, gives 3. A result below 1, a missing field 0
                    // or an empty field 0 gives Constants.i32Error instead.
                    try
                    {
                        //Get ECU-Version
                        ECURuntimeData.Version = ECURuntimeData.DataFields[0].Values[0, 0] / 65535;
                        if (ECURuntimeData.Version < 1)
                        {
                            ECURuntimeData.Version = Constants.i32Error;
                        }
                    }
                    catch
                    {
                        ECURuntimeData.Version = Constants.i32Error;
                    }
                    #endregion

                    #region Recalc

                    // Fields 178 to 181 are divided element by element by one plus the matching
                    // element of field 176, using the dimensions of field 178, and negative
                    // results are clamped to 0. For example, 900 with a field 176 value of 2
                    // becomes 300.
                    try
                    {
                        for (int iX = 0; iX < ECURuntimeData.DataFields[178].xNum; iX++)
                        {
                            for (int iY = 0; iY < ECURuntimeData.DataFields[178].yNum; iY++)
                            {
                                // Integer division truncates toward zero. A field 176 value of -1
                                // throws DivideByZeroException, which leaves the elements already
                                // processed divided and the rest unchanged.
                                ECURuntimeData.DataFields[178].Values[iX, iY] = ECURuntimeData.DataFields[178].Values[iX, iY] / (1 + ECURuntimeData.DataFields[176].Values[iX, iY]);
                                ECURuntimeData.DataFields[179].Values[iX, iY] = ECURuntimeData.DataFields[179].Values[iX, iY] / (1 + ECURuntimeData.DataFields[176].Values[iX, iY]);
                                ECURuntimeData.DataFields[180].Values[iX, iY] = ECURuntimeData.DataFields[180].Values[iX, iY] / (1 + ECURuntimeData.DataFields[176].Values[iX, iY]);
                                ECURuntimeData.DataFields[181].Values[iX, iY] = ECURuntimeData.DataFields[181].Values[iX, iY] / (1 + ECURuntimeData.DataFields[176].Values[iX, iY]);

                                if (ECURuntimeData.DataFields[178].Values[iX, iY] < 0)
                                {
                                    ECURuntimeData.DataFields[178].Values[iX, iY] = 0;
                                }
                                if (ECURuntimeData.DataFields[179].Values[iX, iY] < 0)
                                {
                                    ECURuntimeData.DataFields[179].Values[iX, iY] = 0;
                                }
                                if (ECURuntimeData.DataFields[180].Values[iX, iY] < 0)
                                {
                                    ECURuntimeData.DataFields[180].Values[iX, iY] = 0;
                                }
                                if (ECURuntimeData.DataFields[181].Values[iX, iY] < 0)
                                {
                                    ECURuntimeData.DataFields[181].Values[iX, iY] = 0;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // On failure the four fields are marked invalid; if one of them does not
                        // exist, these lookups throw as well and the outer handler returns an
                        // invalid result.
                        RuntimeDataField ECURuntimeDataTemp;
                        ECURuntimeDataTemp = ECURuntimeData.DataFields[178];
                        ECURuntimeDataTemp.DataIsValid = false;
                        ECURuntimeData.DataFields[178] = ECURuntimeDataTemp;
                        ECURuntimeDataTemp = ECURuntimeData.DataFields[179];
                        ECURuntimeDataTemp.DataIsValid = false;
                        ECURuntimeData.DataFields[179] = ECURuntimeDataTemp;
                        ECURuntimeDataTemp = ECURuntimeData.DataFields[180];
                        ECURuntimeDataTemp.DataIsValid = false;
                        ECURuntimeData.DataFields[180] = ECURuntimeDataTemp;
                        ECURuntimeDataTemp = ECURuntimeData.DataFields[181];
                        ECURuntimeDataTemp.DataIsValid = false;
                        ECURuntimeData.DataFields[181] = ECURuntimeDataTemp;
                    }

                    #endregion

                    #region Create Fake Fields

                    #region 22/01/20
                    // Field 500 is built from field 113 and, when present and valid, field 116. An
                    // exception, such as too few rows in a source, is logged, and field 500 is
                    // then not added because the store comes last.
                    try
                    {
                        if (ECURuntimeData.DataFields.ContainsKey(113))
                        {
                            RuntimeDataField AmbientAirECUFake = ECURuntimeData.DataFields[113];
                            RuntimeDataField OilECUFake = null;
                            if(ECURuntimeData.DataFields.ContainsKey(116))
                            {
                                OilECUFake = ECURuntimeData.DataFields[116];
                            }
                            // Both branches need a valid field 113; the first also needs field
                            // 116, and the second stores 0 where the first stores the sum.
                            if (AmbientAirECUFake.DataIsValid && OilECUFake != null && OilECUFake.DataIsValid)
                            {
                                RuntimeDataField AmbientDataVALLAREXFake = new RuntimeDataField();
                                AmbientDataVALLAREXFake.ID = 500;
                                AmbientDataVALLAREXFake.yNum = 1;
                                AmbientDataVALLAREXFake.xNum = 6;
                                AmbientDataVALLAREXFake.Values = new int[6, 1];
                                // Rows 0 to 4 are copied from the first five rows of field 113.
                                AmbientDataVALLAREXFake.Values[0, 0] = AmbientAirECUFake.Values[0, 0];
                                AmbientDataVALLAREXFake.Values[1, 0] = AmbientAirECUFake.Values[1, 0];
                                AmbientDataVALLAREXFake.Values[2, 0] = AmbientAirECUFake.Values[2, 0];
                                AmbientDataVALLAREXFake.Values[3, 0] = AmbientAirECUFake.Values[3, 0];
                                AmbientDataVALLAREXFake.Values[4, 0] = AmbientAirECUFake.Values[4, 0];
                                int iOilSum = 0;
                                // Row 5 is the sum of the first ten rows of field 116; ten rows of
                                // 3, for example, give 30.
                                for (int iEntries = 0; iEntries < 10; iEntries++)
                                {
                                    iOilSum += OilECUFake.Values[iEntries, 0];
                                }

                                AmbientDataVALLAREXFake.Values[5, 0] = iOilSum;


                                AmbientDataVALLAREXFake.DataIsValid = true;
                                // The indexer adds or replaces key 500 without throwing, unlike
                                // Dictionary.Add.
                                ECURuntimeData.DataFields[500] = AmbientDataVALLAREXFake;
                            }
                            else if (AmbientAirECUFake.DataIsValid)
                            {
                                RuntimeDataField AmbientDataVALLAREXFake = new RuntimeDataField();
                                AmbientDataVALLAREXFake.ID = 500;
                                AmbientDataVALLAREXFake.yNum = 1;
                                AmbientDataVALLAREXFake.xNum = 6;
                                AmbientDataVALLAREXFake.Values = new int[6, 1];
                                AmbientDataVALLAREXFake.Values[0, 0] = AmbientAirECUFake.Values[0, 0];
                                AmbientDataVALLAREXFake.Values[1, 0] = AmbientAirECUFake.Values[1, 0];
                                AmbientDataVALLAREXFake.Values[2, 0] = AmbientAirECUFake.Values[2, 0];
                                AmbientDataVALLAREXFake.Values[3, 0] = AmbientAirECUFake.Values[3, 0];
                                AmbientDataVALLAREXFake.Values[4, 0] = AmbientAirECUFake.Values[4, 0];
                                int iOilSum = 0;
                                AmbientDataVALLAREXFake.Values[5, 0] = iOilSum;


                                AmbientDataVALLAREXFake.DataIsValid = true;
                                ECURuntimeData.DataFields[500] = AmbientDataVALLAREXFake;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        StaticLog.Write(ex);
                    }
                    #endregion
                    #region 22/02/25
                    try
                    {
                        if (ECURuntimeData.DataFields.ContainsKey(81))
                        {
                            RuntimeDataField OilTempECUFake = ECURuntimeData.DataFields[81];
                            RuntimeDataField OilECUFake = null;
                            if (ECURuntimeData.DataFields.ContainsKey(88))
                            {
                                OilECUFake = ECURuntimeData.DataFields[88];
                            }
                            // Field 501 needs fields 81 and 88 to be present and valid.
                            if (OilTempECUFake.DataIsValid && OilTempECUFake != null && OilECUFake != null && OilECUFake.DataIsValid)
                            {
                                RuntimeDataField OilTempVALLAREXFake = new RuntimeDataField();
                                OilTempVALLAREXFake.ID = 501;
                                OilTempVALLAREXFake.yNum = 1;
                                OilTempVALLAREXFake.xNum = 12;
                                OilTempVALLAREXFake.Values = new int[12, 1];
                                // Rows 0 to 9 are copied unchanged from field 81.
                                OilTempVALLAREXFake.Values[0, 0] = OilTempECUFake.Values[0, 0];
                                OilTempVALLAREXFake.Values[1, 0] = OilTempECUFake.Values[1, 0];
                                OilTempVALLAREXFake.Values[2, 0] = OilTempECUFake.Values[2, 0];
                                OilTempVALLAREXFake.Values[3, 0] = OilTempECUFake.Values[3, 0];
                                OilTempVALLAREXFake.Values[4, 0] = OilTempECUFake.Values[4, 0];
                                OilTempVALLAREXFake.Values[5, 0] = OilTempECUFake.Values[5, 0];
                                OilTempVALLAREXFake.Values[6, 0] = OilTempECUFake.Values[6, 0];
                                OilTempVALLAREXFake.Values[7, 0] = OilTempECUFake.Values[7, 0];
                                OilTempVALLAREXFake.Values[8, 0] = OilTempECUFake.Values[8, 0];
                                OilTempVALLAREXFake.Values[9, 0] = OilTempECUFake.Values[9, 0];
                                // Row 10 of field 81 is split in two: row 10 gets it minus row 2
                                // of field 88 and row 11 gets that row 2, so the two add up to the
                                // original. For example, 500 and 120 give 380 and 120.
                                OilTempVALLAREXFake.Values[10, 0] = OilTempECUFake.Values[10, 0]- OilECUFake.Values[2, 0];
                                OilTempVALLAREXFake.Values[11, 0] = OilECUFake.Values[2, 0];
                               OilTempVALLAREXFake.DataIsValid = true;
                                ECURuntimeData.DataFields[501] = OilTempVALLAREXFake;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        StaticLog.Write(ex);
                    }
                    #endregion
                    #region 22/02/22
                    // Field 502 is the element-wise sum of fields 16 to 19 over a fixed 12 by 12
                    // grid, built only when all four exist and are valid. A source smaller than 12
                    // by 12 throws; the exception is logged and field 502 stays absent.
                    try
                    {
                        if (ECURuntimeData.DataFields.ContainsKey(16) &&
                            ECURuntimeData.DataFields.ContainsKey(17) &&
                            ECURuntimeData.DataFields.ContainsKey(18) &&
                            ECURuntimeData.DataFields.ContainsKey(19) &&
                            ECURuntimeData.DataFields[16].DataIsValid
                            && ECURuntimeData.DataFields[17].DataIsValid
                            && ECURuntimeData.DataFields[18].DataIsValid
                            && ECURuntimeData.DataFields[19].DataIsValid)
                        {
                            RuntimeDataField CylinderDataVALLAREX = new RuntimeDataField();
                            CylinderDataVALLAREX.ID = 502;
                            CylinderDataVALLAREX.yNum = 12;
                            CylinderDataVALLAREX.xNum = 12;
                            CylinderDataVALLAREX.Values = new int[12, 12];

                            for (int xCount = 0; xCount < 12; xCount++)
                            {
                                for (int yCount = 0; yCount < 12; yCount++)
                                {
                                    CylinderDataVALLAREX.Values[xCount, yCount] =    ECURuntimeData.DataFields[16].Values[xCount, yCount] +
                                                                                ECURuntimeData.DataFields[17].Values[xCount, yCount] +
                                                                                ECURuntimeData.DataFields[18].Values[xCount, yCount] +
                                                                                ECURuntimeData.DataFields[19].Values[xCount, yCount];
                                }
                            }
                            CylinderDataVALLAREX.DataIsValid = true;
                            ECURuntimeData.DataFields[502] = CylinderDataVALLAREX;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        StaticLog.Write(ex);
                    }
                    #endregion

                    #region 22/01/06
                    try
                    {
                        #region Original AverageSpeedActual
                        // Row 12 of field 0 is the numerator. If field 0 has fewer than 13 rows
                        // this throws, and the handler below extends field 0 without the computed
                        // value.
                        double value1 = ECURuntimeData.DataFields[0].Values[12, 0];
                        double value2 = 0;
                        int value3 = 0;
                        // The denominator sums rows 0 to 3 of field 80 when it exists, otherwise
                        // selected rows of field 7; with neither field, value3 stays 0.
                        if (ECURuntimeData.DataFields.ContainsKey(80))
                        {
                            value2 = 0;
                            value2 += ECURuntimeData.DataFields[80].Values[0, 0];
                            value2 += ECURuntimeData.DataFields[80].Values[1, 0];
                            value2 += ECURuntimeData.DataFields[80].Values[2, 0];
                            value2 += ECURuntimeData.DataFields[80].Values[3, 0];
                            // Example: a value1 of 100 and a value2 of 36000 give 100 * 360000 /
                            // 36000 = 1000. A value2 of 0 yields an infinite or NaN double, which
                            // Convert.ToInt32 rejects with an exception that sends control to the
                            // handler.
                            value3 = Convert.ToInt32(value1 * 360000 / value2);
                        }
                        else if (ECURuntimeData.DataFields.ContainsKey(7))
                        {
                            // Rows 4, 12, 16 and 20 of field 7 are left out of the sum, and the
                            // reads reach row 23, so field 7 needs at least 24 rows.
                            value2 += ECURuntimeData.DataFields[7].Values[0, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[1, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[2, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[3, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[5, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[6, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[7, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[8, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[9, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[10, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[11, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[13, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[14, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[15, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[17, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[18, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[19, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[21, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[22, 0];
                            value2 += ECURuntimeData.DataFields[7].Values[23, 0];
                            value3 = Convert.ToInt32(value1 * 360000 / value2);
                        }
                        // Field 0 is rebuilt one row longer, or as 51 rows when it had 48, so that
                        // the computed value has a slot; the original rows are copied and the new
                        // rows stay 0.
                        int iLength = ECURuntimeData.DataFields[0].Values.GetLength(0);
                        int iMoveCount = iLength + 1;
                        if (iLength == 48)
                        {
                            iLength = 50;
                        }
                        // Example: 48 rows become 51, with rows 0 to 47 copied and 48 to 50 zero;
                        // 30 rows become 31, with row 30 zero.
                        int[,] iArrTmp = new int[iLength + 1, 1];
                        for (int i = 0; i < iLength; i++)
                        {
                            // iMoveCount - 1 equals the original row count, so only existing rows
                            // are read.
                            if (i < iMoveCount - 1)
                            {
                                iArrTmp[i, 0] = ECURuntimeData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                iArrTmp[i, 0] = 0;
                            }
                        }
                        // The computed value goes to the row given by AvergaeSpeedSORT_Position
                        // and overwrites whatever was copied there; a position outside the new
                        // array throws into the handler.
                        iArrTmp[VALLAREX.DiagnosticLayer.RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = value3;
                        ECURuntimeData.DataFields[0].Values = iArrTmp;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Builds the same longer field 0 without the computed value and with its
                        // extra last row set to 0; if field 0 is missing, this throws again and
                        // the outer handler returns an invalid result.
                        StaticLog.Write(ex);
                        int iLength = ECURuntimeData.DataFields[0].Values.GetLength(0);
                        int iMoveCount = iLength;
                        if (iLength == 48)
                        {
                            iLength = 50;
                        }
                        int[,] iArrTmp = new int[iLength + 1, 1];
                        for (int i = 0; i < iLength; i++)
                        {
                            if (i < iMoveCount)
                            {
                                iArrTmp[i, 0] = ECURuntimeData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                iArrTmp[i, 0] = 0;
                            }
                        }
                        iArrTmp[iLength, 0] = 0;
                        ECURuntimeData.DataFields[0].Values = iArrTmp;
                    }
                    #endregion

                    #endregion

                    #region Block 12
                    // The freshly constructed E200 object supplies the Position and Length of each
                    // of its fields, which are filled from Block12 below.
                    KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                    try
                    {
                        // Surrounding whitespace is removed before the length check, so only the
                        // hex content counts.
                        string e200RuntimeData = GetRawData("Block12").Trim();
                        int length = e200RuntimeData.Length;
                        if (length == 768) // Die ECU liefert 384 Byte.
                        {
                            int iBattVoltage = Converter.strHex2Int32(strRuntimeData.Substring(E200RuntimeData.DataFields[3].Position * 2, E200RuntimeData.DataFields[3].Length * 2), Endian.little);
                            int ibCoolantTemp = Converter.strHex2Int32(strRuntimeData.Substring(E200RuntimeData.DataFields[65].Position * 2, E200RuntimeData.DataFields[65].Length * 2), Endian.little);
                            int iAmount_Biopower = Converter.strHex2Int32(strRuntimeData.Substring(E200RuntimeData.DataFields[85].Position * 2, E200RuntimeData.DataFields[85].Length * 2), Endian.little);
                            int iFuelFirstIpolPoint = Converter.strHex2Int32(strRuntimeData.Substring(E200RuntimeData.DataFields[101].Position * 2, E200RuntimeData.DataFields[101].Length * 2), Endian.little);

                            // Position and Length are in bytes and are doubled to hex characters;
                            // a field at Position 3 with Length 2 reads characters 6 to 9 as a
                            // little-endian value.
                            foreach (var item in E200RuntimeData.DataFields)
                            {
                                item.Value.Value = Converter.strHex2Int32(e200RuntimeData.Substring(item.Value.Position * 2, item.Value.Length * 2), Endian.little, false);
                                item.Value.DataIsValid = true;
                                // A field whose value equals the not-available or error constant
                                // keeps that value but is marked invalid.
                                if (item.Value.Value == Constants.i32NotAvailable || item.Value.Value == Constants.i32Error)
                                {
                                    item.Value.DataIsValid = false;
                                }
                            }
                            E200RuntimeData.DataIsValid = true;//alle Werte wurden übernommen.
                        }
                        else
                        {
                            // Any other length marks the E200 data invalid as empty; an exception
                            // while decoding marks it corrupt instead.
                            E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                            E200RuntimeData.DataIsValid = false;
                            E200RuntimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;

                        }
                    }
                    catch (Exception)
                    {
                        E200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                        E200RuntimeData.DataIsValid = false;
                        E200RuntimeData.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    }

                    // The runtime result is marked valid even when the E200 part is not, so
                    // E200RuntimeData.DataIsValid has to be checked on its own.
                    ECURuntimeData.E200RuntimeData = E200RuntimeData;

                    ECURuntimeData.DataIsValid = true;
                    return ECURuntimeData;

                    #endregion
                }
                catch (Exception ex)
                {

                    StaticLog.Write(ex);

                    // Only DataIsValid is set here; no error code is given.
                    return new KWP_DIWA3_E310_ECURuntimeDataField() { DataIsValid = false };
                }

            }

            /// <summary>
            /// Reads the Service data from source
            /// </summary>
            private KWP_DIWA3_E310_ECUServiceDataField ReadServiceData()
            {

                // Any exception during the scan yields an invalid result with ServiceData null and
                // no error code.
                try
                {
                    string strServiceDaten;

                    // read out data from ECU
                    strServiceDaten = this.GetRawData("Block4");
                    //ECU gave no correct values
                    if (strServiceDaten == "")
                    {
                        // An empty Block4 returns an invalid result with the empty error code and
                        // no list.
                        return new KWP_DIWA3_E310_ECUServiceDataField() { DataIsValid = false, ServiceData = null, ErrorCode = ErrorHandling.ECUFileDataEmpty };
                    }
                    {
                        KWP_DIWA3_E310_ECUServiceDataField ECUServiceData = new KWP_DIWA3_E310_ECUServiceDataField();
                        ECUServiceData.ServiceData = new List<SubClasses.ServiceDataValue>();

                        ServiceDataValue serviceDataValueTmp;
                        // ignore unused strings
                        int length = strServiceDaten.Length;

                        // group 0 means no group has started yet, and value bytes are only
                        // collected under a nonzero group; key keeps its placeholder until a key
                        // byte is read.
                        string conversionHex = "";
                        int group = 0;
                        string key = "XXX";
                        //Contains the value of a stringentry
                        string value = "";
                        //Check if this is the first Stringentry (0Ah)
                        bool newGroup = false;
                        //Contains if its a key
                        bool newKey = false;

                        //Cycle through the raw data (index+2 because each byte has two bits but stringArray is a 1byte stringarray)
                        for (int i = 0; i < (length) - 1; i = i + 2)
                        {
                            //Contains the next two bit (1byte) string
                            conversionHex = strServiceDaten.Substring(i, 2);
                            // The loop stops before a lone trailing character. Bytes are compared
                            // as upper-case hex text, so lower-case input such as 0a falls through
                            // to the default branch; 0C bytes are skipped entirely.
                            switch (conversionHex)
                            {
                                case "0C":
                                    break;
                                case "0A":
                                    // 0A closes the pending value as one entry and makes the next
                                    // byte a group ID; because the switch catches them first,
                                    // bytes 0A, 0C and FF never become a group or key.
                                    if (value != "" && group != 0)
                                    {
                                        serviceDataValueTmp = new ServiceDataValue();
                                        serviceDataValueTmp.Group = group;
                                        serviceDataValueTmp.Key = key;
                                        serviceDataValueTmp.Value = value;
                                        ECUServiceData.ServiceData.Add(serviceDataValueTmp);
                                        value = "";
                                    }

                                    newGroup = true;
                                    break;
                                // FF emits the pending value and ends the scan, and any data after
                                // it is ignored. If the block ends without FF, a value collected
                                // after the last 0A is dropped.
                                case "FF":
                                    if (value != "" && group != 0)
                                    {
                                        serviceDataValueTmp = new ServiceDataValue();
                                        serviceDataValueTmp.Group = group;
                                        serviceDataValueTmp.Key = key;
                                        serviceDataValueTmp.Value = value;
                                        ECUServiceData.ServiceData.Add(serviceDataValueTmp);

                                    }

                                    // Moving i past the end ends the for loop after this
                                    // iteration.
                                    i = length + 2;
                                    break;

                                // After 0A the first byte is the group ID and the second the key,
                                // kept as its two hex characters; each later byte is converted and
                                // appended to the value. For example, 0A 05 54 followed by value
                                // bytes and FF gives one entry with group 5 and key 54.
                                default:

                                    //Is its the first entry the byte contains the group id. The second byte contains the key which is a int value in string form (54,65 -> T,e... usw.)
                                    if (newGroup)
                                    {
                                        //Convert to int32
                                        group = Converter.strHex2Int32(conversionHex, Endian.big);
                                        newKey = true;
                                        newGroup = false;
                                    }
                                    else if (newKey)
                                    {
                                        key = conversionHex;
                                        newKey = false;
                                    }
                                    else
                                    {
                                        // Value bytes before the first 0A, or after a 0A followed
                                        // by group byte 00, are discarded.
                                        if (group != 0)
                                        {
                                            //Convert ASCII to Char and append it to value
                                            value += Converter.strDezASCII2strChar(conversionHex);
                                        }
                                    }
                                    break;
                            }
                        }

                        // A block that never contains 0A still returns a valid result with an
                        // empty list.
                        ECUServiceData.DataIsValid = true;
                        return ECUServiceData;
                    }

                }
                catch
                {
                    // Unlike the empty case, this result carries no error code.
                    return new KWP_DIWA3_E310_ECUServiceDataField() { DataIsValid = false, ServiceData = null };
                }
            }
            
            #endregion

        }
    }
}
