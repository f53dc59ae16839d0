/*
 * Turns two hex-string blocks of an ECU file into typed runtime and service data. ReadRuntimeData
 * splits Block3 into 4-byte words and groups them into numbered tables using header words. It
 * reshapes each table into a 2-D grid, then derives a version number and rescales tables 178–181
 * by table 176. It also builds tables 500–502, appends an average-speed value to table 0 and
 * parses Block12 as a fixed-layout E200 record. ReadServiceData walks Block4 byte by byte as
 * records of group, key and text separated by marker bytes, and both methods catch exceptions and
 * report failure through DataIsValid and ErrorCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Xsl;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    #region DIWA5

    /// <summary>
    /// object takes the reeived rawdta and creates an EDN5 ECU file object out of it
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        #region +++++++ MAIN DATA MANAGMENT ++++++++

        internal partial class ECUfileParserDIWA5HFormat2
        {
            #region ++++++++ BLOCK PARSING ++++++++

            /// <summary>
            /// read variable block 3
            /// </summary>
            KWP_DIWA5_ECURuntimeDataField ReadRuntimeData()
            {
                // Everything below sits in one catch-all. An exception that escapes the inner
                // guarded steps, such as a repeated table id in Block3 or a missing table 0 when
                // it is padded, shows a message box and yields an invalid result marked corrupt.
                try
                {
                    //data array
                    ArrayList values = new ArrayList();

                    //Hashtable blocks
                    var blockValues = new Dictionary<int, int[]>();

                    //returnblock
                    var returnData = new KWP_DIWA5_ECURuntimeDataField();

                    // dataset holds the current 8-hex-char word and nextBlockID the table id read
                    // from a header word. DIWA5_BLOCK_DIDID is the id of the table being
                    // collected; it starts at "00", so the words before the first header form
                    // table 0.
                    var dataset = "";
                    var nextBlockID = "";
                    var DIWA5_BLOCK_DIDID = "00";

                    //DIWA5 interpreting
                    var xNum = 50;
                    // Together with xNum above, these are the dimensions handed to GetNewIntArray
                    // for the table being collected: 50 by 1 for table 0 until a header replaces
                    // them.
                    var yNum = 1;

                    //id
                    var id = 0;

                    var dataAmount = 0;
                    var nextXNum = 0;
                    var nextYNum = 0;
                    // dataPosition counts words from 1, and nextArrayPosition is the word index of
                    // the next header. Words 1 and 2 are therefore data of table 0 and word 3 is
                    // the first header. Each header then moves nextArrayPosition forward by its
                    // word count plus one, e.g. a header at 3 announcing 10 words puts the next
                    // header at 14.
                    var dataPosition = 1;
                    var nextArrayPosition = 3;

                    var tableNum = 1;

                    //split raw 2-char dataset
                    var rawdataField = GetRawData("Block3");

                    // An empty Block3 ends parsing at once with an invalid result marked empty;
                    // Block12 is then not read either.
                    if (rawdataField == "")
                    {
                        returnData = new KWP_DIWA5_ECURuntimeDataField();
                        returnData.DataIsValid = false;
                        returnData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return returnData;
                    }

                    // Two hex chars per byte and four bytes per word, so a 40-char block is 20
                    // bytes and 5 words. Trailing chars that do not fill a whole word are dropped
                    // by the integer division.
                    var rawDataSetLenth = (rawdataField.Length / 2);
                    var loopLength = rawDataSetLenth / 4;

                    //split raw 2-char dataset
                    for (int i = 1; i <= loopLength; i++)
                    {
                        // Word i (1-based) occupies chars (i−1)·8 up to i·8−1.
                        dataset = rawdataField.Substring((i * 8) - 8, 8);
                        // Header word: the three GetNextArray helpers derive the next table's word
                        // count and dimensions from it, and its third byte (chars 4–5) is that
                        // table's id.
                        if (dataPosition == nextArrayPosition)
                        {
                            //check if dataset has got another table behind and exit this loop if not
                            dataAmount = GetNextArraySize(dataset);
                            nextXNum = GetNextArrayXSize(dataset);
                            nextYNum = GetNextArrayYSize(dataset);
                            nextBlockID = dataset.Substring(4, 2);
                            // This advance happens before the end check, so it does no harm when
                            // the loop then breaks.
                            nextArrayPosition += dataAmount + 1;
                            //check if the end of the block has been reached
                            if (dataset == "00000000")
                            {
                                // An all-zero header ends the block and the words after it are
                                // never read. The table being collected is still stored after the
                                // loop.
                                break;
                            }
                            // A non-zero header whose id is "00" starts no new table, so the words
                            // after it keep being appended to the current one.
                            if (nextBlockID != "00")
                            {
                                tableNum++;
                                // The finished table is stored under its id converted to an
                                // integer. Dictionary.Add throws on a repeated id, which reaches
                                // the outer catch and makes the whole result corrupt.
                                blockValues.Add(Converter.strHex2Int32(DIWA5_BLOCK_DIDID, Endian.big), GetNewIntArray(Converter.strHex2Int32(DIWA5_BLOCK_DIDID, Endian.big), values, xNum, yNum));
                                DIWA5_BLOCK_DIDID = nextBlockID;
                                xNum = nextXNum;
                                yNum = nextYNum;
                                // The list is cleared so the next table starts empty, and the new
                                // id and dimensions apply to the words that follow.
                                values.Clear();
                            }
                        }
                        else
                        {
                            // Converts one hex digit, the seventh char of the word, which is the
                            // high digit of its fourth byte.
                            var i1 = Converter.strHex2Int32(rawdataField.Substring((i*8) - 2, 1), Endian.big);
                            // A word whose seventh char converts to 9 or more is stored as 0. Any
                            // other word is converted as a whole with little-endian byte order.
                            if (i1 < 9)
                            {
                                id = Converter.strHex2Int32(dataset, Endian.little, false);
                            }
                            else
                            {
                                id = 0;
                            }

                            values.Add(id);
                        }
                        // Counts every word, header or data, so it stays aligned with
                        // nextArrayPosition.
                        dataPosition++;
                    }
                    // Flushes the last table, whether the loop stopped at an all-zero header or
                    // ran out of words.
                    blockValues.Add(Converter.strHex2Int32(DIWA5_BLOCK_DIDID, Endian.big), GetNewIntArray(Converter.strHex2Int32(DIWA5_BLOCK_DIDID, Endian.big), values, xNum, yNum));
                    returnData.DataFields = new Dictionary<int, RuntimeDataField>();

                    // Each stored array is read with element 1 as the row count, element 2 as the
                    // column count and the values from element 3 on. A table is kept only when
                    // rows times columns equals the number of values; others are dropped silently.
                    // Table 0 is exempt and is kept as one column holding all of its values.
                    RuntimeDataField valueData, currData;
                    int xCnt, yCnt, valueS, posS;
                    //loop data didfield arrays
                    foreach (int didField in blockValues.Keys)
                    {
                        //prevent from assigment errors
                        if (blockValues[didField][1] * blockValues[didField][2] == blockValues[didField].Length - 3 || didField == 0)
                        {
                            valueData = new RuntimeDataField();
                            xCnt = blockValues[didField][2];
                            yCnt = blockValues[didField][1];

                            if (didField == 0)
                            {
                                xCnt = blockValues[didField].Length - 3;
                                yCnt = 1;
                            }
                            valueS = 0;
                            posS = 3;

                            valueData.Values = new int[xCnt, yCnt];

                            // Values are laid out row by row: the cell for column x and row y
                            // (0-based) comes from index 3 + x + y·xCnt. With xCnt 3 and yCnt 2,
                            // Values[0,1] comes from index 6 and Values[2,1] from index 8.
                            for (int xP = 1; xP <= xCnt; xP++)
                            {
                                posS = xP + 2;
                                for (int yP = 1; yP <= yCnt; yP++)
                                {
                                    valueS = blockValues[didField][posS];
                                    posS += xCnt;
                                    valueData.Values[xP - 1, yP - 1] = valueS;
                                }
                            }

                            // Every kept table starts out valid; only the later steps below may
                            // clear this flag.
                            valueData.DataIsValid = true;
                            valueData.ID = didField;
                            valueData.xNum = xCnt;
                            valueData.yNum = yCnt;

                            returnData.DataFields.Add(didField, valueData);
                        }
                    }

                    
                    //assign version information
                    try
                    {
                        // Version is the first value of table 0 integer-divided by 65535, so
                        // 131070 gives 2. Anything below 65535 gives 0 and becomes the error
                        // constant, as does a missing table 0.
                        returnData.Version = returnData.DataFields[0].Values[0, 0]/65535;
                        if (returnData.Version < 1)
                            returnData.Version = Constants.i32Error;
                    }
                    catch (Exception)
                    {
                        returnData.Version = Constants.i32Error;
                    }

                    //fix wrong ecu values according to table factor offset
                    try
                    {
                        // Loop bounds come from table 178 alone, so tables 176 and 179–181 need at
                        // least the same dimensions. Each cell of 178–181 is integer-divided by
                        // one plus the matching cell of 176, and negative results are clamped to
                        // 0. For example, 90 with a factor cell of 2 becomes 30.
                        for (int a = 0; a < returnData.DataFields[178].xNum; a++)
                        {
                            for (int b = 0; b < returnData.DataFields[178].yNum; b++)
                            {
                                returnData.DataFields[178].Values[a, b] = returnData.DataFields[178].Values[a, b] / (1 + returnData.DataFields[176].Values[a, b]);
                                returnData.DataFields[179].Values[a, b] = returnData.DataFields[179].Values[a, b] / (1 + returnData.DataFields[176].Values[a, b]);
                                returnData.DataFields[180].Values[a, b] = returnData.DataFields[180].Values[a, b] / (1 + returnData.DataFields[176].Values[a, b]);
                                returnData.DataFields[181].Values[a, b] = returnData.DataFields[181].Values[a, b] / (1 + returnData.DataFields[176].Values[a, b]);
                                if (returnData.DataFields[178].Values[a, b] < 0)
                                    returnData.DataFields[178].Values[a, b] = 0;

                                if (returnData.DataFields[179].Values[a, b] < 0)
                                    returnData.DataFields[179].Values[a, b] = 0;

                                if (returnData.DataFields[180].Values[a, b] < 0)
                                    returnData.DataFields[180].Values[a, b] = 0;

                                if (returnData.DataFields[181].Values[a, b] < 0)
                                    returnData.DataFields[181].Values[a, b] = 0;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //set to invalid
                        if (returnData.DataFields.ContainsKey(178))
                        {
                            // Any exception above marks whichever of 178–181 exist as invalid.
                            // Causes include a missing or smaller table, or a factor cell of −1
                            // that divides by zero. Cells already divided before the exception
                            // keep their new values.
                            currData = returnData.DataFields[178];
                            currData.DataIsValid = false;
                            // RuntimeDataField is a reference type (it is assigned null below), so
                            // this writes back the same object.
                            returnData.DataFields[178] = currData;
                        }

                        if (returnData.DataFields.ContainsKey(179))
                        {
                            currData = returnData.DataFields[179];
                            currData.DataIsValid = false;
                            returnData.DataFields[179] = currData;
                        }

                        if (returnData.DataFields.ContainsKey(180))
                        {
                            currData = returnData.DataFields[180];
                            currData.DataIsValid = false;
                            returnData.DataFields[180] = currData;
                        }

                        if (returnData.DataFields.ContainsKey(181))
                        {
                            currData = returnData.DataFields[181];
                            currData.DataIsValid = false;
                            returnData.DataFields[181] = currData;
                        }
                    }

                    //create 500 pressure resistance distribution table 
                    try
                    {
                        // Table 500 has six rows: the first five values of column 0 of table 113,
                        // then the sum of the first ten values of column 0 of table 116. The sixth
                        // row is 0 if 116 is missing or invalid. If 113 has fewer than five rows
                        // or 116 fewer than ten, the exception is swallowed and no table 500 is
                        // added.
                        if (returnData.DataFields.ContainsKey(113))
                        {
                            var calcTable = returnData.DataFields[113];
                            RuntimeDataField calcTable2 = null;
                            if (returnData.DataFields.ContainsKey(116))
                            {
                                calcTable2 = returnData.DataFields[116];
                            }

                            if (calcTable.DataIsValid && calcTable2 != null && calcTable2.DataIsValid)
                            {
                                var val500 = new RuntimeDataField();
                                val500.ID = 500;
                                val500.yNum = 1;
                                val500.xNum = 6;
                                val500.Values = new int[6, 1];
                                val500.Values[0, 0] = calcTable.Values[0, 0];
                                val500.Values[1, 0] = calcTable.Values[1, 0];
                                val500.Values[2, 0] = calcTable.Values[2, 0];
                                val500.Values[3, 0] = calcTable.Values[3, 0];
                                val500.Values[4, 0] = calcTable.Values[4, 0];
                                var sum = 0;
                                for (int i = 0; i < 10; i++)
                                {
                                    sum += calcTable2.Values[i, 0];

                                }
                                val500.Values[5, 0] = sum;
                                val500.DataIsValid = true;
                                // The indexer is used instead of Add, so an existing entry 500 is
                                // replaced instead of throwing.
                                returnData.DataFields[500] = val500;
                            }
                            else if (calcTable.DataIsValid)
                            {
                                RuntimeDataField val500 = new RuntimeDataField();
                                val500.ID = 500;
                                val500.yNum = 1;
                                val500.xNum = 6;
                                val500.Values = new int[6, 1];
                                val500.Values[0, 0] = calcTable.Values[0, 0];
                                val500.Values[1, 0] = calcTable.Values[1, 0];
                                val500.Values[2, 0] = calcTable.Values[2, 0];
                                val500.Values[3, 0] = calcTable.Values[3, 0];
                                val500.Values[4, 0] = calcTable.Values[4, 0];
                                var sum = 0;
                                val500.Values[5, 0] = sum;
                                val500.DataIsValid = true;
                                returnData.DataFields[500] = val500;
                            }
                        }
                    }
                    catch (Exception)
                    {
                       
                    }

                    //create 501 injetor resistance distribution table
                    try
                    {
                        // Table 501 has twelve rows. Rows 0–9 copy table 81, row 10 is row 10 of
                        // 81 minus row 2 of 88, and row 11 is that row 2 of 88. For example, 40
                        // and 15 give 25 and 15. Without a valid table 88, or if 81 has fewer than
                        // eleven rows, no table 501 is added.
                        if (returnData.DataFields.ContainsKey(81))
                        {
                            var calcTable = returnData.DataFields[81];
                            RuntimeDataField calcTable2 = null;
                            if (returnData.DataFields.ContainsKey(88))
                            {
                                calcTable2 = returnData.DataFields[88];
                            }


                            if (calcTable.DataIsValid && calcTable != null && calcTable2 != null && calcTable2.DataIsValid)
                            {
                                RuntimeDataField val501 = new RuntimeDataField();
                                val501.ID = 501;
                                val501.yNum = 1;
                                val501.xNum = 12;
                                val501.Values = new int[12, 1];
                                val501.Values[0, 0] = calcTable.Values[0, 0];
                                val501.Values[1, 0] = calcTable.Values[1, 0];
                                val501.Values[2, 0] = calcTable.Values[2, 0];
                                val501.Values[3, 0] = calcTable.Values[3, 0];
                                val501.Values[4, 0] = calcTable.Values[4, 0];
                                val501.Values[5, 0] = calcTable.Values[5, 0];
                                val501.Values[6, 0] = calcTable.Values[6, 0];
                                val501.Values[7, 0] = calcTable.Values[7, 0];
                                val501.Values[8, 0] = calcTable.Values[8, 0];
                                val501.Values[9, 0] = calcTable.Values[9, 0];
                                val501.Values[10, 0] = calcTable.Values[10, 0] - calcTable2.Values[2, 0];
                                val501.Values[11, 0] = calcTable2.Values[2, 0];
                                val501.DataIsValid = true;
                                returnData.DataFields[501] = val501;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                    //create 502 injetor resistance deviation table (from injectors 1-4)
                    try
                    {
                        // Table 502 is the cell-by-cell sum of tables 16–19, and all four must
                        // exist and be valid. Each needs at least 12 by 12 cells; a smaller one
                        // throws, the exception is swallowed and 502 is not added.
                        if (returnData.DataFields.ContainsKey(16) && returnData.DataFields.ContainsKey(17) &&
                            returnData.DataFields.ContainsKey(18) && returnData.DataFields.ContainsKey(19) &&
                            returnData.DataFields[16].DataIsValid && returnData.DataFields[17].DataIsValid &&
                            returnData.DataFields[18].DataIsValid && returnData.DataFields[19].DataIsValid)
                        {
                            var val502 = new RuntimeDataField();
                            val502.ID = 502;
                            val502.yNum = 12;
                            val502.xNum = 12;
                            val502.Values = new int[12, 12];

                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 12; j++)
                                {
                                    val502.Values[i, j] = returnData.DataFields[16].Values[i, j] + returnData.DataFields[17].Values[i, j] + returnData.DataFields[18].Values[i, j] + returnData.DataFields[19].Values[i, j];
                                }
                            }

                            val502.DataIsValid = true;
                            returnData.DataFields[502] = val502;
                        }
                    }
                    catch (Exception)
                    {
                        
                    }

                    //recalc speed value for avergaeSpeed
                    try
                    {
                        //V = (DIDID 12 * 4) / >DIDID 80< ; or if 80 is not available ( * vehicle revolutions which is 1.3 games)
                        double didF12 = returnData.DataFields[0].Values[12, 0];
                        // didF12 is row 12 of table 0, read before table 0 is extended below. A
                        // missing table 0, or one with fewer than 13 rows, goes straight to the
                        // catch.
                        double didFXX = 0;
                        //need to round double to integer (there is an auto cwast but not for that amount of number problem)
                        Int32 calcAverageSpeed = 0;

                        //DIWA5-HF2
                        if (returnData.DataFields.ContainsKey(80))
                        {
                            didFXX = 0;
                            didFXX += returnData.DataFields[80].Values[0, 0];
                            didFXX += returnData.DataFields[80].Values[1, 0];
                            didFXX += returnData.DataFields[80].Values[2, 0];
                            didFXX += returnData.DataFields[80].Values[3, 0];

                            // Speed = row 12 of table 0 × 360000 ÷ the sum of rows 0–3 of table
                            // 80, e.g. 50 × 360000 / 1800000 = 10. Convert.ToInt32 rounds to
                            // nearest with ties to even. A zero sum gives infinity or NaN, which
                            // makes it throw into the catch below.
                            calcAverageSpeed = Convert.ToInt32(didF12 * (4 * 100 * 900) / didFXX);
                        }
                        //old diwa5 hf1
                        else if (returnData.DataFields.ContainsKey(7))
                        {
                            // Table 7 is used only when table 80 is absent. Only the listed rows
                            // are summed and rows 4, 12, 16 and 20 are skipped, so table 7 needs
                            // at least 24 rows. If neither table exists, the speed stays 0 and
                            // table 0 is still extended.
                            didFXX += returnData.DataFields[7].Values[0, 0];
                            didFXX += returnData.DataFields[7].Values[1, 0];
                            didFXX += returnData.DataFields[7].Values[2, 0];
                            didFXX += returnData.DataFields[7].Values[3, 0];
                            didFXX += returnData.DataFields[7].Values[5, 0];
                            didFXX += returnData.DataFields[7].Values[6, 0];
                            didFXX += returnData.DataFields[7].Values[7, 0];
                            didFXX += returnData.DataFields[7].Values[8, 0];
                            didFXX += returnData.DataFields[7].Values[9, 0];
                            didFXX += returnData.DataFields[7].Values[10, 0];
                            didFXX += returnData.DataFields[7].Values[11, 0];
                            didFXX += returnData.DataFields[7].Values[13, 0];
                            didFXX += returnData.DataFields[7].Values[14, 0];
                            didFXX += returnData.DataFields[7].Values[15, 0];
                            didFXX += returnData.DataFields[7].Values[17, 0];
                            didFXX += returnData.DataFields[7].Values[18, 0];
                            didFXX += returnData.DataFields[7].Values[19, 0];
                            didFXX += returnData.DataFields[7].Values[21, 0];
                            didFXX += returnData.DataFields[7].Values[22, 0];
                            didFXX += returnData.DataFields[7].Values[23, 0];
                            calcAverageSpeed = Convert.ToInt32(didF12 * (4 * 100 * 900) / didFXX);
                        }

                        //shift 48 peytpe arrays to a simple 49 array
                        //append second block   
                        var currLength = returnData.DataFields[0].Values.GetLength(0);
                        // Table 0 gains one extra row for the speed, e.g. 60 rows become 61. A
                        // 48-row table is first widened to 50, so it ends with 51 rows and rows
                        // 48–50 set to 0.
                        var currLengthR = currLength;
                        //add more space StBy/Eng/StBy/Eng/DeVa
                        if (currLength == 48)
                        {
                            currLength = 50;
                        }
                        int[,] valuesR = new int[currLength + 1, 1];

                        for (int i = 0; i < currLength; i++)
                        {
                            if (i < currLengthR)
                            {
                                valuesR[i, 0] = returnData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                valuesR[i, 0] = 0;
                            }
                        }
                        // The speed goes to the row AvergaeSpeedSORT_Position. An index outside
                        // the new array throws into the catch.
                        valuesR[VALLAREX.DiagnosticLayer.RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = calcAverageSpeed;

                        // Replacing Values is the last step, so an exception anywhere above leaves
                        // table 0 unchanged and the catch extends it exactly once.
                        returnData.DataFields[0].Values = valuesR;

                    }
                    catch (Exception)
                    {
                        //no avgspeed, just fill up the array
                        var currLength = returnData.DataFields[0].Values.GetLength(0);
                        // Does the same extension without a speed, leaving the extra row at 0. A
                        // missing table 0 makes this block throw too, and the outer catch then
                        // marks the whole result corrupt.
                        var currLengthR = currLength;
                        //add more space StBy/Eng/StBy/Eng/DeVa
                        if (currLength == 48)
                        {
                            currLength = 50;
                        }
                        int[,] valuesR = new int[currLength + 1, 1];

                        for (int i = 0; i < currLength; i++)
                        {
                            if (i < currLengthR)
                            {
                                valuesR[i, 0] = returnData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                valuesR[i, 0] = 0;
                            }
                        }
                        //prevent from crashes caused on all
                        //if there is no data avaiable
                        valuesR[currLength, 0] = 0;
                        returnData.DataFields[0].Values = valuesR;
                    }

                    //diwa3 E200 block12
                    //might be empty
                    var e200_data = new KWP_DIWA3_E200_EcuRuntimeDataField();

                    // E200 failures stay contained here: the runtime result remains valid and only
                    // E200RuntimeData carries the error.
                    try
                    {
                        string ecuData = GetRawData("Block12").Trim();
                        int ecuDataLength = ecuData.Length;
                        // After trimming, Block12 must be exactly 768 hex chars (384 bytes). Any
                        // other length, including empty, gives an invalid E200 record marked
                        // empty.
                        if (ecuDataLength != 768)
                        {
                            e200_data = new KWP_DIWA3_E200_EcuRuntimeDataField();
                            e200_data.DataIsValid = false;
                            e200_data.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            // These four reads take byte positions and lengths from the field
                            // table of the new E200 object and double them to hex chars, but they
                            // slice rawdataField. A slice past its end, or a missing entry, sends
                            // the E200 record to the corrupt branch.
                            var max_inj_d1 = Converter.strHex2Int32(rawdataField.Substring(e200_data.DataFields[3].Position * 2, e200_data.DataFields[3].Length * 2), Endian.little);
                            var max_inj_d2 = Converter.strHex2Int32(rawdataField.Substring(e200_data.DataFields[65].Position * 2, e200_data.DataFields[65].Length * 2), Endian.little);
                            var config_quant_number = Converter.strHex2Int32(rawdataField.Substring(e200_data.DataFields[85].Position * 2, e200_data.DataFields[85].Length * 2), Endian.little);
                            var baro_index = Converter.strHex2Int32(rawdataField.Substring(e200_data.DataFields[101].Position * 2, e200_data.DataFields[101].Length * 2), Endian.little);

                            // Each E200 field is decoded in place from Block12, with Position and
                            // Length counted in bytes. A field at position 10 with length 2 reads
                            // chars 20–23, converted little-endian.
                            foreach (var d in e200_data.DataFields)
                            {
                                d.Value.Value = Converter.strHex2Int32(ecuData.Substring(d.Value.Position * 2, d.Value.Length * 2), Endian.little);
                                d.Value.DataIsValid = true;
                            }

                            e200_data.DataIsValid = true;

                        }
                    }
                    catch (Exception)
                    {
                        e200_data = new KWP_DIWA3_E200_EcuRuntimeDataField();
                        e200_data.DataIsValid = false;
                        e200_data.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    }
                    // The runtime result is marked valid even when E200 parsing failed or tables
                    // above were marked invalid.
                    returnData.E200RuntimeData = e200_data;
                    returnData.DataIsValid = true;
                    return returnData;
                }
                catch (Exception excE)
                {
                    // Shows the exception text and stack trace; the caller only receives the
                    // invalid result marked corrupt.
                    MessageBox.Show(excE.Message.ToString() + excE.StackTrace.ToString());
                    return new KWP_DIWA5_ECURuntimeDataField()
                    {
                        DataIsValid = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }
            /// <summary>
            /// read service block 4
            /// </summary>
            KWP_DIWA5_ECUServiceDataField ReadServiceData()
            {
                // Block4 is read byte by byte. 0A starts a record, the next byte is its group and
                // the one after is its key. Later bytes are converted and collected as its text;
                // 0C is skipped anywhere and FF ends the stream. Any exception yields an invalid
                // result marked corrupt with a null list.
                try
                {
                    //split raw 2-char dataset
                    string rawServiceData = GetRawData("Block4");
                    // An empty Block4 gives an invalid result with a null list. A block without
                    // records gives a valid, empty list instead.
                    if (rawServiceData == "")
                    {
                        return new KWP_DIWA5_ECUServiceDataField()
                        {
                            DataIsValid = false,
                            ServiceData = null,
                            ErrorCode = ErrorHandling.ECUFileDataEmpty
                        };
                    }
                    else
                    {
                        KWP_DIWA5_ECUServiceDataField returnValue = new KWP_DIWA5_ECUServiceDataField();
                        returnValue.ServiceData = new List<ServiceDataValue>();
                        int rawLength = rawServiceData.Length;

                        ServiceDataValue val;
                        string dataSet = "";
                        int Group = 0;
                        string Key = "XXX";
                        string Value = "";
                        bool Group_detected = false;
                        bool key_detected = false;

                        // Steps two hex chars at a time, so a trailing odd char is never read.
                        for (int i = 0; i < rawLength - 1; i += 2)
                        {
                            dataSet = rawServiceData.Substring(i, 2);
                            switch (dataSet)
                            {
                                case "0C":
                                    continue;
                                // Before rearming group detection, stores the previous record if
                                // it has text and a non-zero group, then clears the text.
                                // Consecutive 0A bytes just rearm it.
                                case "0A":
                                    if (Value != "" && Group != 0)
                                    {
                                        val = new ServiceDataValue();
                                        val.Group = Group;
                                        val.Key = Key;
                                        val.Value = Value;
                                        returnValue.ServiceData.Add(val);
                                        Value = "";
                                    }
                                    Group_detected = true;
                                    continue;
                                // Stores the pending record under the same rule, then pushes i
                                // past the end to stop the loop. A record still open when the
                                // string runs out without FF is not stored.
                                case "FF":
                                    if (Value != "" && Group != 0)
                                    {
                                        val = new ServiceDataValue();
                                        val.Group = Group;
                                        val.Key = Key;
                                        val.Value = Value;
                                        returnValue.ServiceData.Add(val);
                                    }
                                    i = rawLength + 2;
                                    continue;
                            }
                            if (Group_detected)
                            {
                                // Group byte: with group 0, this record's text bytes are ignored
                                // and nothing is stored for it.
                                Group = Converter.strHex2Int32(dataSet, Endian.big);
                                Group_detected = false;
                                key_detected = true;
                                continue;
                            }
                            if (key_detected)
                            {
                                // The key stays the raw two-char hex string, unconverted.
                                Key = dataSet;
                                key_detected = false;
                                continue;
                            }
                            if (Group != 0)
                            {
                                // For example, 0A 01 4B 41 42 FF yields one record with group 1,
                                // key "4B" and the converted text of 41 and 42. Bytes before the
                                // first 0A are ignored because Group is still 0.
                                Value += Converter.strDezASCII2strChar(dataSet);
                            }
                        }
                        // Valid even when no record was found.
                        returnValue.DataIsValid = true;
                        return returnValue;
                    }
                }
                catch (Exception)
                {
                    return new KWP_DIWA5_ECUServiceDataField()
                    {
                        DataIsValid = false,
                        ServiceData = null,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }
            #endregion
        }

        #endregion
    }

    #endregion
}
