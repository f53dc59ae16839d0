/*
 * Reads three hex-encoded data blocks of a DIWA-5 ECU file and turns them into result objects: a
 * runtime block of numbered integer tables, a list of service text entries, and a list of history
 * events sorted by counter. Each reader gets its block as a hex-character string from
 * ParseIntelHexString. If that string is empty, it returns a result flagged ECUFileDataEmpty. Any
 * exception that reaches a reader's outer catch becomes a result flagged ECUFileDataCorrupt.
 * ReadRuntimeData works in two passes: it first cuts the block into ID-tagged value lists, then
 * shapes them into 2-D tables, after which it rewrites fixed table keys and adds derived tables
 * under 0x1F4, 0x1F5 and 0x1F6. ReadHistoryData also reads the mHardwareTyp field to decide how an
 * empty block and some event comments are handled.
 */
using System.Collections.Generic;
using System.Collections;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        /// <summary>
        /// Klasse zum Parsen der DIWA-5 ECU-Datei-Daten
        /// </summary>
        internal partial class ECUfileParserDIWA5Format1
        {
            #region Readmethode - RuntimeData

            /// <summary>
            /// Methode zum Parsen der Runtime-Daten
            /// </summary>
            /// <returns>RuntimeData</returns>
            private KWP_DIWA5_ECURuntimeDataField ReadRuntimeData()
            {
                // Inner try blocks below swallow their own failures so that one bad table only
                // loses its derived data; only failures outside them reach the final catch and
                // give the ECUFileDataCorrupt result.
                try
                {
                    //Variablen speziell für den Intel-Hex-String
                    ArrayList ValueList = new ArrayList();
                    // Maps a table ID to the int array from GetNewIntArray; the second pass reads
                    // index 1 of that array as the column count, index 2 as the row count and
                    // index 3 onward as the values. A repeated ID makes Add throw, which ends in
                    // the corrupt result.
                    Dictionary<int, int[]> DataLists = new Dictionary<int, int[]>();
                    KWP_DIWA5_ECURuntimeDataField RuntimeData = new KWP_DIWA5_ECURuntimeDataField();
                    string sFullHexBlock = "";
                    string sValues = "";
                    // sID is the hex ID of the list being filled; it starts at "00", so every
                    // value read before the first ID change lands in table 0.
                    string sIDHigh = "", sID = "00";
                    // Dimensions handed to GetNewIntArray for the list being filled; table 0 uses
                    // 50 by 1 until a header with a new ID replaces them.
                    int iArraySizeX = 50, iArraySizeY = 1;
                    // iDatenBlockZaehler numbers the 4-byte words from 1, and iBreakZaehler holds
                    // the number of the next header word, starting at 3, so words 1 and 2 are
                    // values of table 0.
                    int iHexlen = 0, iAnzahlDatenblocks = 0, iDatenBlockZaehler = 1, iValue = 0, iBreakZaehler = 3, iID = 1;

                    #region Hex-String holen

                    sFullHexBlock = ParseIntelHexString("DataBlock3");
                    if (sFullHexBlock == "")
                    {
                        RuntimeData.DataIsValid = false;
                        RuntimeData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return RuntimeData;
                    }

                    #endregion

                    // Two hex characters make one byte and four bytes one word, so 80 characters
                    // give 40 bytes and 10 words; a trailing partial word is not counted.
                    iHexlen = sFullHexBlock.Length / 2;
                    iAnzahlDatenblocks = iHexlen / 4;

                    #region Berechnung der Datenblöcke

                    for (int i = 1; i <= iAnzahlDatenblocks; i++)
                    {
                        #region 1 Blöcke a 8 String lesen

                        // If Substring fails, the empty catch leaves sValues holding the previous
                        // word.
                        try
                        { sValues = sFullHexBlock.Substring(((i * 8) - 8), 8); }
                        catch { }

                        #endregion

                        // The word is a header when its number equals iBreakZaehler; every other
                        // word is a value.
                        if (iDatenBlockZaehler == iBreakZaehler)
                        {
                            // Wert auslesen
                            int iArraySize = GetNextArraySize(sValues);
                            int iNextArraySizeX = GetNextArrayXSize(sValues);
                            int iNextArraySizeY = GetNextArrayYSize(sValues);
                            sIDHigh = sValues.Substring(4, 2);
                            // The next header position follows from this header's size: a header
                            // at word 3 with size 5 puts the next header at word 9, leaving words
                            // 4 to 8 as values.
                            iBreakZaehler += iArraySize + 1;

                            // An all-zero header ends the scan; the list being filled is still
                            // stored after the loop.
                            if (sValues == "00000000") { break; }
                            // Characters 4 and 5 of the header hold the ID of the values that
                            // follow. When it is non-zero, the current list is closed under its
                            // old ID and the new ID and sizes take effect; when it is "00", values
                            // keep flowing into the current list and this header's sizes are not
                            // applied.
                            if (sIDHigh != "00")
                            {
                                iID++;
                                DataLists.Add(
                                    Converter.strHex2Int32(sID, Endian.big),
                                    GetNewIntArray(
                                        Converter.strHex2Int32(sID, Endian.big, false),
                                        ValueList,
                                        iArraySizeX,
                                        iArraySizeY)
                                    );
                                sID = sIDHigh;
                                iArraySizeX = iNextArraySizeX;
                                iArraySizeY = iNextArraySizeY;
                                ValueList.Clear();
                            }
                        }
                        else
                        {
                            // The digit checked is the high nibble of the word's last byte, which
                            // is the most significant byte once the word is read little-endian; if
                            // it is 9 or more, the value is stored as 0. For example, "10270000"
                            // gives 0x2710 = 10000, while "000000A0" gives 0.
                            if (Converter.strHex2Int32(sFullHexBlock.Substring(((i * 8) - 2), 1), Endian.big, false) < 9)
                            { iValue = Converter.strHex2Int32(sValues, Endian.little, false); }
                            else { iValue = 0; }
                            ValueList.Add(iValue);
                        }
                        iDatenBlockZaehler++;
                    }

                    // Stores the list still open when the loop ends, whether the loop ran out of
                    // words or stopped at the all-zero header.
                    DataLists.Add(
                        Converter.strHex2Int32(sID, Endian.big),
                        GetNewIntArray(
                            Converter.strHex2Int32(sID, Endian.big, false),
                            ValueList,
                            iArraySizeX,
                            iArraySizeY)
                        );

                    RuntimeData.DataFields = new Dictionary<int, RuntimeDataField>();

                    #endregion

                    #region Runtimedatenobjekte der Messages erstellen

                    foreach (int iKey in DataLists.Keys)
                    {
                        // A list becomes a table only if columns times rows equals its value
                        // count; table 0 is always kept. A list that fails is dropped with no
                        // entry, so later lookups of its key throw.
                        if (DataLists[iKey][1] * DataLists[iKey][2] == DataLists[iKey].Length - 3 || iKey == 0)
                        {
                            RuntimeDataField ecurdList = new RuntimeDataField();
                            int iDatenBlock;
                            int iSpalten;
                            int iUngueltig;
                            int iPosition;
                            int x, y;

                            iDatenBlock = DataLists[iKey][2];
                            iSpalten = DataLists[iKey][1];
                            if (iKey == 0)
                            {
                                // Table 0 ignores its declared sizes and becomes a single column
                                // of all its values.
                                iDatenBlock = DataLists[iKey].Length - 3;
                                iSpalten = 1;
                            }
                            iUngueltig = 0;
                            iPosition = 3;

                            ecurdList.Values = new int[iDatenBlock, iSpalten];
                            // Values are stored column by column: with 2 rows, 3 columns and
                            // values a to f, row 0 gets a, c, e and row 1 gets b, d, f, because
                            // iPosition jumps by the row count for each column.
                            for (x = 1; x <= iDatenBlock; x++)
                            {
                                iPosition = x + 2;
                                for (y = 1; y <= iSpalten; y++)
                                {
                                    iUngueltig = DataLists[iKey][iPosition];
                                    iPosition += iDatenBlock;
                                    ecurdList.Values[x - 1, y - 1] = iUngueltig;
                                }
                            }
                            ecurdList.DataIsValid = true;
                            ecurdList.ID = iKey;
                            ecurdList.xNum = iDatenBlock;
                            ecurdList.yNum = iSpalten;
                            RuntimeData.DataFields.Add(iKey, ecurdList);
                        }
                    }

                    #endregion

                    #region Dateiversion auslesen

                    try
                    {
                        // Integer division, so 131070 / 65535 gives 2; a cell below 65535 gives 0
                        // and so i32Error, and a missing table 0 gives i32Error through the catch.
                        RuntimeData.Version = RuntimeData.DataFields[0].Values[0, 0] / 65535;
                        if (RuntimeData.Version < 1)
                        {
                            RuntimeData.Version = Constants.i32Error;
                        }
                    }
                    catch
                    {
                        RuntimeData.Version = Constants.i32Error;
                    }

                    #endregion

                    #region Besonderheiten bei Herdrehzahl gegeben

                    try
                    {

                        #region Herdrehzahl

                        #region Umdrehungen Normieren

                        // Each cell of tables 178 to 181 is divided by 1 plus the matching cell of
                        // table 176, with loop bounds taken from table 178; for example, 1000 with
                        // a 176 cell of 3 becomes 250. Negative results are clamped to 0.
                        for (int i = 0; i < RuntimeData.DataFields[178].xNum; i++)
                        {
                            for (int j = 0; j < RuntimeData.DataFields[178].yNum; j++)
                            {
                                RuntimeData.DataFields[178].Values[i, j] = RuntimeData.DataFields[178].Values[i, j] / (1 + RuntimeData.DataFields[176].Values[i, j]);
                                RuntimeData.DataFields[179].Values[i, j] = RuntimeData.DataFields[179].Values[i, j] / (1 + RuntimeData.DataFields[176].Values[i, j]);
                                RuntimeData.DataFields[180].Values[i, j] = RuntimeData.DataFields[180].Values[i, j] / (1 + RuntimeData.DataFields[176].Values[i, j]);
                                RuntimeData.DataFields[181].Values[i, j] = RuntimeData.DataFields[181].Values[i, j] / (1 + RuntimeData.DataFields[176].Values[i, j]);

                                if (RuntimeData.DataFields[178].Values[i, j] < 0)
                                { RuntimeData.DataFields[178].Values[i, j] = 0; }

                                if (RuntimeData.DataFields[179].Values[i, j] < 0)
                                { RuntimeData.DataFields[179].Values[i, j] = 0; }

                                if (RuntimeData.DataFields[180].Values[i, j] < 0)
                                { RuntimeData.DataFields[180].Values[i, j] = 0; }

                                if (RuntimeData.DataFields[181].Values[i, j] < 0)
                                { RuntimeData.DataFields[181].Values[i, j] = 0; }
                            }
                        }

                        #endregion
                    }
                    catch
                    {
                        // Reached if any of these tables is missing or smaller than table 178, or
                        // if a divisor is zero. All four tables are then marked invalid, but cells
                        // divided before the failure stay divided. If one of them is missing, this
                        // block also fails and is swallowed.
                        try
                        {
                            RuntimeDataField tmpRTData;
                            tmpRTData = RuntimeData.DataFields[178];
                            tmpRTData.DataIsValid = false;
                            RuntimeData.DataFields[178] = tmpRTData;
                            tmpRTData = RuntimeData.DataFields[179];
                            tmpRTData.DataIsValid = false;
                            RuntimeData.DataFields[179] = tmpRTData;
                            tmpRTData = RuntimeData.DataFields[180];
                            tmpRTData.DataIsValid = false;
                            RuntimeData.DataFields[180] = tmpRTData;
                            tmpRTData = RuntimeData.DataFields[181];
                            tmpRTData.DataIsValid = false;
                            RuntimeData.DataFields[181] = tmpRTData;
                        }
                        catch { }
                    }

                    #endregion

                    #region Spezialanzeige: Angekommene 8x - 11x Nachrichten

                    // 0x71 Summe der Protokolle
                    try
                    {
                        // Wenn die erforderlichen Dateien vorhanden sind
                        if (RuntimeData.DataFields.ContainsKey(0x71))
                        {
                            // Reduktion der Unterdetails
                            RuntimeDataField rdfClassF1 = RuntimeData.DataFields[0x71];
                            // Stays null when 0x74 is absent, which sends control to the branch
                            // that writes 0 as the sum.
                            RuntimeDataField rdfClassF3 = null;
                            if (RuntimeData.DataFields.ContainsKey(0x74))
                            { rdfClassF3 = RuntimeData.DataFields[0x74]; }

                            // Wenn die erforderlichen RuntimeData-Datenobjekte geparst sind
                            if (rdfClassF1.DataIsValid && rdfClassF3 != null && rdfClassF3.DataIsValid)
                            {
                                // Table 0x1F4 has six rows and one column: rows 0 to 4 copy table
                                // 0x71, and row 5 is the sum of rows 0 to 9 of table 0x74. Table
                                // 0x71 needs at least five rows and 0x74 at least ten; otherwise
                                // the exception is swallowed and nothing is stored, because the
                                // store is the last step.
                                RuntimeDataField SpezialfelderSummenangabe = new RuntimeDataField();
                                SpezialfelderSummenangabe.ID = 0x1F4;
                                SpezialfelderSummenangabe.yNum = 1;
                                SpezialfelderSummenangabe.xNum = 6;
                                SpezialfelderSummenangabe.Values = new int[6, 1];


                                SpezialfelderSummenangabe.Values[0, 0]
                                    = rdfClassF1.Values[0, 0];
                                SpezialfelderSummenangabe.Values[1, 0]
                                    = rdfClassF1.Values[1, 0];
                                SpezialfelderSummenangabe.Values[2, 0]
                                    = rdfClassF1.Values[2, 0];
                                SpezialfelderSummenangabe.Values[3, 0]
                                    = rdfClassF1.Values[3, 0];
                                SpezialfelderSummenangabe.Values[4, 0]
                                    = rdfClassF1.Values[4, 0];
                                int tmp_SummeRTJAPaket = 0;
                                for (int i = 0; i < 10; i++)
                                {
                                    tmp_SummeRTJAPaket += rdfClassF3.Values[i, 0];
                                }
                                SpezialfelderSummenangabe.Values[5, 0]
                                    = tmp_SummeRTJAPaket;
                                SpezialfelderSummenangabe.DataIsValid = true;

                                // Indexer assignment replaces any table already stored under 0x1F4
                                // instead of throwing as Add would.
                                RuntimeData.DataFields[0x1F4] = SpezialfelderSummenangabe;
                            }
                            else if (rdfClassF1.DataIsValid)
                            {
                                // Ohne RTJA-Pakete wird deren Summe mit 0 angegeben
                                RuntimeDataField SpezialfelderSummenangabe = new RuntimeDataField();
                                // Same six-row layout as the branch above, used when only 0x71 is
                                // valid; row 5 is fixed at 0.
                                SpezialfelderSummenangabe.ID = 0x1F4;
                                SpezialfelderSummenangabe.yNum = 1;
                                SpezialfelderSummenangabe.xNum = 6;
                                SpezialfelderSummenangabe.Values = new int[6, 1];

                                SpezialfelderSummenangabe.Values[0, 0]
                                    = rdfClassF1.Values[0, 0];
                                SpezialfelderSummenangabe.Values[1, 0]
                                    = rdfClassF1.Values[1, 0];
                                SpezialfelderSummenangabe.Values[2, 0]
                                    = rdfClassF1.Values[2, 0];
                                SpezialfelderSummenangabe.Values[3, 0]
                                    = rdfClassF1.Values[3, 0];
                                SpezialfelderSummenangabe.Values[4, 0]
                                    = rdfClassF1.Values[4, 0];
                                int tmp_SummeRTJAPaket = 0;
                                SpezialfelderSummenangabe.Values[5, 0]
                                    = tmp_SummeRTJAPaket;
                                SpezialfelderSummenangabe.DataIsValid = true;

                                RuntimeData.DataFields[0x1F4] = SpezialfelderSummenangabe;
                            }
                        }
                    }
                    catch { }

                    #endregion

                    #region Verringerung der KWP-Meldungen

                    // 0x51 Gesamte Fehler 
                    try
                    {
                        // Wenn die erforderlichen Dateien vorhanden sind
                        if (RuntimeData.DataFields.ContainsKey(0x51)
                            && RuntimeData.DataFields.ContainsKey(0x58))
                        {
                            // Reduktion der Unterdetails
                            RuntimeDataField rdfClassF1 = RuntimeData.DataFields[0x51];
                            RuntimeDataField rdfClassF8 = null;
                            if (RuntimeData.DataFields.ContainsKey(0x58))
                            { rdfClassF8 = RuntimeData.DataFields[0x58]; }

                            // Wenn die erforderlichen RuntimeData-Datenobjekte geparst sind
                            if (rdfClassF1.DataIsValid && rdfClassF1 != null && rdfClassF8 != null && rdfClassF8.DataIsValid)
                            {
                                // Table 0x1F5 has twelve rows. Rows 0 to 9 copy table 0x51. Row 10
                                // is row 10 of 0x51 minus row 2 of 0x58, and row 11 is that 0x58
                                // value, so rows 10 and 11 add up to the original. For example, 50
                                // and 8 give 42 and 8.
                                RuntimeDataField SpezialfelderKWPFehler = new RuntimeDataField();
                                SpezialfelderKWPFehler.ID = 0x1F5;
                                SpezialfelderKWPFehler.yNum = 1;
                                SpezialfelderKWPFehler.xNum = 12;
                                SpezialfelderKWPFehler.Values = new int[12, 1];


                                SpezialfelderKWPFehler.Values[0, 0]
                                    = rdfClassF1.Values[0, 0];  //B3CP026
                                SpezialfelderKWPFehler.Values[1, 0]
                                    = rdfClassF1.Values[1, 0];  //B5CP033
                                SpezialfelderKWPFehler.Values[2, 0]
                                    = rdfClassF1.Values[2, 0];  //B5CP046
                                SpezialfelderKWPFehler.Values[3, 0]
                                    = rdfClassF1.Values[3, 0];  //B5CP048
                                SpezialfelderKWPFehler.Values[4, 0]
                                    = rdfClassF1.Values[4, 0];  //B5CP049
                                SpezialfelderKWPFehler.Values[5, 0]
                                    = rdfClassF1.Values[5, 0];  //B5CP050
                                SpezialfelderKWPFehler.Values[6, 0]
                                    = rdfClassF1.Values[6, 0];  //B5CP051
                                SpezialfelderKWPFehler.Values[7, 0]
                                    = rdfClassF1.Values[7, 0];  //B5CP052
                                SpezialfelderKWPFehler.Values[8, 0]
                                    = rdfClassF1.Values[8, 0];  //B5CP053
                                SpezialfelderKWPFehler.Values[9, 0]
                                    = rdfClassF1.Values[9, 0];  //B5CP054
                                SpezialfelderKWPFehler.Values[10, 0]
                                    = rdfClassF1.Values[10, 0] - rdfClassF8.Values[2, 0];  //B5CP055
                                SpezialfelderKWPFehler.Values[11, 0]
                                    = rdfClassF8.Values[2, 0];  //B3CP002
                                SpezialfelderKWPFehler.DataIsValid = true;

                                RuntimeData.DataFields[0x1F5] = SpezialfelderKWPFehler;
                            }
                        }
                    }
                    catch { }

                    #endregion

                    #region Histogramme Zusammenführen B3S3 - B3S6 / B5S17

                    try
                    {
                        // All four source tables must be present and valid; the key checks come
                        // first, so the DataIsValid lookups never hit a missing key.
                        if (RuntimeData.DataFields.ContainsKey(0x10) && RuntimeData.DataFields.ContainsKey(0x11)
                            && RuntimeData.DataFields.ContainsKey(0x12) && RuntimeData.DataFields.ContainsKey(0x13)
                            && RuntimeData.DataFields[0x10].DataIsValid && RuntimeData.DataFields[0x11].DataIsValid
                            && RuntimeData.DataFields[0x12].DataIsValid && RuntimeData.DataFields[0x13].DataIsValid)
                        {
                            // Table 0x1F6 is the cell-by-cell sum of tables 0x10 to 0x13 over 12
                            // by 12 cells; a smaller source table throws, and nothing is stored.
                            RuntimeDataField SpezialfelderLambdaBefuellung = new RuntimeDataField();
                            SpezialfelderLambdaBefuellung.ID = 0x1F6;
                            SpezialfelderLambdaBefuellung.yNum = 12;
                            SpezialfelderLambdaBefuellung.xNum = 12;
                            SpezialfelderLambdaBefuellung.Values = new int[12, 12];
                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 12; j++)
                                {
                                    SpezialfelderLambdaBefuellung.Values[i, j]
                                        = RuntimeData.DataFields[0x10].Values[i, j] + RuntimeData.DataFields[0x11].Values[i, j]
                                        + RuntimeData.DataFields[0x12].Values[i, j] + RuntimeData.DataFields[0x13].Values[i, j];
                                }
                            }
                            SpezialfelderLambdaBefuellung.DataIsValid = true;
                            RuntimeData.DataFields[0x1F6] = SpezialfelderLambdaBefuellung;
                        }
                    }
                    catch { }

                    #endregion

                    #region Fahrt-, Betriebsstunden, Low-Idle-Aktivität, Autobahn Aktivität, Leerlaufanteil

                    try
                    {
                        // Row 0x0C of table 0 is the dividend; if table 0 is missing, this throws,
                        // and the catch's own lookup then fails into the outer catch.
                        double dGemessenDZ = RuntimeData.DataFields[0].Values[0x0C, 0];
                        double dGesamtzeitInTicks = 0.0;
                        int avgVehSpeed = 0;

                        // if 5176  BACKWARD_COMPATIBILITY_A108_4525610
                        if (RuntimeData.DataFields.ContainsKey(0x50))
                        {
                            dGesamtzeitInTicks = 0.0;
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x50].Values[0, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x50].Values[1, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x50].Values[2, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x50].Values[3, 0];

                            // The speed is row 0x0C times 360000 divided by the tick sum, rounded
                            // by Convert.ToInt32 to the nearest integer with ties to even; 100
                            // with a tick sum of 720000 gives 50. A tick sum of 0 yields infinity
                            // or NaN, which Convert.ToInt32 rejects with an OverflowException that
                            // leads to the catch.
                            avgVehSpeed = System.Convert.ToInt32((dGemessenDZ * 360000) / dGesamtzeitInTicks);
                        }
                        // if 4525610 BACKWARD_COMPATIBILITY_A108_4525610
                        else if (RuntimeData.DataFields.ContainsKey(0x07))
                        {
                            // With table 0x07, the sum takes rows 0–3, 5–11, 13–15, 17–19 and
                            // 21–23, leaving out rows 4, 12, 16 and 20, so the table needs at
                            // least 24 rows. If neither 0x50 nor 0x07 exists, avgVehSpeed stays 0
                            // and is still written.
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[0, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[1, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[2, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[3, 0];

                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[5, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[6, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[7, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[8, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[9, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[10, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[11, 0];

                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[13, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[14, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[15, 0];

                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[17, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[18, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[19, 0];

                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[21, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[22, 0];
                            dGesamtzeitInTicks += RuntimeData.DataFields[0x07].Values[23, 0];

                            avgVehSpeed = System.Convert.ToInt32((dGemessenDZ * 360000) / dGesamtzeitInTicks);
                        }

                        // Table 0 is rebuilt one row longer. A 48-row table is first treated as 50
                        // rows, giving 51 rows: rows 0 to 47 are copied and rows 48 to 50 are
                        // zero. A table of any other length n gives n+1 rows, the last one zero.
                        int iLengthOfFieldsBefore = RuntimeData.DataFields[0].Values.GetLength(0);
                        int iLengthOfFieldsAfter = iLengthOfFieldsBefore + 1;

                        if (iLengthOfFieldsBefore == 48) // f0 = idle Time [1/360 s, because degree Crankshaf]
                        { iLengthOfFieldsBefore = 50; }

                        int[,] newValues = new int[iLengthOfFieldsBefore + 1, 1];

                        for (int i = 0; i < iLengthOfFieldsBefore; i++)
                        {
                            if (i < iLengthOfFieldsAfter - 1)
                            {
                                newValues[i, 0] = RuntimeData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                newValues[i, 0] = 0;
                            }
                        }

                        // If AvergaeSpeedSORT_Position lies outside the new array, this throws
                        // before table 0 is replaced, and the catch rebuilds it from the old
                        // values.
                        newValues[VALLAREX.DiagnosticLayer.RuntimeData.Defines.AvergaeSpeedSORT_Position, 0] = avgVehSpeed;
                        RuntimeData.DataFields[0].Values = newValues;
                    }
                    catch
                    {
                        // avgVehSpeed == 0 ==> Berechnung nicht möglich
                        int iLengthOfFieldsBefore = RuntimeData.DataFields[0].Values.GetLength(0);

                        // tmpL keeps the real row count so that only existing rows are copied; the
                        // rows added by the 48-to-50 widening and the extra last row stay 0, and
                        // no speed is written.
                        int tmpL = iLengthOfFieldsBefore;
                        if (iLengthOfFieldsBefore == 48) // f0 = idle Time [1/360 s, because degree Crankshaf]
                        { iLengthOfFieldsBefore = 50; }

                        int[,] newValues = new int[iLengthOfFieldsBefore + 1, 1];
                        for (int i = 0; i < iLengthOfFieldsBefore; i++)
                        {
                            if (i < tmpL)
                            {
                                newValues[i, 0] = RuntimeData.DataFields[0].Values[i, 0];
                            }
                            else
                            {
                                newValues[i, 0] = 0;
                            }

                        }
                        newValues[iLengthOfFieldsBefore, 0] = 0;

                        RuntimeData.DataFields[0].Values = newValues;
                    }

                    #endregion

                    #endregion

                    // Reached even when derived tables or the speed could not be built; those
                    // cases show only as missing keys, DataIsValid false on single tables, or a 0
                    // speed row.
                    RuntimeData.DataIsValid = true;
                    return RuntimeData;
                }
                catch (System.Exception)
                {
                    // Reached for failures outside the inner try blocks, such as a repeated table
                    // ID, a list array too short for the size check, or a missing table 0 in the
                    // widening catch.
                    return new KWP_DIWA5_ECURuntimeDataField()
                    { DataIsValid = false, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            #endregion

            #region Readmethode - Serviceinformationen

            /// <summary>
            /// Methode zur Gewinnung der ECU-Serviceinformationen
            /// </summary>
            /// <returns>ServiceDataField</returns>
            private KWP_DIWA5_ECUServiceDataField ReadServiceData()
            {
                try
                {
                    #region Hex-String ermitteln und prüfen

                    // The service block is read as a stream of byte pairs in which 0A starts a
                    // record, 0C is skipped and FF ends the data.
                    string sFullHexBlock = ParseIntelHexString("DataBlock4");
                    if (sFullHexBlock == "")
                    {
                        return new KWP_DIWA5_ECUServiceDataField()
                        { DataIsValid = false, ServiceData = null, ErrorCode = ErrorHandling.ECUFileDataEmpty };
                    }


                    #endregion

                    #region Hex-String parsen

                    KWP_DIWA5_ECUServiceDataField ServiceData = new KWP_DIWA5_ECUServiceDataField();
                    ServiceData.ServiceData = new List<ServiceDataValue>();
                    ServiceDataValue ecuServiceDataValue;
                    // HexLen counts characters, as the loop below indexes characters.
                    int HexLen = sFullHexBlock.Length;


                    #region Variablen

                    string sHexValue = "";
                    int iGruppe = 0;
                    string sKey = "XXX";
                    string Value = "";
                    bool bStart = false;
                    bool bS_Value = false;

                    #endregion

                    // Steps one byte (two characters) at a time and stops before a lone trailing
                    // character. For example, 0A 01 05 41 42 FF gives one entry with group 1, key
                    // "05" and the value built from bytes 41 and 42.
                    for (int iHexPosition = 0; iHexPosition < (HexLen - 1); iHexPosition += 2)
                    {
                        sHexValue = sFullHexBlock.Substring(iHexPosition, 2);

                        switch (sHexValue)
                        {
                            // 0C bytes are skipped wherever they appear, including where a group,
                            // key or value byte is expected.
                            case "0C":
                                break;
                            case "0A":
                                // Emits the pending record before a new one starts; a record with
                                // group 0 or no value bytes is not stored. Value is cleared only
                                // when a record is emitted.
                                if ((Value != "") && (iGruppe != 0))
                                {
                                    ecuServiceDataValue = new ServiceDataValue();
                                    ecuServiceDataValue.Group = iGruppe;
                                    ecuServiceDataValue.Key = sKey;
                                    ecuServiceDataValue.Value = Value;
                                    ServiceData.ServiceData.Add(ecuServiceDataValue);
                                    Value = "";
                                }
                                // Marks the next non-control byte as the group number.
                                bStart = true;
                                break;
                            // Emits the pending record, then pushes the position past the end so
                            // the loop stops; data after FF is ignored.
                            case "FF":
                                if ((Value != "") && (iGruppe != 0))
                                {
                                    ecuServiceDataValue = new ServiceDataValue();
                                    ecuServiceDataValue.Group = iGruppe;
                                    ecuServiceDataValue.Key = sKey;
                                    ecuServiceDataValue.Value = Value;
                                    ServiceData.ServiceData.Add(ecuServiceDataValue);
                                }
                                // Schleife beenden, wenn EOF erreicht
                                iHexPosition = HexLen + 2;
                                break;
                            default:
                                // Bytes 0A, 0C and FF are always taken as control codes, so a
                                // group, key or value byte with one of these values is never
                                // stored as data.
                                if (bStart)
                                {
                                    iGruppe = Converter.strHex2Int32(sHexValue, Endian.big);
                                    bStart = false;
                                    bS_Value = true;
                                }
                                else if (bS_Value)
                                {
                                    // The key is kept as the two hex characters themselves, not
                                    // converted.
                                    sKey = sHexValue;
                                    bS_Value = false;
                                }
                                else
                                {
                                    if (iGruppe == 0) { }
                                    else
                                    {
                                        // Value bytes are turned into characters with
                                        // strDezASCII2strChar and added to the value; while the
                                        // group is 0 they are dropped.
                                        Value = Value + Converter.strDezASCII2strChar(sHexValue);
                                    }
                                }
                                break;
                        }

                    }

                    // A value still pending at the end without a closing 0A or FF is not added to
                    // the list.
                    ServiceData.DataIsValid = true;
                    return ServiceData;

                    #endregion

                }
                catch
                {
                    return new KWP_DIWA5_ECUServiceDataField()
                    { DataIsValid = false, ServiceData = null, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            #endregion

            #region Readmethode - Historie

            /// <summary>
            /// Methode zum Auslesen der ECU-History-Einträge
            /// </summary>
            /// <returns>HistoryDataField</returns>
            private KWP_DIWA5_ECUHistoryDataField ReadHistoryData()
            {
                try
                {
                    string sFullHexBlock = ParseIntelHexString("DataBlock9");
                    if (sFullHexBlock == "")
                    {
                        KWP_DIWA5_ECUHistoryDataField errResult = new KWP_DIWA5_ECUHistoryDataField();
                        // An empty block is reported as invalid but available for E300_1 hardware,
                        // and as valid but not available for every other type; both carry
                        // ECUFileDataEmpty.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            errResult.DataIsValid = false;
                            errResult.DataIsAvailable = true;
                            errResult.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            errResult.DataIsValid = true;
                            errResult.DataIsAvailable = false;
                            errResult.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        errResult.HistoryData = null;
                        return errResult;
                    }
                    KWP_DIWA5_ECUHistoryDataField HistoryData = new KWP_DIWA5_ECUHistoryDataField();
                    // The header is read in hex-character offsets: version at 0–3 (2 bytes,
                    // little-endian), two counts at 4–11 that are read and discarded, total drive
                    // time in seconds at 12–19 (4 bytes), a discarded value at 20–23, and the
                    // record count at 24–27.
                    int Version = Converter.strHex2Int32(sFullHexBlock.Substring(0, 4), Endian.little);
                    /* int anzahlInFlash     = */
                    Converter.strHex2Int32(sFullHexBlock.Substring(4, 4), Endian.little);
                    /* int anzahlAufgezeichnet     = */
                    Converter.strHex2Int32(sFullHexBlock.Substring(8, 4), Endian.little);
                    int GesamtFahrzeitInSek = Converter.strHex2Int32(sFullHexBlock.Substring(12, 8), Endian.little);
                    /* double ADCVersorgungsspannung    = */
                    Converter.strHex2Int32(sFullHexBlock.Substring(20, 4), Endian.little);
                    int HistoryDataRecord_Size = Converter.strHex2Int32(sFullHexBlock.Substring(24, 4), Endian.little);

                    // Only header version 5514 is parsed; any other version is reported as corrupt
                    // but available.
                    if (Version == 5514)
                    {
                        int ix, iStartOfRecord, iSizeOfRecord;
                        string sHistoryEntry;
                        int iEventCounter, iEventID, iEngineRunning, iYear, iMonth, iDay, iHour, iMinute, iSecond, iReadTimeInSecs;
                        int iSystemTimeInSecs, iSystemHours, iSystemMinutes, iSystemSeconds, iMilageVehicle, iMilageProduct;
                        string sCommentHexToChar;

                        #region Histroyeinträge - Parser

                        HistoryData.HistoryData = new List<HistoryDataValue>();

                        for (ix = 1; ix <= HistoryDataRecord_Size; ix++)
                        {
                            // Record ix starts at character 28 + 112 × (ix − 1), so records are 56
                            // bytes apart; the second record starts at 140. A count larger than
                            // the block makes Substring throw into the outer catch.
                            iStartOfRecord = 28;
                            iSizeOfRecord = 112;
                            iStartOfRecord = iStartOfRecord + (iSizeOfRecord * (ix - 1));
                            iSizeOfRecord = 111;
                            sHistoryEntry = sFullHexBlock.Substring(iStartOfRecord, iSizeOfRecord);

                            iEventCounter = 0;
                            iEventID = 0;
                            iEngineRunning = 0;
                            iYear = 0;
                            iMonth = 0;
                            iDay = 0;
                            iHour = 0;
                            iMinute = 0;
                            iSecond = 0;
                            iReadTimeInSecs = 0;
                            iSystemTimeInSecs = 0;
                            iSystemHours = 0;
                            iSystemMinutes = 0;
                            iSystemSeconds = 0;
                            iMilageVehicle = 0;
                            iMilageProduct = 0;
                            sCommentHexToChar = "";

                            // Offsets are relative to the record: counter at 0–3, event ID at 4–5,
                            // year, month, day, hour, minute and second as one byte each at 12–23,
                            // engine byte at 24–25, and two mileages at 32–39 and 40–47.
                            iEventCounter = Converter.strHex2Int32(sHistoryEntry.Substring(0, 4), Endian.little);
                            iEventID = Converter.strHex2Int32(sHistoryEntry.Substring(4, 2), Endian.little);
                            iYear = Converter.strHex2Int32(sHistoryEntry.Substring(12, 2), Endian.little);
                            iMonth = Converter.strHex2Int32(sHistoryEntry.Substring(14, 2), Endian.little);
                            iDay = Converter.strHex2Int32(sHistoryEntry.Substring(16, 2), Endian.little);
                            iHour = Converter.strHex2Int32(sHistoryEntry.Substring(18, 2), Endian.little);
                            iMinute = Converter.strHex2Int32(sHistoryEntry.Substring(20, 2), Endian.little);
                            iSecond = Converter.strHex2Int32(sHistoryEntry.Substring(22, 2), Endian.little);
                            iEngineRunning = Converter.strHex2Int32(sHistoryEntry.Substring(24, 2), Endian.little);
                            // The read time is the 4-byte little-endian value starting at the
                            // engine byte's offset, so the engine byte is its lowest byte.
                            iReadTimeInSecs = Converter.strHex2Int32(sHistoryEntry.Substring(24, 8), Endian.little);
                            iMilageVehicle = Converter.strHex2Int32(sHistoryEntry.Substring(32, 8), Endian.little);
                            iMilageProduct = Converter.strHex2Int32(sHistoryEntry.Substring(40, 8), Endian.little);
                            // The comment is kept as raw hex characters until the event ID decides
                            // how it is turned into text.
                            sCommentHexToChar = sHistoryEntry.Substring(48, 63);

                            //Sales Projekt ertsellt Sonderformat für Kommentar
                            if ((iEventID == 22) || (iEventID == 23) || (iEventID == 21))
                            {
                                // For event IDs 21 to 23, the comment becomes a hardware prefix,
                                // the decoded text after the first 8 (E300) or 12 (E300_1)
                                // characters, and then the first 8 hex characters unconverted. On
                                // other hardware types, it stays raw hex.
                                if ((mHardwareTyp == ECUHardwareTyp.E300) && (sCommentHexToChar.Length > 16))
                                {
                                    sCommentHexToChar = "E300-" + Converter.strDezASCII2strChar(sCommentHexToChar.Substring(8, sCommentHexToChar.Length - 8)).Trim()
                                      + " EOL_ENABLE_EOL_SEL_ = " + sCommentHexToChar.Substring(0, 8);
                                }
                                if ((mHardwareTyp == ECUHardwareTyp.E300_1) && (sCommentHexToChar.Length > 16))
                                {
                                    sCommentHexToChar = "E300.1" + Converter.strDezASCII2strChar(sCommentHexToChar.Substring(12, sCommentHexToChar.Length - 12)).Trim()
                                        + " EOL_ENABLE_EOL_SEL_ = " + sCommentHexToChar.Substring(0, 8);
                                }
                            }
                            else if ((iEventID == 16) || (iEventID == 17) || (iEventID == 18) || (iEventID == 19) || (iEventID == 20))
                            {
                                // Event IDs 16 to 20 decode the whole comment; every other ID gets
                                // an empty comment.
                                sCommentHexToChar = Converter.strDezASCII2strChar(sCommentHexToChar).Trim();
                            }
                            else { sCommentHexToChar = ""; }

                            // Records with a zero event counter are skipped.
                            if (iEventCounter > 0)
                            {
                                HistoryDataValue ecuHistoryValue = new HistoryDataValue();
                                try
                                {
                                    // The year byte is taken as years after 2000; a combination
                                    // that DateTime rejects, such as month 0, becomes DateTime(0)
                                    // instead of failing the whole read.
                                    iYear += 2000;
                                    ecuHistoryValue.DateTime = new System.DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                                }
                                catch
                                {
                                    ecuHistoryValue.DateTime = new System.DateTime(0);
                                }
                                if (iEngineRunning != 255)
                                {
                                    // The elapsed time is the header's total drive time minus the
                                    // record's read time, split into hours, minutes and seconds.
                                    // For example, 3725 seconds gives 62 minutes, then 1 hour and
                                    // 2 minutes, and 3725 − 120 − 3600 = 5 seconds.
                                    iSystemTimeInSecs = (GesamtFahrzeitInSek - iReadTimeInSecs);
                                    int iR = iSystemTimeInSecs;
                                    // Stunden holen
                                    int iM = iR / 60;
                                    iSystemHours = (iM / 60);
                                    // Minuten holen
                                    iM = iM - (iSystemHours * 60);
                                    iSystemMinutes = iM;
                                    iR = iR - (iM * 60);
                                    iR = iR - (iSystemHours * 3600);
                                    // Sekunden bleiben über
                                    iSystemSeconds = iR;
                                    //Zuweisung
                                    ecuHistoryValue.SystemHours = iSystemHours;
                                    ecuHistoryValue.SystemMinutes = iSystemMinutes;
                                    ecuHistoryValue.SystemSeconds = iSystemSeconds;
                                }
                                else
                                {
                                    // An engine byte of 255 marks the system time as unknown with
                                    // i32Error in all three parts.
                                    ecuHistoryValue.SystemHours = Constants.i32Error;
                                    ecuHistoryValue.SystemMinutes = Constants.i32Error;
                                    ecuHistoryValue.SystemSeconds = Constants.i32Error;
                                }
                                ecuHistoryValue.EventInformation = sCommentHexToChar;
                                ecuHistoryValue.EventCounter = iEventCounter;
                                ecuHistoryValue.EventID = iEventID;
                                ecuHistoryValue.MileageProduct = iMilageProduct;
                                ecuHistoryValue.MileageVehicle = iMilageVehicle;
                                HistoryData.HistoryData.Add(ecuHistoryValue);
                            }
                        }
                        if (HistoryData.HistoryData.Count > 1)
                        {
                            // Entries are ordered by ascending EventCounter; List.Sort is not
                            // stable, so entries with equal counters may end up in either order.
                            HistoryData.HistoryData.Sort(delegate(HistoryDataValue p1, HistoryDataValue p2)
                            {
                                return p1.EventCounter.CompareTo(p2.EventCounter);
                            });
                        }
                        HistoryData.DataIsValid = true;
                        HistoryData.DataIsAvailable = true;

                        #endregion

                        return HistoryData;
                    }
                    else
                    {
                        HistoryData.DataIsValid = false;
                        HistoryData.DataIsAvailable = true;
                        HistoryData.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                        HistoryData.HistoryData = null;
                        return HistoryData;
                    }
                }
                catch
                {
                    // Any exception, such as a record running past the end of the block, gives a
                    // result that is neither valid nor available.
                    return new KWP_DIWA5_ECUHistoryDataField()
                    { DataIsValid = false, DataIsAvailable = false, HistoryData = null, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            #endregion
        }
    }
}
