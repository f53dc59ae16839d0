/*
 * Decodes a DIWA5-H ECU file into typed result objects. The file is INI-style text whose [FRAM]
 * section holds Intel HEX records. GetFRAMSection joins the section's data records into one hex
 * string, with a start address and an OK flag. GetRawData loads that result lazily into RawData
 * and cuts out a named block by the address and length listed under DataBlocks or DataBlocksLast.
 * The Read methods turn blocks and plain INI sections into Scourcer, SID, data-set, FRAM, GPS and
 * SmartBox results, signalling problems through flags and error codes, while the Format1 parser
 * loads its file in its constructor and hands out stored results.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DiagnosticLayer.ECUFile
{
    #region Class ECUfileManager
    public partial class ECUfileManager : IECUFileManager
    {
        #region internal Class ECUfileParserDIWA5HFormat2
        /// <summary>
        /// DIWA5-H Parser
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat2
        {
            /// <summary>
            /// Read Scourcer Data
            /// </summary>
            private KWP_DIWA5_ECUScourcerDataField ReadScourcerData()
            {
                // Builds the Scourcer result from Block10. An empty block yields a
                // hardware-dependent placeholder, a block with a valid header is decoded record by
                // record, and any other header counts as not used. Any exception ends in the catch
                // with ECUFileDataCorrupt, for example a Substring past the end when the ID count
                // promises more records than the block holds.
                try
                {
                    KWP_DIWA5_ECUScourcerDataField objScourcerData = new KWP_DIWA5_ECUScourcerDataField();

                    // GetRawData returns "" instead of throwing when the FRAM data is not OK, the
                    // block is not listed, or its address lies before the FRAM start, so all of
                    // those cases land in the empty branch below.
                    string strRawData = GetRawData("Block10");
                    if (strRawData == "")
                    {
                        // For E300_1 hardware an empty block is reported as available but invalid,
                        // with ECUFileDataEmpty. For other hardware it is reported as not used and
                        // still valid.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            objScourcerData.DataIsAvailable = true;
                            objScourcerData.DataIsValid = false;
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            objScourcerData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.ScourcerState = ScourcerState.NotUsed;
                        }

                        return objScourcerData;
                    }

                    // Each header field is four hex characters, converted with little-endian
                    // order: the marker at 0, error status at 4, detection phase at 8 and the ID
                    // count at 12. The first record therefore begins at character 16.
                    int iScourcerStart = Converter.strHex2Int32(strRawData.Substring(0, 4), Endian.little);
                    int iErrorStatus = Converter.strHex2Int32(strRawData.Substring(4, 4), Endian.little);
                    int iDetectionsPhase = Converter.strHex2Int32(strRawData.Substring(8, 4), Endian.little);
                    int iNumberOfIds = Converter.strHex2Int32(strRawData.Substring(12, 4), Endian.little);

                    //If the start flag 0x1267 (4711) is available, 0 < iNumberOfIds < 100 and there is a scouredDataSets === > Read
                    if ((iScourcerStart == 4711) && (iNumberOfIds > 0 && iNumberOfIds < 100))
                    {
                        // The state starts at OK and WorstScourcerState can only make it worse as
                        // records are read. bNoMessageReceived stays true unless some record
                        // reports a direct or optional message.
                        ScourcerState objScourcer = ScourcerState.OK;
                        int iCANProtocol = -1;
                        bool bNoMessageReceived = true;

                        // The protocol number comes from the identification scaling entry "BF". It
                        // stays -1 if the list is invalid, has no such entry, or its value cannot
                        // be converted. When several "BF" entries exist, the last one wins.
                        if (objIdentificationDataScalingList.DataIsValid == true)
                        {
                            foreach (KWP_IdentDataScalingValue item in objIdentificationDataScalingList.ScalingList)
                            {
                                if (item.Identifier == "BF")
                                {
                                    try
                                    {
                                        iCANProtocol = System.Convert.ToInt32(item.Value);
                                    }
                                    catch
                                    {
                                        iCANProtocol = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            iCANProtocol = -1;
                        }

                        // Runs once per ID from 1 to the count, so a count of 3 reads exactly
                        // three records.
                        for (int i = 1; i <= iNumberOfIds; i++)
                        {
                            int iStart = 16;
                            // Each record occupies 16 characters after the 16-character header: i
                            // = 1 starts at 16, i = 2 at 32, i = 3 at 48. With the maximum count
                            // of 99, the last record starts at 1584, so the block needs at least
                            // 1599 characters.
                            int iPosition = iStart + (16 * (i - 1));

                            // The fields parsed below use characters 0 to 13 of this 15-character
                            // slice, so the last two characters of each 16-character record are
                            // not read.
                            int iLength = 15;

                            string strRawDataFromPosition = strRawData.Substring(iPosition, iLength);

                            ScourcerDataValue objScourcerDataValue = new ScourcerDataValue();

                            // A record is seven two-character fields: ID key, data-set source
                            // address, direct-received flag, three source addresses, and
                            // optional-received flag.
                            objScourcerDataValue.IDKey = Converter.strHex2Int32(strRawDataFromPosition.Substring(0, 2), Endian.little, false);
                            objScourcerDataValue.SrcAdressDataSet = Converter.strHex2Int32(strRawDataFromPosition.Substring(2, 2), Endian.little, false);

                            // A flag counts as received only when its two characters are exactly
                            // "01". Any other value, such as "00" or "FF", means not received.
                            objScourcerDataValue.MessageDirectReceived = ScourcerMessageReceived(strRawDataFromPosition.Substring(4, 2));

                            objScourcerDataValue.SrcAddressId1 = Converter.strHex2Int32(strRawDataFromPosition.Substring(6, 2), Endian.little, false);
                            objScourcerDataValue.SrcAddressId2 = Converter.strHex2Int32(strRawDataFromPosition.Substring(8, 2), Endian.little, false);
                            objScourcerDataValue.SrcAddressId3 = Converter.strHex2Int32(strRawDataFromPosition.Substring(10, 2), Endian.little, false);

                            objScourcerDataValue.MessageOptionalReceived = ScourcerMessageReceived(strRawDataFromPosition.Substring(12, 2));

                            // Direct only gives OK, both flags give Warning, optional only gives
                            // Error, and neither gives Warning. The fold keeps the worst state so
                            // far: OK, Warning, OK ends as Warning, and a single Error makes the
                            // whole result Error.
                            objScourcerDataValue.MessageState = ScourcerMessageState(objScourcerDataValue.MessageDirectReceived, objScourcerDataValue.MessageOptionalReceived);

                            objScourcer = WorstScourcerState(objScourcer, objScourcerDataValue.MessageState);

                            objScourcerData.Messages.Add(objScourcerDataValue);

                            if (objScourcerDataValue.MessageDirectReceived || objScourcerDataValue.MessageOptionalReceived)
                            {
                                bNoMessageReceived = false;
                            }
                        }

                        // Protocol 3 maps to IES, where Scourcer data is not used. Any other
                        // non-negative protocol is reported as SAE with the folded state, but only
                        // when at least one record saw a message. Otherwise the data is reported
                        // as not available, though still valid.
                        if (iCANProtocol >= 0 && iCANProtocol != 3)
                        {
                            if (!bNoMessageReceived)
                            {
                                objScourcerData.CANProtocol = CANProtocol.SAE;
                                objScourcerData.DataIsAvailable = true;
                                objScourcerData.DataIsValid = true;
                                objScourcerData.ScourcerState = objScourcer;
                            }
                            else
                            {
                                objScourcerData.CANProtocol = CANProtocol.Unknown;
                                objScourcerData.DataIsAvailable = false;
                                objScourcerData.DataIsValid = true;
                                objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            }
                        }
                        else if (iCANProtocol == 3)
                        {
                            objScourcerData.CANProtocol = CANProtocol.IES;
                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.ScourcerState = ScourcerState.NotUsed;
                        }
                        else
                        {
                            // Reached when the protocol number stayed -1, or when the "BF" entry
                            // converted to some other negative value.
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                        }
                        return objScourcerData;
                    }
                    else
                    {
                        // Reached when the marker is not 4711 or the count is 0 or at least 100.
                        // Messages is set to null here, so readers of this result have to handle a
                        // null list.
                        objScourcerData.DataIsValid = true;
                        objScourcerData.DataIsAvailable = false;
                        objScourcerData.CANProtocol = CANProtocol.Unknown;
                        objScourcerData.Messages = null;
                        objScourcerData.ScourcerState = ScourcerState.NotUsed;
                        return objScourcerData;
                    }
                }
                catch
                {
                    // The fresh result drops every record already added to objScourcerData and
                    // carries Messages = null with ECUFileDataCorrupt.
                    return new KWP_DIWA5_ECUScourcerDataField { DataIsValid = false, CANProtocol = CANProtocol.Unknown, Messages = null, ScourcerState = ScourcerState.NotAvailable, DataIsAvailable = false, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            /// <summary>
            /// Read SID Data
            /// </summary>
            private KWP_DIWA5_ECUSIDDataField ReadSIDData()
            {
                KWP_DIWA5_ECUSIDDataField objSIDData;

                // Collects each key of the INI section "SID" that contains "SID_" as a
                // request/response pair. It decodes the oil level FIFO when a positive response to
                // request "21 0F" is present.
                try
                {
                    objSIDData = new KWP_DIWA5_ECUSIDDataField();
                    // The SID pairs come straight from the INI section, not from the FRAM hex, so
                    // they are read even when RawData is not OK.
                    List<IniItem> lstData = objIniFileAccess.GetAllValues("SID");

                    string strOLFifo = "???";

                    foreach (IniItem item in lstData)
                    {
                        if (item.Key.IndexOf("SID_") >= 0)
                        {
                            KWP_LIDDataValue objSIDDataValue = new KWP_LIDDataValue();

                            // The key becomes space-separated request bytes: "SID_21_0F" turns
                            // into " 21 0F" after the first replace and "21 0F" after trimming.
                            string strRequest = item.Key;
                            strRequest = strRequest.Replace("SID_", " ");
                            strRequest = strRequest.Replace("_", " ");
                            strRequest = strRequest.Trim();

                            objSIDDataValue.Request = strRequest.Trim();
                            objSIDDataValue.Response = item.Value.Trim();

                            // CheckKWPResponseTyp reads the request as "XX YY", comparing both of
                            // its bytes with the response.
                            objSIDDataValue.ResponseTyp = CheckKWPResponseTyp(objSIDDataValue.Response, objSIDDataValue.Request);

                            objSIDData.SIDValues.Add(objSIDDataValue);

                            // If several keys give a positive "21 0F" response, the last one in
                            // the list is kept as the FIFO source.
                            if (objSIDDataValue.Request == "21 0F" && objSIDDataValue.ResponseTyp == KWPResponseTyp.PositiveResponse)
                            {
                                strOLFifo = objSIDDataValue.Response;
                            }
                        }
                    }

                    // "???" is the sentinel meaning no positive FIFO response was found.
                    if (strOLFifo != "???")
                    {
                        try
                        {
                            string[] strValues = new string[125];
                            // Splitting on single spaces gives one token per byte. Tokens 0 and 1
                            // are the "61 0F" header (0x21 + 0x40 = 0x61, as CheckKWPResponseTyp
                            // required), 2 to 101 the 100-value FIFO, 102 and 103 the lower and
                            // upper levels, 104 to 123 the 20-value FIFO, and 124 the last value,
                            // so at least 125 tokens are needed.
                            strValues = strOLFifo.Split(new char[] { ' ' });

                            for (int i = 0; i < 100; i++)
                            {
                                // Each token is one hex byte. A response with too few tokens
                                // throws IndexOutOfRangeException here, which the catch below
                                // handles.
                                objSIDData.OelLevelTrend.Fifo100[i] = Converter.strHex2Int32(strValues[i + 2], Endian.big);
                            }

                            for (int i = 0; i < 20; i++)
                            {
                                objSIDData.OelLevelTrend.Fifo20[i] = Converter.strHex2Int32(strValues[i + 104], Endian.big);
                            }
     
                            objSIDData.OelLevelTrend.LastValue = Converter.strHex2Int32(strValues[124], Endian.big);
                            objSIDData.OelLevelTrend.LowerLevel = Converter.strHex2Int32(strValues[102], Endian.big);
                            objSIDData.OelLevelTrend.UpperLevel = Converter.strHex2Int32(strValues[103], Endian.big);
                            objSIDData.OelLevelTrend.DataIsValid = true;
                            objSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                        catch
                        {
                            // A positive FIFO response that cannot be decoded is reported as
                            // available but invalid, while the SID list itself stays valid.
                            objSIDData.OelLevelTrend.DataIsValid = false;
                            objSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                    }
                    else
                    {
                        // With no FIFO response, E300_1 hardware reports the trend as available
                        // but invalid; other hardware reports it as not available but valid.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            objSIDData.OelLevelTrend.DataIsValid = false;
                            objSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                        else
                        {
                            objSIDData.OelLevelTrend.DataIsValid = true;
                            objSIDData.OelLevelTrend.DataIsAvailable = false;
                        }
                    }

                    // The SID field is marked valid whatever happened to the oil level trend; only
                    // an exception outside the inner try reaches the outer catch.
                    objSIDData.DataIsValid = true;

                    return objSIDData;
                }
                catch
                {
                    // The fresh object returned here drops all pairs gathered so far.
                    return new KWP_DIWA5_ECUSIDDataField { DataIsValid = false, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }

            /// <summary>
            /// Read DataSet Data
            /// </summary>
            private KWP_DIWA5_ECUDataSetDataField ReadDataSetData()
            {
                KWP_DIWA5_ECUDataSetDataField objDataSet = new KWP_DIWA5_ECUDataSetDataField();

                // Block2 holds the data set as hex text. An empty or whitespace-only block, or any
                // failure inside GetRawData, gives IntelHex = "" and ECUFileDataEmpty.
                string strIntelHex = GetRawData("Block2");
                strIntelHex = strIntelHex.Trim();
                if (strIntelHex != "")
                {
                    objDataSet.IntelHex = strIntelHex;
                    objDataSet.DataIsValid = true;                    
                }
                else
                {
                    objDataSet.IntelHex = "";
                    objDataSet.DataIsValid = false;
                    objDataSet.ErrorCode = ErrorHandling.ECUFileDataEmpty; 
                }

                return objDataSet;
            }

            /// <summary>
            /// Read FRAM Data
            /// </summary>
            private FRAMData ReadFRAMData()
            {
                FRAMData objFRAMData = new FRAMData();
                
                // Returns the collected [FRAM] record lines, one per line, when RawData passed
                // every check. This method does not trigger the lazy load in GetRawData, so its
                // result depends on an earlier block read having loaded RawData.
                if (RawData.bFileIsOK)
                {
                    objFRAMData.CompleteFRAM = RawData.strCompleteFRAM;
                    objFRAMData.DataIsAvailable = true;
                    objFRAMData.DataIsValid = true;
                }
                else
                {
                    // Not OK FRAM data is reported as available but invalid, and strCompleteFRAM
                    // is not copied into the result.
                    objFRAMData.DataIsAvailable = true;
                    objFRAMData.DataIsValid = false;
                    objFRAMData.ErrorCode = ErrorHandling.ECUFileDataCorrupt;            
                }

                return objFRAMData;
            }

            /// <summary>
            /// Read GPS Data
            /// </summary>
            private GPScoordinates ReadGPSData()
            { 
                try
                {
                    // RMC sentences are preferred over GGA. With RMC1 present, the key named by
                    // COUNT is tried first, falling back to RMC1; GGA1 is used only when RMC1 is
                    // missing. With neither present, or on any exception, an empty GPScoordinates
                    // is returned.
                    string value1 = objIniFileAccess.GetValue("GPS", "GGA1", "???", mReplaceList); 
                    string value2 = objIniFileAccess.GetValue("GPS", "RMC1", "???", mReplaceList);

                    if (value2 != "???")
                    {
                        // COUNT is used as text to build the key, not parsed: "5" looks up RMC5,
                        // while "05" would look up RMC05.
                        string value3 = objIniFileAccess.GetValue("GPS", "COUNT", "???", mReplaceList);
                        if (value3 != "???")
                        {
                            string value4 = objIniFileAccess.GetValue("GPS", "RMC" + value3, "???", mReplaceList);
                            if (value4 != "???")
                            {
                                return Converter.strRMC2GPS(value4);                                 
                            }
                            else
                            {
                                return Converter.strRMC2GPS(value2);                                    
                            }
                        }
                        else
                        {
                            return Converter.strRMC2GPS(value2);
                        }
                    }
                    else
                    {
                        if (value1 != "???")
                        {
                            return Converter.strGGA2GPS(value1);                                 
                        }
                    }

                    return new GPScoordinates();
                }
                catch
                {
                    return new GPScoordinates();
                }
            }

            /// <summary>
            /// Read SmartBox Info
            /// </summary>
            private SmartBoxInfo ReadSmartBoxInfo()
            {
                // Fields are read and DataIsValid set only when the SmartBoxInfo section exists. A
                // missing section returns a fresh object whose DataIsValid was never set here.
                try
                {
                    SmartBoxInfo objSmartBoxInfo = new SmartBoxInfo();

                    if (objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {
                        // Name and VIN take the not-available text when missing. The numeric and
                        // text fields below are assigned only when their key exists.
                        objSmartBoxInfo.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", Constants.strNotAvailable, mReplaceList);
                        objSmartBoxInfo.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", Constants.strNotAvailable, mReplaceList);

                        string strValue = "";
                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "Version", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            // Convert.ToInt32 throws on non-numeric text, so the catch returns a
                            // fresh object and every value read so far is lost.
                            objSmartBoxInfo.Version = Convert.ToInt32(strValue);
                        }

                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Axle = Convert.ToInt32(strValue);
                        }

                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.DynamicTyreRadius = Convert.ToInt32(strValue);
                        }

                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.IMEI = strValue;
                        }

                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Mileage = Convert.ToInt32(strValue);
                        }

                        strValue = objIniFileAccess.GetValue("SmartBoxInfo", "Platform", Constants.strNotAvailable, mReplaceList);

                        if (strValue != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Platform = strValue;
                        }

                        objSmartBoxInfo.DataIsValid = true;
                    }

                    return objSmartBoxInfo;
                }
                catch
                {
                    return new SmartBoxInfo(); 
                }
            }

            /// <summary>
            /// Reads the first four characters of Hex as two bytes, X from characters 0–1 and Y
            /// from 2–3, and returns X × Y: "0A10" gives 10 × 16 = 160. Digits are looked up in an
            /// uppercase table, so IndexOf makes a lowercase or non-hex character count as -1.
            /// </summary>
            private int GetNextArraySize(string Hex)
            {
                int int_number;
                int int_x;
                int int_y;
                int ret_array_size;

                //BerechenZahl ermitteln
                string strHex = "0123456789ABCDEF";
                // Hex needs at least four characters; a shorter string makes Substring throw, and
                // nothing here catches it.
                int_x = strHex.IndexOf(Hex.Substring(0, 1)) * 16 + strHex.IndexOf(Hex.Substring(1, 1));
                int_y = strHex.IndexOf(Hex.Substring(2, 1)) * 16 + strHex.IndexOf(Hex.Substring(3, 1));
                int_number = int_x * int_y;
                ret_array_size = int_number;
                return ret_array_size;
            }

            /// <summary>
            /// Builds an array with a three-slot header (ID, XNum, YNum at indices 0 to 2) followed
            /// by the list entries from index 3. ID 7, X 2, Y 3 and list {5, 6} give [7, 2, 3, 5,
            /// 6].
            /// </summary>
            private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
            {
                int[] NewArray = new int[list.Count + 3];

                for (int i = 3; i <= list.Count + 2; i++)
                {
                    // Each list entry has to be a boxed int, or this unboxing cast throws
                    // InvalidCastException.
                    NewArray[i] = (int)list[i - 3];
                }

                NewArray[0] = ID;
                NewArray[1] = XNum;
                NewArray[2] = YNum;

                return NewArray;
            }

            /// <summary>
            /// The X half of GetNextArraySize: characters 0–1 as one byte, so "0A10" gives 10.
            /// </summary>
            private int GetNextArrayXSize(string Hex)
            {
                int int_x;

                //BerechenZahl ermitteln
                string strHex = "0123456789ABCDEF";
                int_x = strHex.IndexOf(Hex.Substring(0, 1)) * 16 + strHex.IndexOf(Hex.Substring(1, 1));

                return int_x;
            }

            /// <summary>
            /// The Y half of GetNextArraySize: characters 2–3 as one byte, so "0A10" gives 16.
            /// </summary>
            private int GetNextArrayYSize(string Hex)
            {
                int int_y;

                //BerechenZahl ermitteln
                string strHex = "0123456789ABCDEF";
                int_y = strHex.IndexOf(Hex.Substring(2, 1)) * 16 + strHex.IndexOf(Hex.Substring(3, 1));

                return int_y;
            }

            /// <summary>
            /// Returns the hex characters of one named block from the FRAM data, or "" when the
            /// data, the entry or the address range is not usable.
            /// </summary>
            private string GetRawData(string DataBlock)
            {
                try
                {                 
                    // RawData is loaded on first use from strFilename with checksum checking.
                    // While it stays not OK, every call reads and parses the file again.
                    if (!RawData.bFileIsOK)
                    {
                        RawData = GetFRAMSection(strFilename, true);
                    }       

                    if (RawData.bFileIsOK)
                    {
                        // A block is looked up under DataBlocks first, and under DataBlocksLast
                        // only when the key is missing there.
                        string strBlockInfo = objIniFileAccess.GetValue("DataBlocks", DataBlock, "???");
                        if (strBlockInfo == "???")
                        {
                            strBlockInfo = objIniFileAccess.GetValue("DataBlocksLast", DataBlock, "???");                            
                        }

                        if (strBlockInfo != "???")
                        {
                            int iStart;
                            int iLength;
                            int iPosition;

                            int iAdressAnStart = 0;
                            int iCharsCount = 0;

                            string strResultIntelHexData = "";

                            iPosition = 0;
                            // The entry has the form "start, length", both in hex. Text before the
                            // comma is the byte address; the length is parsed from two characters
                            // after the comma, skipping the comma and one separator. "18010, 20"
                            // gives start 0x18010 and 0x20 = 32 bytes.
                            iLength = strBlockInfo.IndexOf(',');
                            iStart = Convert.ToInt32(strBlockInfo.Substring(iPosition, iLength), 16);
                            iPosition = strBlockInfo.IndexOf(',') + 2;                       
                            iLength = strBlockInfo.Length - iPosition;     
                            iCharsCount = Convert.ToInt32(strBlockInfo.Substring(iPosition, iLength).Trim(), 16);
    
                            // The block address is made relative to the FRAM start: with iStartAdr
                            // 0x18000, the example above gives offset 0x10 = 16.
                            iAdressAnStart = iStart - RawData.iStartAdr;

                            // A block that starts before the FRAM start address is treated as
                            // absent.
                            if (iAdressAnStart >= 0)
                            {
                                // Each byte is two hex characters, so offset 16 and 32 bytes
                                // select 64 characters starting at character 32. A block reaching
                                // past the data makes Substring throw, and the catch returns "".
                                strResultIntelHexData = RawData.strIntelHexData.Substring(iAdressAnStart * 2, iCharsCount * 2);
                                return strResultIntelHexData;
                            }
                            else
                            {                   
                                return "";
                            }
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {                       
                        return "";
                    }
                }
                catch
                {
                    return "";
                } 
            }

            /// <summary>
            /// Collects the Intel HEX records of the file's [FRAM] section, whose header is matched
            /// case-insensitively; the section ends at the next line starting with "[". The result
            /// is OK only if an end record (01) and an extended address record (04) were seen, each
            /// data record starts where the previous one ended, and, when CheckFRAMChecksum is set,
            /// every checksum matches.
            /// </summary>
            private FramRawData GetFRAMSection(string INIFilename, bool CheckFRAMChecksum)
            {
                try
                {
                    string strSyncFilterText = "[FRAM]";

                    string strLine = "";
                    bool bSyncFound = false;
                    string strChecksum = "";
                    string strResultIntelHexData = "";

                    strSyncFilterText = strSyncFilterText.ToLower();

                    bool bData0X0001Found = false;
                    bool bData0X0004Found = false;
                    bool bDataChecksumOK = true;                
                    bool bDataAdressOK = true;
                    bool bFileIsOK = false;
                    bool bFirstRecord0X0000 = true;

                    string strFramStart = "";
                    string strFramStartAdr = "";

                    StringBuilder sbTemp = new StringBuilder();

                    int iCurrentLength = 0;
                    int iNextStartAdr = 0;

                    using (StreamReader iniFile = new StreamReader(INIFilename, Encoding.Default))
                    {
                        string line = "";
                        while ((line = iniFile.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (line != "")
                            {
                                strLine = line.ToLower();

                                if (strLine == strSyncFilterText)
                                {
                                    bSyncFound = true;
                                }
                                else if (strLine != strSyncFilterText && strLine.Substring(0, 1) == "[")
                                {
                                    bSyncFound = false;
                                }

                                // Inside the section only lines starting with ':' are processed.
                                // Each one is kept in sbTemp for strCompleteFRAM, whatever its
                                // type or checksum.
                                if (bSyncFound && line != "" && line[0] == ':')
                                {
                                    sbTemp.Append(line + Environment.NewLine);
                                    // strChecksum actually holds the record type at characters
                                    // 7–8, which follow ':', two count characters and four address
                                    // characters.
                                    strChecksum = line.Substring(7, 2);

                                    if (CheckFRAMChecksum)
                                    {
                                        // The stored checksum is the record's last two characters,
                                        // and CalculateChecksum recomputes it from the rest. The
                                        // comparison is a plain string compare against
                                        // CalculateChecksum's uppercase result.
                                        if (CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2))
                                        {
                                            bDataChecksumOK = false;
                                        }
                                    }

                                    if (strChecksum == "04")
                                    {
                                        bData0X0004Found = true;

                                        // A type 04 record's four data characters are the upper 16
                                        // bits of the address. The chained assignment also writes
                                        // them into strChecksum, so the "00" and "01" tests below
                                        // cannot match on this line. When several 04 records
                                        // occur, only the last value is kept.
                                        strFramStartAdr = strChecksum = line.Substring(9, 4);                                        
                                    }

                                    if (strChecksum == "00")
                                    {
                                        // iCurrentLength is actually the record's 16-bit load
                                        // address, taken from characters 3–6.
                                        iCurrentLength = Convert.ToInt32(line.Substring(3, 4), 16);

                                        // The first data record gives the low half of the start
                                        // address. Each record then predicts the next address as
                                        // its own plus its byte count: ":10800000…" carries 0x10
                                        // bytes at 0x8000, so the next record must start at
                                        // 0x8010.
                                        if (bFirstRecord0X0000)
                                        {
                                            strFramStart = line.Substring(3, 4);
                                            iNextStartAdr = iCurrentLength + Convert.ToInt32(line.Substring(1, 2), 16);
                                        }
                                        else
                                        {
                                            // A gap or overlap clears bDataAdressOK, but the data
                                            // is still appended.
                                            if (iCurrentLength != iNextStartAdr)
                                            {
                                                bDataAdressOK = false;                                                
                                            }

                                            iNextStartAdr = iCurrentLength + Convert.ToInt32(line.Substring(1, 2), 16);
                                        }

                                        bFirstRecord0X0000 = false;

                                        // Data runs from index 9 up to the checksum. The 9 header
                                        // characters (':' + count + address + type) plus 2
                                        // checksum characters make the 11 subtracted.
                                        strResultIntelHexData = strResultIntelHexData + line.Substring(9, line.Length - 11);
                                    }

                                    if (strChecksum == "01")
                                    {
                                        bData0X0001Found = true;
                                    }
                                }
                            }
                        }
                    }

                    // All four conditions are needed: a section with intact data but no 04 record
                    // or no 01 record is never OK.
                    if (bData0X0001Found & bData0X0004Found & bDataAdressOK & bDataChecksumOK)
                    {
                        bFileIsOK = true;
                    }
                
                    // The absolute start address joins the upper word from the 04 record and the
                    // lower word from the first data record: "0001" + "8000" gives 0x18000, which
                    // GetRawData subtracts from block addresses.
                    return new FramRawData() { bFileIsOK = bFileIsOK, strIntelHexData = strResultIntelHexData, iStartAdr = Convert.ToInt32(strFramStartAdr + strFramStart, 16), strCompleteFRAM = sbTemp.ToString() };
                }
                catch
                {
                    // Any exception gives an empty result marked not OK, for example a missing
                    // file or a record too short for its Substring calls.
                    return new FramRawData() { bFileIsOK = false, strIntelHexData = "", iStartAdr = 0, strCompleteFRAM = "" };
                }
            }

            /// <summary>
            /// Reads the FRAM section from content that is already loaded
            /// </summary>
            private FramRawData GetFRAMSection(string content, bool CheckFRAMChecksum, bool dummy)
            {
                // Performs the same parsing as the file overload, but over text already in memory.
                // The unused bool only gives this overload a signature distinct from the (string,
                // bool) one.
                try
                {
                    string strSyncFilterText = "[FRAM]";

                    string strLine = "";
                    bool bSyncFound = false;
                    string strRecordType = "";
                    string strResultIntelHexData = "";

                    strSyncFilterText = strSyncFilterText.ToLower();

                    bool bData0X0001Found = false;
                    bool bData0X0004Found = false;
                    bool bDataChecksumOK = true;
                    bool bDataAdressOK = true;
                    bool bFileIsOK = false;
                    bool bFirstRecord0X0000 = true;

                    string strFramStart = "";
                    string strFramStartAdr = "";

                    StringBuilder sbTemp = new StringBuilder();

                    int iRecordAdr = 0;
                    int iNextStartAdr = 0;

                    using (StringReader contentReader = new StringReader(content))
                    {
                        string line = "";
                        while ((line = contentReader.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (line == "")
                            {
                                continue;
                            }

                            strLine = line.ToLower();

                            // Section headers and records share one else-if chain, so a header
                            // line is never processed as a record.
                            if (strLine == strSyncFilterText)
                            {
                                bSyncFound = true;
                            }
                            else if (strLine.Substring(0, 1) == "[")
                            {
                                bSyncFound = false;
                            }
                            else if (bSyncFound && line[0] == ':')
                            {
                                sbTemp.Append(line + Environment.NewLine);
                                // Record type at characters 7–8, as in the file overload.
                                strRecordType = line.Substring(7, 2);

                                if (CheckFRAMChecksum && CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2))
                                {
                                    bDataChecksumOK = false;
                                }

                                if (strRecordType == "04")
                                {
                                    bData0X0004Found = true;
                                    // The four data characters give the upper address word. As in
                                    // the file overload, the chained assignment stops the "00" and
                                    // "01" tests from matching on this line.
                                    strFramStartAdr = strRecordType = line.Substring(9, 4);
                                }

                                if (strRecordType == "00")
                                {
                                    // The record's 16-bit load address, characters 3–6.
                                    iRecordAdr = Convert.ToInt32(line.Substring(3, 4), 16);

                                    if (bFirstRecord0X0000)
                                    {
                                        strFramStart = line.Substring(3, 4);
                                    }
                                    else if (iRecordAdr != iNextStartAdr)
                                    {
                                        bDataAdressOK = false;
                                    }

                                    // The expected next address is set after every data record,
                                    // the first included, as this record's address plus its byte
                                    // count.
                                    iNextStartAdr = iRecordAdr + Convert.ToInt32(line.Substring(1, 2), 16);
                                    bFirstRecord0X0000 = false;

                                    // Same slicing as the file overload: 9 header characters and 2
                                    // checksum characters are excluded.
                                    strResultIntelHexData += line.Substring(9, line.Length - 11);
                                }

                                if (strRecordType == "01")
                                {
                                    bData0X0001Found = true;
                                }
                            }
                        }
                    }

                    if (bData0X0001Found & bData0X0004Found & bDataAdressOK & bDataChecksumOK)
                    {
                        bFileIsOK = true;
                    }

                    // Start address built as upper word from the 04 record followed by lower word
                    // from the first data record.
                    return new FramRawData() { bFileIsOK = bFileIsOK, strIntelHexData = strResultIntelHexData, iStartAdr = Convert.ToInt32(strFramStartAdr + strFramStart, 16), strCompleteFRAM = sbTemp.ToString() };
                }
                catch
                {
                    return new FramRawData() { bFileIsOK = false, strIntelHexData = "", iStartAdr = 0, strCompleteFRAM = "" };
                }
            }

            /// <summary>
            /// Computes the Intel HEX checksum, the two's complement of the byte sum, as two
            /// uppercase hex characters. For ":0300300002337A1E", the bytes 03 00 30 00 02 33 7A
            /// sum to 0xE2, the negated sum as a short is 0xFF1E, and "1E" is returned.
            /// </summary>
            private string CalculateChecksum(string s, bool sIsWithChecksum)
            {
                short iByteSum = 0;
                short iByte = 0;
                string strResult = "";

                s = s.Trim();

                if (sIsWithChecksum)
                {
                    // With sIsWithChecksum, the leading ':' and the trailing two checksum
                    // characters are dropped; otherwise only the first character is dropped.
                    s = s.Substring(1, s.Length - 3);
                }
                else
                {
                    s = s.Substring(1, s.Length - 1);
                }
                s = s.ToUpper();

                for (int i = 0; i < s.Length; i += 2)
                {
                    // An odd number of remaining characters makes Substring throw on the last
                    // pair; the callers in this file call it inside try blocks.
                    iByte = (short)Convert.ToInt32(s.Substring(i, 2), 16);
                    // The short can wrap on long records, but the arithmetic is modular, so the
                    // low byte, the only part returned, stays correct.
                    iByteSum = (short)(iByteSum - iByte);
                }

                // A negative short formats as four hex digits, such as "FF1E", of which the last
                // two are kept. A single-digit result, such as "0" for a zero sum, is padded to
                // two characters.
                strResult = iByteSum.ToString("X");
                if (strResult.Length > 1)
                {
                    strResult = strResult.Substring(strResult.Length - 2, 2);
                }
                else
                {
                    strResult = "0" + strResult;
                }
                return strResult;
            }

            /// <summary>
            /// True only for the exact text "01" after trimming.
            /// </summary>
            private bool ScourcerMessageReceived(string Value)
            {
                Value = Value.Trim();

                if (Value == "01")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Maps the two flags: direct only gives OK, direct and optional give Warning, optional
            /// only gives Error, and neither falls through to the final Warning.
            /// </summary>
            private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
            {
                if ((DirectReceived == true) && (OptionalReceived == false))
                {
                    return SubClasses.ScourcerMessageState.OK;
                }

                if (DirectReceived == true)
                {
                    if (OptionalReceived == true)
                    {
                        return SubClasses.ScourcerMessageState.Warning;
                    }
                }

                if (DirectReceived == false)
                {
                    if (OptionalReceived == true)
                    {
                        return SubClasses.ScourcerMessageState.Error;
                    }
                }

                return SubClasses.ScourcerMessageState.Warning;
            }

            /// <summary>
            /// Folds a message state into the running Scourcer state without ever improving it.
            /// Error stays Error, Warning rises only to Error, and OK takes Warning or Error from
            /// the message. Any other running state returns NotUsed; ReadScourcerData starts at OK
            /// and only produces OK, Warning or Error, so that branch is not reached from there.
            /// </summary>
            private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
            {
                switch (ActualState)
                {
                    case ScourcerState.Error:

                        return ScourcerState.Error;  

                    case ScourcerState.Warning:

                        if (MessageState == SubClasses.ScourcerMessageState.Error)
                        {
                            return ScourcerState.Error;
                        }
                        else
                        {
                            return ActualState;
                        }

                    case ScourcerState.OK:

                        if (MessageState == SubClasses.ScourcerMessageState.Error)
                        {
                            return ScourcerState.Error;
                        }
                        else
                        {
                            if (MessageState == SubClasses.ScourcerMessageState.Warning)
                            {
                                return ScourcerState.Warning;
                            }
                            else
                            {
                                return ScourcerState.OK;                        
                            }
                        }

                    default:
                        return ScourcerState.NotUsed;
                }
            }

            /// <summary>
            /// A response is positive when its first byte equals the request's first byte plus 0x40
            /// and its second byte matches the request's second byte: request "21 0F" with response
            /// "61 0F …" is positive. Anything else is negative, including text that is not hex or
            /// too short for the "XX YY" form.
            /// </summary>
            private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
            {
                try
                {
                    Response = Response.Trim();
                    Request = Request.Trim();

                    int SID = Convert.ToInt32(Request.Substring(0, 2), 16);
                    int RID = Convert.ToInt32(Response.Substring(0, 2), 16);

                    // A KWP negative response starts with 0x7F and therefore fails this test.
                    if (SID + 0x40 != RID)
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }

                    // Characters 3–4 are the second byte when bytes are separated by one space.
                    if (Request.Substring(3, 2) != Response.Substring(3, 2))
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }

                    return KWPResponseTyp.PositiveResponse;
                }
                catch
                {
                    return KWPResponseTyp.NegativeResponse;
                }
            }
        }
        #endregion

        #region internal Class ECUfileParserDIWA5HFormat1
        /// <summary>
        /// DIWA5-H Parser
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat1
        {
            private CIniFileAccess objIniFileAccess;

            private List<string> ReplaceList;

            private string strNotAvailableString = "n.a.";

            private string strFilename = "";

            /// <summary>
            /// Set before LoadECUFile runs in both constructors.
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;

            /// <summary>
            /// These result fields stay null until assigned, so the getters below can return null.
            /// </summary>
            private KWP_DIWA5_EcuEventDataField objEventMemoryRawData;
            private KWP_DIWA5_EcuIdentDataField objIdentificationDataRaw;
            private KWP_DIWA5_EcuIdentScalingDataField objIdentificationDataScalingList;
            private KWP_DIWA5_ECURuntimeDataField objRuntimeData;
            private KWP_DIWA5_ECUServiceDataField objServiceData;
            private KWP_DIWA5_ECUHistoryDataField objHistoryData;
            private KWP_DIWA5H_ECUAdaptionDataField objAdaptionData;
            private KWP_DIWA5_ECUScourcerDataField objScourcerData;
            private KWP_DIWA5_ECUSIDDataField objSIDData;
            private KWP_DIWA5_ECUDataSetDataField objDataSetData;
            private GPScoordinates objGPS;
            private SmartBoxInfo objSmartBoxInfo;

            #region Constructor
            /// <summary>
            /// Stores the file name and hardware type, then loads. Any exception from LoadECUFile
            /// is swallowed, so failures show only through the contents of the result fields.
            /// </summary>
            public ECUfileParserDIWA5HFormat1(string Filename, ECUHardwareTyp HardwareTyp)
            {
                try
                {
                    strFilename = Filename;
                    mHardwareTyp = HardwareTyp;
                    LoadECUFile();
                }
                catch
                {
                }
            }

            /// <summary>
            /// if file already read, use this one
            /// </summary>
            public ECUfileParserDIWA5HFormat1(string content, ECUHardwareTyp HardwareTyp, string AlternativeFilenameText)
            {
                // Loads from text already read instead of a file; AlternativeFilenameText is
                // stored in strFilename in place of a path.
                try
                {
                    strFilename = AlternativeFilenameText;
                    mHardwareTyp = HardwareTyp;
                    LoadECUFile(content);
                }
                catch
                {
                }
            }            
            #endregion

            #region Get Values
            /// <summary>
            /// Returns the stored SmartBox result, or null if loading never assigned it.
            /// </summary>
            public SmartBoxInfo GetSmartBoxData()
            {
                return objSmartBoxInfo;
            }

            /// <summary>
            /// Returns the stored GPS result, or null if loading never assigned it.
            /// </summary>
            public GPScoordinates GetGPSData()
            {
                return objGPS;
            }
            #endregion            
        }
        #endregion
    }
    #endregion
}
