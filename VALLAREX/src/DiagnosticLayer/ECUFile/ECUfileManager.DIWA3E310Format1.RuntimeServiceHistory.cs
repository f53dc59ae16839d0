/*
 * Decodes three hex-encoded blocks of an ECU file, each fetched by name through
 * ParseIntelHexString, into result objects. The runtime block becomes a dictionary of ID-keyed
 * integer matrices, the service block becomes group/key/value text entries, and the history block
 * becomes a list of dated event records sorted by event counter. Each reader catches its
 * exceptions and reports an empty block or a failed parse through DataIsValid; the history reader
 * also uses DataIsAvailable. The runtime reader works in ordered passes that depend on earlier
 * results: it splits the block into ID sections, builds matrices, rescales fields 178 to 181 by
 * field 176, adds derived fields 500, 501 and 502, and then widens field 0 with an average-speed
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    ///  Wandelt die ausgelesenen Daten vom Steuergerät in VALLAREX-kompatible Datenstruckturen
    ///  Die Funktionen die vor dem Jahreswechsel fertig wurden bleiben über den neunen Decoder konstant
    ///  Neu: die Konfigurtions Funktionen, die beeinhalten System, Modell- oder auch Informationen über das Steuergerät
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        /// <summary>
        /// Factory enties wich has to be implements according to the modell
        /// </summary>
        #region Decoder Format 1
        internal partial class ECUfileParserDIWA3E310Format1
        {
            #region Runtime Data
            /// <summary>
            /// Decoding the runtime Data Block
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_ECURuntimeDataField ReadRuntimeData()
            {
                // Any exception not handled by an inner try, such as a repeated section ID making
                // Dictionary.Add throw or a missing field 0 in the widening fallback, reaches the
                // outer catch. That catch drops all decoded data and returns only DataIsValid =
                // false, with no ErrorCode set.
                try
                {
                    // Collects the decoded word values of the section being read. It is handed to
                    // GetNewIntArray and cleared each time a header with a non-zero ID appears,
                    // and it is flushed once more after the loop.
                    ArrayList mValues = new ArrayList();
                    // Maps each section ID, converted from hex, to the array GetNewIntArray
                    // builds. The matrix pass below reads the dimensions from slots 1 and 2 of
                    // that array and the values from slot 3 on.
                    Dictionary<int, int[]> mValuesNew = new Dictionary<int, int[]>();
                    KWP_DIWA3_E310_ECURuntimeDataField mRuntimeData = new KWP_DIWA3_E310_ECURuntimeDataField();
                    string xData = "";
                    string intID = "";
                    // Words read before the first header belong to section "00", which is assumed
                    // to be 50 by 1. These starting values are what that first section is flushed
                    // with.
                    string mLastID = "00";
                    int mLastXSize = 50;
                    int mLastYSize = 1;

                    int iEntrys = 0;
                    int xBlockValue = 0;

                    // mReadNextID counts 4-byte words from 1. mNextBlock is the word number where
                    // the next section header is expected. Because it starts at 3, words 1 and 2
                    // are read as values of section "00".
                    int mReadID = 0;
                    int mReadNextID = 1;
                    int mNextBlock = 3;
                    int mRuntimeVarID = 1;
                    // The block comes back as hex text with two characters per byte, which is why
                    // every offset below is counted in characters.
                    string mRuntimeDataBlock = ParseIntelHexString("DataBlock3");
                    // An empty block gives an invalid result flagged ECUFileDataEmpty, and
                    // DataFields is left unset.
                    if (mRuntimeDataBlock == "")
                    {
                        mRuntimeData = new KWP_DIWA3_E310_ECURuntimeDataField();
                        mRuntimeData.DataIsValid = false;
                        mRuntimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return mRuntimeData;
                    }
                    else
                    {
                        // Example: 200 hex characters give 100 bytes and so 25 words. Trailing
                        // characters that do not fill a whole word are ignored.
                        iEntrys = mRuntimeDataBlock.Length / 2;
                        xBlockValue = iEntrys / 4;
                        for (int iBuf = 1; iBuf <= xBlockValue; iBuf++)
                        {
                            // Word iBuf starts at character iBuf*8-8, so word 1 starts at 0 and
                            // word 2 at 8.
                            xData = mRuntimeDataBlock.Substring(iBuf * 8 - 8, 8);
                            //Get the next Variable ID
                            if (mReadNextID == mNextBlock)
                            {
                                //Data import for better performance
                                int mNextArrSize = GetNextArraySize(xData);
                                // The header word yields three sizes through these helpers. Only
                                // the total size moves mNextBlock; X and Y are kept as the shape
                                // of the section that starts at this header.
                                int mNextArrX = GetNextArrayXSize(xData);
                                int mNextArrY = GetNextArrayYSize(xData);

                                // The section ID is the third byte of the header word (characters
                                // 4 and 5), kept as two hex characters.
                                intID = xData.Substring(4, 2);
                                // Worked example: a header at word 3 with size 4 puts the next
                                // header at word 8, so words 4 to 7 are values of this section.
                                mNextBlock = mNextBlock + mNextArrSize + 1;
                                // An all-zero header ends the scan before any flush happens here.
                                // The section still pending is written by the add that follows the
                                // loop.
                                if (xData == "00000000")
                                {
                                    //No Entry after this ID
                                    break;
                                }
                                // A header with ID byte "00" does not open a new section: the
                                // words after it keep adding to the current section, and its sizes
                                // are discarded. A non-zero ID flushes the previous section under
                                // its own ID and sizes. If that ID was already flushed, Add
                                // throws.
                                if (intID != "00")
                                {
                                    mRuntimeVarID++;
                                    //Write Old ID with Values
                                    mValuesNew.Add(Converter.strHex2Int32(mLastID, Endian.big), GetNewIntArray(Converter.strHex2Int32(mLastID, Endian.big, false), mValues, mLastXSize, mLastYSize));
                                    //Write new ID as Last and Init vars (Anzahl der Elemente im Array,,Inhalt der Zeilen,entries,zeilen)
                                    mLastID = intID;
                                    // The new section takes the X and Y sizes from its own header;
                                    // they are used when this section is flushed later.
                                    mLastXSize = mNextArrX;
                                    mLastYSize = mNextArrY;
                                    // Clearing the list lets the new section start with no values.
                                    // The previous section's values were already passed to
                                    // GetNewIntArray.
                                    mValues.Clear();
                                }
                            }
                            else
                            {
                                // The character at iBuf*8-2 is the seventh character of the
                                // current word, which is the top hex digit of its little-endian
                                // value. Its value is 0 to 15, and 9 or more (for example 'A')
                                // stores 0 instead of the word.
                                int mBitType = Converter.strHex2Int32(mRuntimeDataBlock.Substring(iBuf * 8 - 2, 1), Endian.big);
                                if (mBitType < 9)
                                {
                                    // The word is read little-endian, so "10000000" gives 16.
                                    mReadID = Converter.strHex2Int32(xData, Endian.little, false);
                                }
                                else
                                {
                                    // Storing 0 instead of skipping keeps the value count equal to
                                    // the number of value words, which the dimension check below
                                    // relies on.
                                    mReadID = 0;
                                }

                                mValues.Add(mReadID);
                            }
                            // Every word is counted, header or value, so mNextBlock positions are
                            // word numbers from the start of the block.
                            mReadNextID++;
                        }
                        //Write last Value
                        mValuesNew.Add(Converter.strHex2Int32(mLastID, Endian.big), GetNewIntArray(Converter.strHex2Int32(mLastID, Endian.big), mValues, mLastXSize, mLastYSize));
                        // The last section was flushed on the line before, because no later header
                        // triggers its flush.
                        mRuntimeData.DataFields = new Dictionary<int, RuntimeDataField>();
                        #region ValueReader
                        // Sections that fail the shape check are left out of DataFields. Later
                        // code that indexes such an ID directly throws and falls into that step's
                        // catch.
                        foreach (int _Key in mValuesNew.Keys)
                        {
                            // A section is kept when Y times X equals the number of stored values.
                            // For example, a 12 by 12 field needs an array of 147 entries. Key 0
                            // is kept whatever its count.
                            if (mValuesNew[_Key][1] * mValuesNew[_Key][2] == mValuesNew[_Key].Length - 3 || _Key == 0)
                            {
                                RuntimeDataField VarField = new RuntimeDataField();
                                // Slot 2 holds the row count used as the first index, and slot 1
                                // holds the column count.
                                int xRDF = mValuesNew[_Key][2];
                                int yRDF = mValuesNew[_Key][1];
                                #region SortIDFix
                                // Field 0 is always reshaped into one column holding all its
                                // values. For example, 50 values give a 50 by 1 matrix.
                                if (_Key == 0)
                                {
                                    xRDF = mValuesNew[_Key].Length - 3;
                                    yRDF = 1;
                                }
                                #endregion
                                int mValueRDF = 0;
                                int mRDFArrIndex = 3;
                                VarField.Values = new int[xRDF, yRDF];
                                for (int loop_x = 1; loop_x <= xRDF; loop_x++)
                                {
                                    // Values[x-1, y-1] is taken from slot 3 + (x-1) + (y-1)*xRDF,
                                    // so the source is stored one column after another. With xRDF
                                    // = 3 and yRDF = 2, Values[1,1] comes from slot 7.
                                    mRDFArrIndex = loop_x + 2;
                                    for (int loop_y = 1; loop_y <= yRDF; loop_y++)
                                    {
                                        mValueRDF = mValuesNew[_Key][mRDFArrIndex];
                                        mRDFArrIndex = mRDFArrIndex + xRDF;
                                        VarField.Values[loop_x - 1, loop_y - 1] = mValueRDF;
                                    }
                                }
                                // Every stored field starts out valid. Only the catch of the knock
                                // pass below marks fields invalid.
                                VarField.DataIsValid = true;
                                VarField.ID = _Key;
                                VarField.xNum = xRDF;
                                VarField.yNum = yRDF;
                                mRuntimeData.DataFields.Add(_Key, VarField);

                            }
                        }
                        #endregion
                        #region VersionField

                        try
                        {
                            // Integer division: 196605 / 65535 gives 3. Any value below 65535
                            // gives 0 and therefore the error constant. A missing field 0 throws
                            // KeyNotFoundException, which is logged and also gives the error
                            // constant.
                            mRuntimeData.Version = (int)(mRuntimeData.DataFields[0].Values[0, 0] / 65535);
                            if (mRuntimeData.Version < 1) //falscher ECU-File Wert (nur in 3.10.02 gesehen)
                            {
                                mRuntimeData.Version = Constants.i32Error;
                            }
                        }
                        catch (Exception ex)
                        {
                            StaticLog.Write(ex);
                            mRuntimeData.Version = Constants.i32Error;
                        }
                        #endregion
                        #region KnockField
                        try
                        {
                            // The loop bounds come from field 178. Fields 176 and 179 to 181 must
                            // be at least as large, or an IndexOutOfRangeException jumps to the
                            // catch. Entries already divided by then stay divided.
                            for (int i = 0; i < mRuntimeData.DataFields[178].xNum; i++)
                            {
                                for (int j = 0; j < mRuntimeData.DataFields[178].yNum; j++)
                                {
                                    // Integer division truncates, so 50 / (1 + 4) gives 10 and 7 /
                                    // (1 + 2) gives 2. Field 176 itself is never changed, so all
                                    // four divisions use its stored value. A value of -1 there
                                    // divides by zero and goes to the catch.
                                    mRuntimeData.DataFields[178].Values[i, j] = mRuntimeData.DataFields[178].Values[i, j] / (1 + mRuntimeData.DataFields[176].Values[i, j]);
                                    mRuntimeData.DataFields[179].Values[i, j] = mRuntimeData.DataFields[179].Values[i, j] / (1 + mRuntimeData.DataFields[176].Values[i, j]);
                                    mRuntimeData.DataFields[180].Values[i, j] = mRuntimeData.DataFields[180].Values[i, j] / (1 + mRuntimeData.DataFields[176].Values[i, j]);
                                    mRuntimeData.DataFields[181].Values[i, j] = mRuntimeData.DataFields[181].Values[i, j] / (1 + mRuntimeData.DataFields[176].Values[i, j]);
                                    // Negative results of the division are clamped to 0, one field
                                    // at a time.
                                    if (mRuntimeData.DataFields[178].Values[i, j] < 0)
                                    {
                                        mRuntimeData.DataFields[178].Values[i, j] = 0;
                                    }
                                    if (mRuntimeData.DataFields[179].Values[i, j] < 0)
                                    {
                                        mRuntimeData.DataFields[179].Values[i, j] = 0;
                                    }
                                    if (mRuntimeData.DataFields[180].Values[i, j] < 0)
                                    {
                                        mRuntimeData.DataFields[180].Values[i, j] = 0;
                                    }
                                    if (mRuntimeData.DataFields[181].Values[i, j] < 0)
                                    {
                                        mRuntimeData.DataFields[181].Values[i, j] = 0;
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            StaticLog.Write(ex);
                            // Fields 178 to 181 are marked invalid in order. If one of these keys
                            // is missing, the ones before it stay marked, the rest are skipped,
                            // and the exception is only logged.
                            try
                            {
                                RuntimeDataField newDF;
                                newDF = mRuntimeData.DataFields[178];
                                newDF.DataIsValid = false;
                                mRuntimeData.DataFields[178] = newDF;
                                newDF = mRuntimeData.DataFields[179];
                                newDF.DataIsValid = false;
                                mRuntimeData.DataFields[179] = newDF;
                                newDF = mRuntimeData.DataFields[180];
                                newDF.DataIsValid = false;
                                mRuntimeData.DataFields[180] = newDF;
                                newDF = mRuntimeData.DataFields[181];
                                newDF.DataIsValid = false;
                                mRuntimeData.DataFields[181] = newDF;
                            }
                            catch (Exception e1)
                            {
                                StaticLog.Write(e1);
                            }
                        }
                        #endregion
                        #region VritualField:All errors

                        try
                        {
                            // Field 500 is built only when field 113 exists. Field 116 is optional
                            // and only changes the sixth slot.
                            if (mRuntimeData.DataFields.ContainsKey(113))
                            {
                                //VarieSwitch ON or OFF Group1

                                RuntimeDataField VSwithcs = mRuntimeData.DataFields[113];
                                RuntimeDataField VSwithcs2 = null;
                                if (mRuntimeData.DataFields.ContainsKey(116))
                                {
                                    VSwithcs2 = mRuntimeData.DataFields[116];
                                }
                                // When both fields are valid, field 500 holds the first five
                                // entries of field 113 followed by the sum of the first ten
                                // entries of field 116. For example, entries 1 to 10 give 55.
                                if (VSwithcs.DataIsValid && VSwithcs2 != null && VSwithcs2.DataIsValid)
                                {
                                    RuntimeDataField RDFVarie = new RuntimeDataField();
                                    RDFVarie.ID = 500;
                                    RDFVarie.yNum = 1;
                                    RDFVarie.xNum = 6;
                                    RDFVarie.Values = new int[6, 1];

                                    RDFVarie.Values[0, 0] = VSwithcs.Values[0, 0];
                                    RDFVarie.Values[1, 0] = VSwithcs.Values[1, 0];
                                    RDFVarie.Values[2, 0] = VSwithcs.Values[2, 0];
                                    RDFVarie.Values[3, 0] = VSwithcs.Values[3, 0];
                                    RDFVarie.Values[4, 0] = VSwithcs.Values[4, 0];

                                    int Sum = 0;
                                    // Field 116 needs at least ten rows and field 113 at least
                                    // five. A shorter field throws, and the catch only logs it, so
                                    // no field 500 is added.
                                    for (int i = 0; i < 10; i++)
                                    {
                                        Sum += VSwithcs2.Values[i, 0];
                                    }
                                    RDFVarie.Values[5, 0] = Sum;
                                    RDFVarie.DataIsValid = true;
                                    // Indexer assignment adds field 500 or replaces an existing
                                    // one, so a field with that ID from the block itself is
                                    // overwritten.
                                    mRuntimeData.DataFields[500] = RDFVarie;
                                }
                                else if (VSwithcs.DataIsValid)
                                {
                                    // Fallback when field 116 is missing or invalid: the same five
                                    // entries are copied and the sixth slot is 0.
                                    RuntimeDataField RDFVarie = new RuntimeDataField();
                                    RDFVarie.ID = 500;
                                    RDFVarie.yNum = 1;
                                    RDFVarie.xNum = 6;
                                    RDFVarie.Values = new int[6, 1];

                                    RDFVarie.Values[0, 0] = VSwithcs.Values[0, 0];
                                    RDFVarie.Values[1, 0] = VSwithcs.Values[1, 0];
                                    RDFVarie.Values[2, 0] = VSwithcs.Values[2, 0];
                                    RDFVarie.Values[3, 0] = VSwithcs.Values[3, 0];
                                    RDFVarie.Values[4, 0] = VSwithcs.Values[4, 0];

                                    int Sum = 0;
                                    RDFVarie.Values[5, 0] = Sum;
                                    RDFVarie.DataIsValid = true;
                                    mRuntimeData.DataFields[500] = RDFVarie;
                                }
                            }
                        }
                        catch (Exception ex) { StaticLog.Write(ex); }

                        try
                        {
                            // Field 501 is built only when both field 81 and field 88 exist and
                            // are valid. There is no fallback, so the field is simply absent
                            // otherwise.
                            if (mRuntimeData.DataFields.ContainsKey(81)) //81 = VarieTime ON Group2
                            {

                                RuntimeDataField VTime = mRuntimeData.DataFields[81];
                                RuntimeDataField VTime2 = null;
                                if (mRuntimeData.DataFields.ContainsKey(88))
                                {
                                    VTime2 = mRuntimeData.DataFields[88];
                                }
                                //2 is Count of engine operating minutes
                                if (VTime.DataIsValid && VTime != null && VTime2 != null && VTime2.DataIsValid) //Define 88 is newer
                                {
                                    RuntimeDataField RDFVarie = new RuntimeDataField();
                                    RDFVarie.ID = 501;
                                    RDFVarie.yNum = 1;
                                    RDFVarie.xNum = 12;
                                    RDFVarie.Values = new int[12, 1];
                                    RDFVarie.Values[0, 0] = VTime.Values[0, 0];
                                    RDFVarie.Values[1, 0] = VTime.Values[1, 0];
                                    RDFVarie.Values[2, 0] = VTime.Values[2, 0];
                                    RDFVarie.Values[3, 0] = VTime.Values[3, 0];
                                    RDFVarie.Values[4, 0] = VTime.Values[4, 0];
                                    RDFVarie.Values[5, 0] = VTime.Values[5, 0];
                                    RDFVarie.Values[6, 0] = VTime.Values[6, 0];
                                    RDFVarie.Values[7, 0] = VTime.Values[7, 0];
                                    RDFVarie.Values[8, 0] = VTime.Values[8, 0];
                                    RDFVarie.Values[9, 0] = VTime.Values[9, 0];
                                    // Worked example: 81[10] = 1000 and 88[2] = 300 give 700 in
                                    // slot 10 and 300 in slot 11.
                                    RDFVarie.Values[10, 0] = VTime.Values[10, 0] - VTime2.Values[2, 0];
                                    RDFVarie.Values[11, 0] = VTime2.Values[2, 0];
                                    RDFVarie.DataIsValid = true;
                                    mRuntimeData.DataFields[501] = RDFVarie;



                                }
                            }
                        }
                        catch (Exception ex) { StaticLog.Write(ex); }
                        //YieldIF
                        try
                        {
                            // Field 502 needs all four source fields present and valid. If any one
                            // is missing, no field is added and nothing is logged.
                            if (mRuntimeData.DataFields.ContainsKey(16) &&
                                mRuntimeData.DataFields.ContainsKey(17) &&
                                mRuntimeData.DataFields.ContainsKey(18) &&
                                mRuntimeData.DataFields.ContainsKey(19) &&
                                mRuntimeData.DataFields[16].DataIsValid &&
                                mRuntimeData.DataFields[17].DataIsValid &&
                                mRuntimeData.DataFields[18].DataIsValid &&
                                mRuntimeData.DataFields[19].DataIsValid
                                )
                            {
                                RuntimeDataField RDFVarie = new RuntimeDataField();
                                RDFVarie.ID = 502;
                                RDFVarie.yNum = 12;
                                RDFVarie.xNum = 12;
                                RDFVarie.Values = new int[12, 12];


                                // Each source must be at least 12 by 12, or the loop throws and
                                // the catch only logs it. Entries are summed element by element.
                                for (int x = 0; x < 12; x++)
                                {
                                    for (int y = 0; y < 12; y++)
                                    {
                                        RDFVarie.Values[x, y] =
                                            mRuntimeData.DataFields[16].Values[x, y] +
                                            mRuntimeData.DataFields[17].Values[x, y] +
                                            mRuntimeData.DataFields[18].Values[x, y] +
                                            mRuntimeData.DataFields[19].Values[x, y];

                                    }
                                }
                                RDFVarie.DataIsValid = true;
                                mRuntimeData.DataFields[502] = RDFVarie;





                            }
                        }
                        catch (Exception ex) { StaticLog.Write(ex); }
                        #endregion
                        #region Special Part

                        #region SpecialPart 755 Driver Hours

                        try
                        {
                            // Row 12 of field 0 is read here, before field 0 is widened below.
                            double mY = mRuntimeData.DataFields[0].Values[12, 0];
                            double mAllTime = 0;
                            int mAvergaeSpeed = 0;
                            //BS_Starter v.2.6.52 (NON CAT) ab 300614
                            if (mRuntimeData.DataFields.ContainsKey(80))
                            {
                                // Field 80 takes priority over field 7 when both exist.
                                mAllTime = 0;
                                mAllTime += mRuntimeData.DataFields[80].Values[0, 0]; //idle operation
                                mAllTime += mRuntimeData.DataFields[80].Values[1, 0]; //full Load
                                mAllTime += mRuntimeData.DataFields[80].Values[2, 0]; //engine operation
                                mAllTime += mRuntimeData.DataFields[80].Values[3, 0]; //driving
                                // The speed is mY * 360000 / mAllTime, rounded by Convert.ToInt32.
                                // For example, mY = 50 and mAllTime = 180000 give 100. A zero
                                // total gives infinity or NaN, which Convert.ToInt32 rejects with
                                // OverflowException, so the catch path runs.
                                mAvergaeSpeed = Convert.ToInt32(mY * 360000 / mAllTime);
                            }
                            // 2.6.52 + 2.6.56 + v.2.8 Vorserie
                            else if (mRuntimeData.DataFields.ContainsKey(7))
                            {
                                // Field 7 adds slots 0 to 3, 5 to 11, 13 to 15, 17 to 19 and 21 to
                                // 23, and skips slots 4, 12, 16 and 20. It needs at least 24 rows,
                                // or the catch path runs.
                                mAllTime += mRuntimeData.DataFields[7].Values[0, 0]; //full Load
                                mAllTime += mRuntimeData.DataFields[7].Values[1, 0]; //Overrun Fuel Cut-Off
                                mAllTime += mRuntimeData.DataFields[7].Values[2, 0]; //Defueling
                                mAllTime += mRuntimeData.DataFields[7].Values[3, 0]; //Driving
                                //BS_LM_Stage3_EGR (4-7) (nicht die Cut Off) hinzugefügt
                                mAllTime += mRuntimeData.DataFields[7].Values[5, 0]; //Time Lean Mixture Part Load Backfiring
                                mAllTime += mRuntimeData.DataFields[7].Values[6, 0]; //Time Lean Mixture Part Load Fuel Cut-Off
                                mAllTime += mRuntimeData.DataFields[7].Values[7, 0]; //Time Lean Mixture Engine Warm-Up Backfiring
                                mAllTime += mRuntimeData.DataFields[7].Values[8, 0]; //Time Lean Mixture Part Full Throttle Fuel Cut-Off
                                //S190_3Phasen_LM_EGR
                                mAllTime += mRuntimeData.DataFields[7].Values[9, 0]; //mT_Ovr_Fuel
                                mAllTime += mRuntimeData.DataFields[7].Values[10, 0]; //mT_MixLeanBackfPart
                                mAllTime += mRuntimeData.DataFields[7].Values[11, 0]; //mT_MixLeanBackfPartAna
                                //BS_LM_Stage3_EGR (12-15)
                                mAllTime += mRuntimeData.DataFields[7].Values[13, 0]; //Time Moist Mixture Part Load Backfiring
                                mAllTime += mRuntimeData.DataFields[7].Values[14, 0]; //Time Lean Mixture Part Load Fuel Cut-Off
                                mAllTime += mRuntimeData.DataFields[7].Values[15, 0]; //Time Moist Mixture Engine Warm-Up Backfiring
                                //S190_LeanMixtureControl (FCOM0L)
                                mAllTime += mRuntimeData.DataFields[7].Values[17, 0]; //mT_PMFULL
                                mAllTime += mRuntimeData.DataFields[7].Values[18, 0]; //mT_PMOVRN
                                mAllTime += mRuntimeData.DataFields[7].Values[19, 0]; //mT_LeanMix
                                //CRF_825.Cat3.S190.02.07_Cat3_3L ab 25.08.2014 (Uprung KAT)
                                mAllTime += mRuntimeData.DataFields[7].Values[21, 0]; //tLoadModeTotTime
                                mAllTime += mRuntimeData.DataFields[7].Values[22, 0]; //tLmStage3TotTime
                                mAllTime += mRuntimeData.DataFields[7].Values[23, 0]; //tLmDieselTotTime
                                mAvergaeSpeed = Convert.ToInt32(mY * 360000 / mAllTime);
                            }
                            else
                            {
                                // With neither source field present, the speed is 0, but field 0
                                // is still widened.
                                mAvergaeSpeed = 0;
                            }


                            // Example: 48 rows are treated as 50, so the new array has 51 rows.
                            // Rows 0 to 47 are copied and the rest start at 0. Sixty rows give 61,
                            // with rows 0 to 59 copied.
                            int mLengthSource = mRuntimeData.DataFields[0].Values.GetLength(0);
                            int mLengthNew = mLengthSource + 1;

                            if (mLengthSource == 48) //BS ab 25.10.2012 (use EEPROM VariablesVehicleMilleage G220) 
                            {
                                mLengthSource = 50;
                            }
                            //Hier muss man ein Groeseres Array erstellen
                            int[,] mNewArray = new int[mLengthSource + 1, 1];
                            for (int i = 0; i < mLengthSource; i++)
                            {
                                // mLengthNew - 1 is the original row count, so only rows that
                                // exist in the source are copied.
                                if (i < mLengthNew - 1)
                                {
                                    mNewArray[i, 0] = mRuntimeData.DataFields[0].Values[i, 0];
                                }
                                else
                                {
                                    mNewArray[i, 0] = 0;
                                }

                            }
                            // The speed goes to the row index given by the shared
                            // RuntimeData.Defines constant. If that index is outside the new
                            // array, the catch path widens again from field 0, which is still
                            // unchanged.
                            mNewArray[RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = mAvergaeSpeed; //add 754 Averge Speed
                            // xNum is not updated here. It keeps the row count from before
                            // widening, while Values.GetLength(0) gives the new length.
                            mRuntimeData.DataFields[0].Values = mNewArray;
                        }
                        catch (Exception exb)
                        {
                            StaticLog.Write(exb);
                            // Same widening as above, but the speed slot is written as 0 at the
                            // last row, index mLengthSource. If field 0 itself is missing, this
                            // throws and the outer catch makes the whole result invalid.
                            int mLengthSource = mRuntimeData.DataFields[0].Values.GetLength(0);
                            int mLengthNew = mLengthSource;
                            if (mLengthSource == 48) //BS ab 25.10.2012 (use EEPROM VariablesVehicleMilleage G220)
                            {
                                mLengthSource = 50;
                            }
                            int[,] mNewArray = new int[mLengthSource + 1, 1];
                            for (int i = 0; i < mLengthSource; i++)
                            {
                                if (i < mLengthNew)
                                {
                                    mNewArray[i, 0] = mRuntimeData.DataFields[0].Values[i, 0];
                                }
                                else
                                {
                                    mNewArray[i, 0] = 0;
                                }

                            }
                            mNewArray[mLengthSource, 0] = 0; //add 754 Averge Speed
                            mRuntimeData.DataFields[0].Values = mNewArray;
                        }
                        #endregion
                        #endregion
                        // The result is marked valid even when some derived fields were skipped or
                        // fields 178 to 181 were marked invalid.
                        mRuntimeData.DataIsValid = true;
                        return mRuntimeData;
                    }
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);
                    // The failure result has neither DataFields nor an ErrorCode.
                    return new KWP_DIWA3_E310_ECURuntimeDataField()
                    {
                        DataIsValid = false
                    };
                }
            }
            #endregion
            #region ServiceData
            /// <summary>
            /// decoding the Servicedatablock
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_ECUServiceDataField ReadServiceData()
            {
                // Any exception during the scan, such as a conversion failure, is swallowed by the
                // catch. The catch returns an invalid result with ServiceData set to null and no
                // ErrorCode.
                try
                {
                    string mDataBlock = ParseIntelHexString("DataBlock4");
                    // An empty block is reported as ECUFileDataEmpty with ServiceData set to null.
                    if (mDataBlock == "")
                    {
                        return new KWP_DIWA3_E310_ECUServiceDataField()
                        {
                            DataIsValid = false,
                            ServiceData = null,
                            ErrorCode = ErrorHandling.ECUFileDataEmpty

                        };
                    }
                    else
                    {
                        KWP_DIWA3_E310_ECUServiceDataField mServiceDataField = new KWP_DIWA3_E310_ECUServiceDataField();
                        // The scan is a small state machine over single bytes. A group ID of 0
                        // means no group has been read yet, and value characters are dropped in
                        // that state. The key stays "XXX" until the first key byte arrives.
                        mServiceDataField.ServiceData = new List<ServiceDataValue>();
                        string mByte = "";
                        int mGroupID = 0;
                        string mKey = "XXX";
                        string mValue = "";
                        bool mNextIsGroup = false;
                        bool mNextIsKey = false;
                        int mDecBuf = 0;

                        // The loop steps two characters (one byte) at a time over the whole
                        // block.
                        for (mDecBuf = 0; mDecBuf < mDataBlock.Length - 1; mDecBuf += 2)
                        {
                            // mByte is one byte as two hex characters, compared below as text.
                            mByte = mDataBlock.Substring(mDecBuf, 2);
                            switch (mByte)
                            {
                                // "0C" is ignored everywhere. Because it leaves the flags
                                // unchanged, it may also sit between a group byte and a key byte.
                                case "0C":
                                    break;
                                // "0A" closes the pending entry and makes the next byte a group
                                // ID. An empty value or group 0 produces no entry. For example, 0A
                                // g k v1 v2 0A gives one entry with group g, key k, and v1 v2 as
                                // its text.
                                case "0A":
                                    #region Empty String
                                    if (mValue != "" && mGroupID != 0)
                                    {
                                        ServiceDataValue newSW = new ServiceDataValue();
                                        newSW.Group = mGroupID;
                                        newSW.Key = mKey;
                                        newSW.Value = mValue;
                                        mServiceDataField.ServiceData.Add(newSW);
                                        // Resetting the value makes the next group's text start
                                        // empty. The key is not reset here; it is replaced when
                                        // the key byte follows.
                                        mValue = "";
                                    }
                                    #endregion
                                    mNextIsGroup = true;
                                    break;
                                // "FF" adds the pending entry and stops the scan; later bytes are
                                // never read.
                                case "FF":
                                    #region Double Space
                                    if (mValue != "" && mGroupID != 0)
                                    {
                                        ServiceDataValue newSW = new ServiceDataValue();
                                        newSW.Group = mGroupID;
                                        newSW.Key = mKey;
                                        newSW.Value = mValue;
                                        mServiceDataField.ServiceData.Add(newSW);

                                    }
                                    #endregion
                                    // Pushing the index past the end makes the loop condition fail
                                    // after the += 2 step.
                                    mDecBuf = mDataBlock.Length + 2; //end the for-loop
                                    break;
                                default:
                                    // The switch tests "0A", "0C" and "FF" first, so those bytes
                                    // can never become a group ID, a key or a value character.
                                    if (mNextIsGroup)
                                    {
                                        mGroupID = Converter.strHex2Int32(mByte, Endian.big);
                                        mNextIsGroup = false;
                                        mNextIsKey = true;
                                    }
                                    else if (mNextIsKey)
                                    {
                                        // The key is stored as the raw two-character hex text of
                                        // the byte, without conversion.
                                        mKey = mByte;
                                        mNextIsKey = false;
                                    }
                                    else if (mGroupID != 0) //erstes Zeichen einlesen
                                    {
                                        // Each value byte adds the text
                                        // Converter.strDezASCII2strChar returns for it.
                                        mValue = mValue + Converter.strDezASCII2strChar(mByte);
                                    }
                                    break;
                            }
                        }
                        // The result is valid even with no entries. A value still pending when the
                        // block runs out without "FF" is not added.
                        mServiceDataField.DataIsValid = true;
                        return mServiceDataField;
                    }


                }
                catch
                {
                    return //Exception if the old generated file has no Servicedata
                        new KWP_DIWA3_E310_ECUServiceDataField()
                    {
                        DataIsValid = false,
                        ServiceData = null
                    };
                }

            }
            #endregion
            #region History data
            /// <summary>
            /// Reading the History Data Block 
            /// </summary>
            /// <returns></returns>
            private KWP_DIWA3_E310_ECUHistoryDataField ReadHistoryData()
            {
                // A block too short for its header or for the declared records makes Substring
                // throw. The catch then returns a result that is neither valid nor available.
                try
                {
                    string mDataBlock = ParseIntelHexString("DataBlock9");
                    if (mDataBlock == "")
                    {
                        // An empty block is an error only for E300_1 hardware. For other hardware
                        // it is valid and simply marked as not available. HistoryData is null in
                        // both cases.
                        KWP_DIWA3_E310_ECUHistoryDataField mReturn = new KWP_DIWA3_E310_ECUHistoryDataField();
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            mReturn.DataIsValid = false;
                            mReturn.DataIsAvailable = true;
                            mReturn.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            mReturn.DataIsValid = true;
                            mReturn.DataIsAvailable = false;
                        }
                        mReturn.HistoryData = null;
                        return mReturn;
                    }
                    else
                    {
                        KWP_DIWA3_E310_ECUHistoryDataField mReadData = new KWP_DIWA3_E310_ECUHistoryDataField();
                        //Read header
                        int mHeader = Converter.strHex2Int32(mDataBlock.Substring(0, 4), Endian.little);
                        // The header spans 28 hex characters: 2-byte fields at characters 0, 4, 8,
                        // 20 and 24, and a 4-byte power time at characters 12 to 19, all
                        // little-endian.
                        int mHeaderVersion = Converter.strHex2Int32(mDataBlock.Substring(4, 4), Endian.little);
                        int mSequenceID = Converter.strHex2Int32(mDataBlock.Substring(8, 4), Endian.little);
                        // The last power time is the reference from which each record's elapsed
                        // time is computed below.
                        int mLastPowertime = Converter.strHex2Int32(mDataBlock.Substring(12, 8), Endian.little);
                        int mBufferPointer = Converter.strHex2Int32(mDataBlock.Substring(20, 4), Endian.little);
                        // The stored record count alone sets how many records are read. It is not
                        // checked against the block length.
                        int mStoredRecords = Converter.strHex2Int32(mDataBlock.Substring(24, 4), Endian.little);

                        // Any other header value gives an invalid but available result with
                        // HistoryData set to null.
                        if (mHeader == 0x158A) //5514
                        {
                            mReadData.HistoryData = new List<HistoryDataValue>();
                            //Read Historydata Lines
                            //Read no Entries
                            for (int iBuf = 1; iBuf <= mStoredRecords; iBuf++)
                            {
                                //Each entry has 56 Bytes in the HEX-String
                                int mOffset = 28;
                                // Records follow the header back to back: record 1 starts at
                                // character 28 and record 3 at 28 + 224 = 252.
                                int mStart = mOffset + 112 * (iBuf - 1);

                                // Only 111 of the record's 112 characters are taken, so the buffer
                                // info at characters 48 to 110 is 63 characters long.
                                int mLength = (111);
                                string mRecord = mDataBlock.Substring(mStart, mLength);
                                int mEventCounter = 0;
                                int mEventId = 0;
                                int mDay = 0;
                                int mMonth = 0;
                                int mYear = 0;
                                int mHour = 0;
                                int mMin = 0;
                                int mSek = 0;
                                int mWhatStart = 0;
                                int mWakeupReason = 0;
                                int mMVehicle = 0;
                                int mMProduct = 0;
                                string mBufferInfo = "";

                                // Record layout in characters: counter 0 to 3, event ID 4 and 5,
                                // then year, month, day, hour, minute and second as single bytes
                                // at 12 to 23. Characters 6 to 11 are not read.
                                mEventCounter = Converter.strHex2Int32(mRecord.Substring(0, 4), Endian.little);
                                mEventId = Converter.strHex2Int32(mRecord.Substring(4, 2), Endian.little);
                                mYear = Converter.strHex2Int32(mRecord.Substring(12, 2), Endian.little);
                                mMonth = Converter.strHex2Int32(mRecord.Substring(14, 2), Endian.little);
                                mDay = Converter.strHex2Int32(mRecord.Substring(16, 2), Endian.little);
                                mHour = Converter.strHex2Int32(mRecord.Substring(18, 2), Endian.little);
                                mMin = Converter.strHex2Int32(mRecord.Substring(20, 2), Endian.little);
                                mSek = Converter.strHex2Int32(mRecord.Substring(22, 2), Endian.little);
                                mWhatStart = Converter.strHex2Int32(mRecord.Substring(24, 2), Endian.little);
                                // This 4-byte value overlaps mWhatStart, whose byte is the lowest
                                // byte of this little-endian number.
                                mWakeupReason = Converter.strHex2Int32(mRecord.Substring(24, 8), Endian.little);
                                // The vehicle and product counters are 4-byte little-endian values
                                // at characters 32 and 40.
                                mMVehicle = Converter.strHex2Int32(mRecord.Substring(32, 8), Endian.little);
                                mMProduct = Converter.strHex2Int32(mRecord.Substring(40, 8), Endian.little);
                                mBufferInfo = mRecord.Substring(48, 63);

                                // For events 21 to 23 the text is rewritten only on E310 hardware.
                                // The buffer is always 63 characters, so the length check always
                                // holds. On other hardware the raw hex text is kept.
                                if (mEventId == 22 || mEventId == 23 || mEventId == 21)
                                {
                                    if ((mHardwareTyp == ECUHardwareTyp.E310) && (mBufferInfo.Length > 16))
                                    {
                                        // The result is "E310-", then the characters decoded from
                                        // the buffer from offset 8 on, trimmed, then "
                                        // EOL_ENABLE_EOL_SEL_ = " and the first eight hex
                                        // characters left as they are.
                                        mBufferInfo = "E310-" + Converter.strDezASCII2strChar(mBufferInfo.Substring(8, mBufferInfo.Length - 8)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + mBufferInfo.Substring(0, 8);
                                    }
                                }
                                else if (mEventId == 16 || mEventId == 17 || mEventId == 18 || mEventId == 19 || mEventId == 20)
                                {
                                    // For events 16 to 20 the whole buffer is decoded to
                                    // characters and trimmed.
                                    mBufferInfo = Converter.strDezASCII2strChar(mBufferInfo);
                                    mBufferInfo = mBufferInfo.Trim();

                                }
                                else
                                {
                                    // All other events carry no event text.
                                    mBufferInfo = "";
                                }

                                // Records with counter 0 are skipped, so HistoryData can hold
                                // fewer entries than the stored record count.
                                if (mEventCounter > 0)
                                {
                                    HistoryDataValue mNewHDV = new HistoryDataValue();
                                    try
                                    {
                                        // The year byte is offset by 2000. The DateTime
                                        // constructor throws on out-of-range parts such as month 0
                                        // or 0xFF.
                                        mYear = mYear + 2000;
                                        mNewHDV.DateTime = new DateTime(mYear, mMonth, mDay, mHour, mMin, mSek);
                                    }
                                    catch
                                    {
                                        // An unreadable timestamp becomes a DateTime of zero ticks
                                        // instead of dropping the record.
                                        mNewHDV.DateTime = new DateTime(0);
                                    }

                                    // When the mWhatStart byte is 255, no elapsed time is computed
                                    // and the error constant is stored in all three parts.
                                    if (mWhatStart != 255)
                                    {
                                        int mTime = mLastPowertime - mWakeupReason;
                                        int msec = mTime;
                                        // Worked example: 3725 gives 1 hour, 62 - 60 = 2 minutes
                                        // and 3725 - 120 - 3600 = 5 seconds. A negative difference
                                        // gives negative parts, because int division truncates
                                        // toward zero.
                                        int mHours = msec / 60 / 60;
                                        int mMinutes = msec / 60 - 60 * mHours;
                                        int mSeconds = msec - 60 * mMinutes - 3600 * mHours;
                                        mNewHDV.SystemHours = mHours;
                                        mNewHDV.SystemMinutes = mMinutes;
                                        mNewHDV.SystemSeconds = mSeconds;
                                    }
                                    else
                                    {
                                        mNewHDV.SystemHours = Constants.i32Error;
                                        mNewHDV.SystemMinutes = Constants.i32Error;
                                        mNewHDV.SystemSeconds = Constants.i32Error;
                                    }

                                    mNewHDV.EventInformation = mBufferInfo;
                                    mNewHDV.EventCounter = mEventCounter;
                                    mNewHDV.EventID = mEventId;
                                    mNewHDV.MileageProduct = mMProduct;
                                    mNewHDV.MileageVehicle = mMVehicle;
                                    mReadData.HistoryData.Add(mNewHDV);
                                }
                            }
                            // Records are ordered by ascending event counter. List.Sort is not
                            // stable, so records with equal counters may change their relative
                            // order.
                            if (mReadData.HistoryData.Count > 1)
                            {
                                mReadData.HistoryData.Sort(delegate(HistoryDataValue p1, HistoryDataValue p2)
                                {
                                    return p1.EventCounter.CompareTo(p2.EventCounter);
                                });

                            }
                            // Valid and available even when every record was skipped and the list
                            // is empty.
                            mReadData.DataIsValid = true;
                            mReadData.DataIsAvailable = true;
                            return mReadData;
                        }
                        else
                        {
                            // The header value did not match, so the block exists but is not
                            // decoded.
                            mReadData.DataIsValid = false;
                            mReadData.DataIsAvailable = true;
                            mReadData.HistoryData = null;
                            return mReadData;
                        }
                    }

                }
                catch
                {
                    // Any exception leaves the result neither valid nor available, and no
                    // ErrorCode is set.
                    return new KWP_DIWA3_E310_ECUHistoryDataField()
                        {
                            DataIsValid = false,
                            DataIsAvailable = false,
                            HistoryData = null
                        };
                }

            }
            #endregion

        }
        #endregion

    }


}
