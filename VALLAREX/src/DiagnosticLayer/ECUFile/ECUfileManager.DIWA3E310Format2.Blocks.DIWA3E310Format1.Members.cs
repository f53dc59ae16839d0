/*
 * Turns the sections of an INI-structured ECU file into the result objects of the Format2 parser,
 * and declares the fields, constructors and getters of the Format1 parser. The FRAM section is the
 * core. GetFRAMSection scans its Intel HEX records and checks row checksums, address continuity,
 * an extended-address record and an end record. It returns the joined data payload with its
 * absolute start address, which GetRawData caches in RawData and uses to cut out named blocks by
 * the address and length listed in the DataBlocks or DataBlocksLast section. ReadScourcerData and
 * ReadDataSetData work on such blocks, the SID, GPS and SmartBox readers read INI keys directly,
 * and results report problems through DataIsValid and DataIsAvailable flags rather than
 * exceptions. The Format1 part loads in its constructor and hands out the stored results through
 * getters.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Management class for ECU file parsing
    /// All methods of this class mustn't change the current selected language of the user !!!
    /// All method of this class mustn't throw an execption 
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {
        /// <summary>
        /// Parser for ECU File format 2
        /// MK_PID_FdB_E300-2_Handshake_Pitch_Roll_110117_S01_Z07.ecu
        /// </summary>
        internal partial class ECUfileParserDIWA3E310Format2
        {
            /// <summary>
            /// Decodes Block10 into a list of per-message records plus an overall state and CAN
            /// protocol. The block starts with a 16-character header of four 4-character
            /// little-endian hex fields, followed by 16-character data sets. The outcome depends on
            /// the header values, on the identifier "BF" in the identification scaling list, and on
            /// whether any message was seen. Any exception, for example a block shorter than the
            /// announced number of data sets needs, falls through to the catch branch, which
            /// returns an invalid, unavailable result with a null message list.
            /// </summary>
            private KWP_DIWA3_E310_ECUScourcerDataField ReadScourcerData()
            {
                try
                {
                    KWP_DIWA3_E310_ECUScourcerDataField objReturn = new KWP_DIWA3_E310_ECUScourcerDataField();
                    // GetRawData returns "" both when the block is not listed and when the FRAM
                    // data is unusable, so both cases take the empty-block path below.
                    String tmp = this.GetRawData("Block10");
                    if (tmp == "")
                    {
                        //TravelPilot hat kein Sourcerfile, darf deshalb nicht als Fehler erkannt werden
                        if (this.mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            // For E300_1 hardware an empty block is reported as available but
                            // invalid with ErrorCode set; other hardware types treat it as a valid
                            // "not used" result. In both cases Messages keeps whatever the
                            // constructor put there.
                            objReturn.DataIsAvailable = true;
                            objReturn.DataIsValid = false;
                            objReturn.CANProtocol = CANProtocol.Unknown;
                            objReturn.ScourcerState = ScourcerState.NotAvailable;
                            objReturn.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            // Valid but unavailable with state NotUsed, so callers can tell this
                            // apart from the E300_1 error case above.
                            objReturn.DataIsAvailable = false;
                            objReturn.DataIsValid = true;
                            objReturn.CANProtocol = CANProtocol.Unknown;
                            objReturn.ScourcerState = ScourcerState.NotUsed;
                        }
                        return objReturn;
                    }
                    // The header is the first 16 characters: protocol, two counts and the number
                    // of data sets, each read from 4 hex characters in little-endian order.
                    Int32 iCANProtocol = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmp.Substring(0, 4), Endian.little);//0x1267
                    Int32 iNoGateway = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmp.Substring(4, 4), Endian.little);//2
                    Int32 iNoCluster = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmp.Substring(8, 4), Endian.little);//2
                    Int32 iNoScourcerData = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmp.Substring(12, 4), Endian.little);//10
                    ScourcerState iMaxState;
                    int tmpIESValue;
                    bool bNoDataAvailable;
                    // Data sets are evaluated only when the protocol field equals 0x1267 and the
                    // announced count is between 1 and 99; any other header goes to the "not used"
                    // branch at the end.
                    if (iCANProtocol == 0x1267 && iNoScourcerData > 0 && iNoScourcerData < 100)
                    {
                        //Scourcer muss ausgewertet werden
                        iMaxState = ScourcerState.OK;
                        // Starts at OK so WorstScourcerState can only degrade it, -1 marks "no
                        // usable IES value", and bNoDataAvailable stays true until some message is
                        // flagged as received.
                        tmpIESValue = -1;
                        bNoDataAvailable = true;
                        //Wenn die IES Kennung in den Scalingwerten vorhanden ist, dann wird der Wert verwendet
                        if (this.objIdentificationDataScalingList.DataIsValid == true)
                        {
                            // Every entry is scanned without stopping, so if "BF" appears more
                            // than once, the last entry wins.
                            foreach (KWP_IdentDataScalingValue tmpValue in this.objIdentificationDataScalingList.ScalingList)
                            {
                                if (tmpValue.Identifier == "BF")
                                {
                                    try
                                    {
                                        // A value that Convert.ToInt32 cannot turn into a number
                                        // resets the result to -1 instead of aborting the whole
                                        // block.
                                        tmpIESValue = Convert.ToInt32(tmpValue.Value);
                                    }
                                    catch
                                    {
                                        tmpIESValue = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            tmpIESValue = -1;
                        }
                        // Loop runs 1-based from 1 to iNoScourcerData. With iNoScourcerData = 10
                        // the last set starts at 16 + 16*9 = 160 and ends at 175, so the block
                        // must hold at least 175 characters or Substring throws.
                        for (int i = 1; i <= iNoScourcerData; i++)
                        {
                            int iStartPos = 16; //17. Stelle im String (0 based)
                            // Each data set takes a 16-character slot, but only the first 15
                            // characters are read. For i = 1 the set starts at 16, for i = 2 at
                            // 32.
                            int iStartPosDataSet = iStartPos + (16 * (i - 1));
                            int length = 15;
                            string tmpData = tmp.Substring(iStartPosDataSet, length);

                            ScourcerDataValue objSD = new ScourcerDataValue();
                            objSD.IDKey = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpData.Substring(0, 2), Endian.little, false); //OnlyContinueOnIntelHexString = false, weil Zeichen verdreht sind
                            objSD.SrcAdressDataSet = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpData.Substring(2, 2), Endian.little, false);
                            // Each received flag is a 2-character field that counts as received
                            // only when it equals "01" (see ScourcerMessageReceived).
                            objSD.MessageDirectReceived = this.ScourcerMessageReceived(tmpData.Substring(4, 2));
                            objSD.SrcAddressId1 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpData.Substring(6, 2), Endian.little, false);
                            objSD.SrcAddressId2 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpData.Substring(8, 2), Endian.little, false);
                            objSD.SrcAddressId3 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpData.Substring(10, 2), Endian.little, false);
                            objSD.MessageOptionalReceived = this.ScourcerMessageReceived(tmpData.Substring(12, 2));
                            // The pair of flags is mapped to a per-message state, then merged into
                            // the running worst state, so one message in Error makes the whole
                            // result Error.
                            objSD.MessageState = this.ScourcerMessageState(objSD.MessageDirectReceived, objSD.MessageOptionalReceived);
                            iMaxState = this.WorstScourcerState(iMaxState, objSD.MessageState);
                            objReturn.Messages.Add(objSD);

                            //z.B. Gateway und Cluster können gleiche Nachrichten haben
                            //Deshalb prüfung ob bisher eine solche Nachrichten gefunden wurde
                            if (objSD.MessageDirectReceived == true || objSD.MessageOptionalReceived == true)
                            {
                                // A single received message, direct or optional, is enough to mark
                                // the block as containing data.
                                bNoDataAvailable = false;
                            }
                        }

                        //Prüfung des Sourcer-CAN-Protokolls
                        if (tmpIESValue >= 0 && tmpIESValue != 3)
                        {
                            //Es werden keine IES Boxen eingesetzt
                            if (bNoDataAvailable == false)
                            {
                                // Reached for any non-negative IES value other than 3 when at
                                // least one message was received: the protocol is SAE and the
                                // worst state gathered over all data sets becomes the overall
                                // state.
                                objReturn.CANProtocol = CANProtocol.SAE;
                                objReturn.DataIsAvailable = true;
                                objReturn.DataIsValid = true;
                                objReturn.ScourcerState = iMaxState;
                            }
                            else
                            {
                                // The value allows evaluation, but no data set reported a received
                                // message, so the result is valid yet unavailable.
                                objReturn.CANProtocol = CANProtocol.Unknown;
                                objReturn.DataIsAvailable = false;
                                objReturn.DataIsValid = true;
                                objReturn.ScourcerState = ScourcerState.NotAvailable;
                            }
                        }
                        else if (tmpIESValue == 3)
                        {
                            //Sourcer für IES gesperrt
                            objReturn.CANProtocol = CANProtocol.IES;
                            // Value 3 makes the result IES with state NotUsed, regardless of what
                            // the data sets contained. The parsed messages stay in the list.
                            objReturn.DataIsAvailable = false;
                            objReturn.DataIsValid = true;
                            objReturn.ScourcerState = ScourcerState.NotUsed;
                        }
                        else
                        {
                            // No usable "BF" value (missing, not numeric or negative): the
                            // protocol stays Unknown and the state NotAvailable, although the
                            // message list is still filled.
                            objReturn.CANProtocol = CANProtocol.Unknown;
                            objReturn.DataIsAvailable = false;
                            objReturn.DataIsValid = true;
                            objReturn.ScourcerState = ScourcerState.NotAvailable;
                        }
                    }
                    else
                    {
                        //Sourcer wird nicht verwendet
                        objReturn.DataIsValid = true;
                        // Messages is set to null here, so callers must check for null before
                        // walking the list in the "not used" case.
                        objReturn.DataIsAvailable = false;
                        objReturn.CANProtocol = CANProtocol.Unknown;
                        objReturn.Messages = null;
                        objReturn.ScourcerState = ScourcerState.NotUsed;
                    }
                    return objReturn;
                }
                catch
                {
                    // A fresh object is built because the one from the try block is out of scope.
                    // ErrorCode is not set on this path.
                    KWP_DIWA3_E310_ECUScourcerDataField objReturn = new KWP_DIWA3_E310_ECUScourcerDataField();
                    objReturn.DataIsValid = false;
                    objReturn.CANProtocol = CANProtocol.Unknown;
                    objReturn.Messages = null;
                    objReturn.ScourcerState = ScourcerState.NotAvailable;
                    objReturn.DataIsAvailable = false;
                    return objReturn;
                }
            }
            /// <summary>
            /// Sid Initial Sequence Information
            /// </summary>
            private KWP_DIWA3_E310_ECUSIDDataField ReadSIDData()
            {
                // Builds one request/response entry for each key in the SID section that contains
                // "SID_". The request text comes from the key and the response from the value, and
                // each pair is checked by CheckKWPResponseTyp.
                try
                {
                    KWP_DIWA3_E310_ECUSIDDataField objReturn = new KWP_DIWA3_E310_ECUSIDDataField();
                    // GetAllValues is expected to return the section's items in file order. An
                    // exception here or inside the loop lands in the catch branch and yields an
                    // invalid, empty result.
                    List<IniItem> objValues = this.objIniFileAccess.GetAllValues("SID");
                    foreach (IniItem objItem in objValues)
                    {
                        // IndexOf finds "SID_" anywhere in the key, not only at its start.
                        if (objItem.Key.IndexOf("SID_") >= 0)
                        {
                            KWP_LIDDataValue objSIDValues = new KWP_LIDDataValue();
                            string tmp = objItem.Key;
                            // Key "SID_1A_90" becomes " 1A_90", then " 1A 90", then "1A 90" after
                            // Trim, which is the space-separated request form CheckKWPResponseTyp
                            // expects.
                            tmp = tmp.Replace("SID_", " ");
                            tmp = tmp.Replace("_", " ");
                            tmp = tmp.Trim();

                            objSIDValues.Request = tmp.Trim();
                            objSIDValues.Response = objItem.Value.Trim();
                            // Only the first byte and the text at characters 3 to 4 of each side
                            // are compared, so the stored type says nothing about the rest of the
                            // response.
                            objSIDValues.ResponseTyp = this.CheckKWPResponseTyp(objSIDValues.Response, objSIDValues.Request);
                            objReturn.SIDValues.Add(objSIDValues);
                        }
                    }
                    // An empty SID section or one with no matching key still counts as valid, with
                    // an empty list.
                    objReturn.DataIsValid = true;
                    return objReturn;
                }
                catch
                {
                    // Any exception discards the entries collected so far and returns an empty,
                    // invalid result.
                    KWP_DIWA3_E310_ECUSIDDataField Value = new KWP_DIWA3_E310_ECUSIDDataField();
                    Value.DataIsValid = false;
                    return Value;
                }
            }
            

            /// <summary>
            /// Contains the Flash Data Set
            /// </summary>
            private KWP_DIWA3_E310_ECUDataSetDataField ReadDataSetData()
            {
                // Returns the Block2 hex text as IntelHex. There is no try block here because
                // GetRawData handles its own exceptions and returns "" on failure.
                KWP_DIWA3_E310_ECUDataSetDataField objReturn = new KWP_DIWA3_E310_ECUDataSetDataField();

                string tmpDataValue = this.GetRawData("Block2");
                tmpDataValue = tmpDataValue.Trim();
                // A block that is missing, unreadable or only whitespace ends up here as "" and is
                // reported as invalid with ErrorCode set.
                if (tmpDataValue != "")
                {
                    objReturn.IntelHex = tmpDataValue;
                    objReturn.DataIsValid = true;
                }
                else
                {
                    objReturn.IntelHex = "";
                    objReturn.DataIsValid = false;
                    objReturn.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                }
                return objReturn;
            }

            /// <summary>
            /// Raw IntelHex Dump of the FRAM
            /// </summary>
            private FRAMData ReadFRAMData()
            {
                // Reports the FRAM text cached in RawData without loading it. In this file only
                // GetRawData fills RawData, so the result depends on whether a block has been read
                // before this call.
                FRAMData objReturn = new FRAMData();
                if (this.RawData.bFileIsOK == true)
                {
                    objReturn.CompleteFRAM = this.RawData.strCompleteFRAM;
                    objReturn.DataIsAvailable = true;
                    objReturn.DataIsValid = true;
                }
                else
                {
                    // DataIsAvailable is still true when the FRAM is not OK; only DataIsValid
                    // marks the failure, and CompleteFRAM is left at its default.
                    objReturn.DataIsAvailable = true;
                    objReturn.DataIsValid = false;
                }
                return objReturn;
            }
            /// <summary>
            /// Current GPS Coordinates
            /// </summary>
            private GPScoordinates ReadGPSData()
            {
                // Reads a position from the GPS section. RMC records take precedence over GGA, and
                // "???" serves as the marker for an absent key.
                try
                {
                    string tmpGGA = this.objIniFileAccess.GetValue("GPS", "GGA1", "???", this.mReplaceList);
                    string tmpRMC = this.objIniFileAccess.GetValue("GPS", "RMC1", "???", this.mReplaceList);
                    // RMC1 being present is the gate for the whole RMC path; if RMC1 is missing, a
                    // later RMC key is never looked at.
                    if (tmpRMC != "???")
                    {
                        //RMC bevorzugt laden
                        string lastCountid = this.objIniFileAccess.GetValue("GPS", "COUNT", "???", this.mReplaceList);
                        // COUNT holds the index of the last used coordinate. With COUNT = 5 the
                        // key "RMC5" is read below, and if that key is missing the code falls back
                        // to RMC1.
                        if (lastCountid != "???")
                        {
                            //lastCountid ist Zahl der letzten verwendeten Koordinate im Flash des DD/TP
                            string lastGPS = this.objIniFileAccess.GetValue("GPS", "RMC" + lastCountid, "???", this.mReplaceList);
                            // strRMC2GPS is only called with a value that was actually found. A
                            // parse exception from it is caught below and yields an empty
                            // GPScoordinates.
                            if (lastGPS != "???")
                            {
                                return VALLAREX.BasisApplicationLayer.Converter.Converter.strRMC2GPS(lastGPS);
                            }
                            return VALLAREX.BasisApplicationLayer.Converter.Converter.strRMC2GPS(tmpRMC);
                        }
                        return VALLAREX.BasisApplicationLayer.Converter.Converter.strRMC2GPS(tmpRMC);
                    }
                    if (tmpGGA != "???")
                    {
                        // GGA1 is used only when no RMC1 exists.
                        return VALLAREX.BasisApplicationLayer.Converter.Converter.strGGA2GPS(tmpGGA);
                    }
                    // Neither record found: a default-constructed GPScoordinates is returned, the
                    // same as on any exception.
                    return new VALLAREX.DiagnosticLayer.ECUFile.SubClasses.GPScoordinates();
                }
                catch
                {
                    return new VALLAREX.DiagnosticLayer.ECUFile.SubClasses.GPScoordinates();
                }
            }
            /// <summary>
            /// SmartBoxinformationen, z.B. Version, IMEI, Fahrzeugname
            /// </summary>
            private SmartBoxInfo ReadSmartBoxInfo()
            {
                // Fills SmartBoxInfo from the SmartBoxInfo section. strNotAvailable is the default
                // for each key, so absent numeric keys are skipped and absent text keys keep the
                // default or the object's initial value.
                try
                {
                    SmartBoxInfo objSbInfo = new SmartBoxInfo();
                    // Without the section, the object is returned as constructed and DataIsValid
                    // is not set to true.
                    if (this.objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {
                        objSbInfo.VehicleName = this.objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        objSbInfo.VIN = this.objIniFileAccess.GetValue("SmartBoxInfo", "VIN", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);

                        string tmpValue = "";
                        // A numeric key whose value Convert.ToInt32 cannot parse throws, and the
                        // catch returns a brand-new SmartBoxInfo, discarding the fields already
                        // read.
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "Version", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.Version = Convert.ToInt32(tmpValue);
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.Axle = Convert.ToInt32(tmpValue);
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.DynamicTyreRadius = Convert.ToInt32(tmpValue);
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.IMEI = tmpValue;
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.Mileage = Convert.ToInt32(tmpValue);
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "Platform", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.Platform = tmpValue;
                        }
                        tmpValue = this.objIniFileAccess.GetValue("SmartBoxInfo", "Ident00", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, this.mReplaceList);
                        if (tmpValue != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            objSbInfo.PhoneIdent = tmpValue;
                        }
                        // DataIsValid becomes true only after every key in the section has been
                        // read and converted without error.
                        objSbInfo.DataIsValid = true;
                    }
                    return objSbInfo;
                }
                catch
                {
                    // All partial values are lost on failure; the caller gets a default object.
                    return new SmartBoxInfo();
                }
            }

            /// <summary>
            /// Extracts the array size from the incomming string
            /// </summary>
            /// <param name="Hex">Example "5C012017" (32bit) or "5C0120" (24bit)</param>
            /// <returns>Size of 1 dim array -> x*y</returns>
            private int GetNextArraySize(string Hex)
            {
                // Multiplies the first two hex bytes of the size string. For "5C0120": x = 0x5C =
                // 92, y = 0x01 = 1, result 92. Characters after the fourth are ignored.
                string HexBase = "0123456789ABCDEF";

                // IndexOf on an uppercase digit table gives each nibble. A lowercase or non-hex
                // character gives -1 and skews the value rather than throwing. Fewer than four
                // characters makes Substring throw, which this method does not catch.
                int x = HexBase.IndexOf(Hex.Substring(0, 1)) * 16 + HexBase.IndexOf(Hex.Substring(1, 1)); //OK
                int y = HexBase.IndexOf(Hex.Substring(2, 1)) * 16 + HexBase.IndexOf(Hex.Substring(3, 1));

                int Value = x * y;
                return Value;
            }

            /// <summary>
            /// Creates a new Int-Array
            /// </summary>
            /// <param name="ID">Integer-Value an ID</param>
            /// <param name="list">Integer-Array</param>
            private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
            {
                // Result layout: [0] = ID, [1] = XNum, [2] = YNum, followed by the list elements.
                // A list of 4 values yields an array of length 7.
                int[] intval = new int[list.Count + 3];

                // Index i runs from 3 to Count + 2, so list element i - 3 lands at i. The unboxing
                // cast throws if an element is not a boxed int.
                for (int i = 3; i <= list.Count + 2; i++)
                {
                    intval[i] = (int)list[i - 3];
                }

                intval[0] = ID;
                intval[1] = XNum;
                intval[2] = YNum;

                return intval;
            }

            /// <summary>
            /// Extract X size of array
            /// </summary>
            /// <param name="Hex">Big Endian formated Size-String (32bit) for X * Y (simple array)</param>
            /// <returns>Integer-Value of X-Size</returns>
            private int GetNextArrayXSize(string Hex)
            {
                // Same decoding as GetNextArraySize, but returns only the first byte. For "5C0120"
                // the result is 0x5C = 92.
                string HexBase = "0123456789ABCDEF";

                int x = HexBase.IndexOf(Hex.Substring(0, 1)) * 16 + HexBase.IndexOf(Hex.Substring(1, 1)); //OK
                int y = HexBase.IndexOf(Hex.Substring(2, 1)) * 16 + HexBase.IndexOf(Hex.Substring(3, 1));
                return x;
            }
            /// <summary>
            /// Extract Y size of array
            /// </summary>
            /// <param name="Hex">Big Endian formated Size-String (32bit) for X * Y (simple array)</param>
            /// <returns>Integer-Value of Y-Size</returns>
            private int GetNextArrayYSize(string Hex)
            {
                // Same decoding as GetNextArraySize, but returns only the second byte. For
                // "5C0120" the result is 0x01 = 1.
                string HexBase = "0123456789ABCDEF";

                int x = HexBase.IndexOf(Hex.Substring(0, 1)) * 16 + HexBase.IndexOf(Hex.Substring(1, 1)); //OK
                int y = HexBase.IndexOf(Hex.Substring(2, 1)) * 16 + HexBase.IndexOf(Hex.Substring(3, 1));
                return y;
            }

            /// <summary>
            /// Read Raw Data from block
            /// </summary>
            /// <param name="DataBlock">e.g. "Block2"</param>
            /// <returns>Intel-Hex-String, 32Bit-formated</returns>
            private string GetRawData(string DataBlock)
            {
                // Looks up a named block's start address and length and cuts the matching hex
                // characters out of the cached FRAM data. Any failure, including a block beyond
                // the end of the data, is logged and returns "".
                try
                {
                    //Check if FRAM data is <> "" and file OK?
                    if (this.RawData.bFileIsOK == false)
                    {
                        // The FRAM section is parsed again from strFilename on every call while
                        // RawData is not OK. Once valid, the cached result is reused, and any FRAM
                        // text that failed to parse is reparsed each time a block is requested.
                        this.RawData = this.GetFRAMSection(this.strFilename, true);
                    }

                    //If FRAM ist valid continue
                    if (this.RawData.bFileIsOK == true)
                    {
                        //Read start and end adress from block
                        Int32 StartAdr;
                        Int32 Length;
                        Int32 StartIndex;
                        Int32 currentindex;
                        // The block entry has the form "start, length", both in hex, without "0x".
                        // The DataBlocks section is searched first and DataBlocksLast only if the
                        // key is absent there.
                        string Value = this.objIniFileAccess.GetValue("DataBlocks", DataBlock, "???"); //O.K.
                        if (Value == "???")
                        {
                            Value = this.objIniFileAccess.GetValue("DataBlocksLast", DataBlock, "???");
                        }
                        string ReturnValue = "";

                        if (Value != "???")
                        {
                            StartIndex = 0;
                            currentindex = Value.IndexOf(',');
                            // The start address is everything before the first comma, parsed as
                            // base 16. If there is no comma, IndexOf returns -1, Substring throws,
                            // and the method returns "".
                            StartAdr = Convert.ToInt32(Value.Substring(StartIndex, currentindex), 16);
                            // Skips the comma and one following character, which assumes the form
                            // ", " with a single space. Trim below removes further whitespace.
                            StartIndex = Value.IndexOf(',') + 2;      //Ist POS vom ',' nach der Startadresse
                            currentindex = Value.Length - StartIndex; //Ist POS vom ',' vor der Endaddresse
                            // For "10100, 40": StartAdr = 0x10100, Length = 0x40 = 64 bytes.
                            Length = Convert.ToInt32(Value.Substring(StartIndex, currentindex).Trim(), 16);
                            // Offset of the block inside the FRAM data, in bytes. With iStartAdr =
                            // 0x10000 and StartAdr = 0x10100 this is 256. A block that starts
                            // below the FRAM start address yields "".
                            int extracPosition = StartAdr - this.RawData.iStartAdr; //Ist POS im IntelHexString
                            if (extracPosition >= 0)
                            {
                                // Each byte takes two hex characters, so both offset and length
                                // are doubled. The example above gives characters 512 to 639 (128
                                // characters).
                                ReturnValue = this.RawData.strIntelHexData.Substring(extracPosition * 2, Length * 2);
                                return ReturnValue;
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
                catch (Exception exc)
                {
                    // Errors are written to StaticLog and then turned into "", matching the other
                    // failure paths, so callers cannot tell the cause apart.
                    StaticLog.Write(exc);
                    return "";
                }
            }

            /// <summary>
            /// Extract FRAM section of INI-File
            /// </summary>
            /// <param name="INIFilename">Complete path for ECU INI-File which contains full file path, e.g. not only INI-FILE section</param>
            /// <param name="CheckFRAMChecksum">True = CheckChecksum for each row</param>
            /// <returns>Raw data of the FRAM section, not OK if an error occurred</returns>
            private FramRawData GetFRAMSection(string INIFilename, bool CheckFRAMChecksum)
            {
                // Parses the [FRAM] section of the file at INIFilename, line by line, as Intel HEX
                // records. Each record is ':' + byte count (2) + address (4) + type (2) + data +
                // checksum (2). The data bytes of type-00 records are joined into strIntelHexData,
                // and bFileIsOK is true only if all the checks below pass.
                try
                {
                    // The header match is case-insensitive because both it and each line are
                    // lowered before comparing.
                    string Begin = "[FRAM]";
                    string zeileLower = "";
                    string zeile = "";
                    bool bFRAMdatafound = false;
                    string strrecordtype = "";
                    string IntelHexValues = "";

                    Begin = Begin.ToLower();
                    bool bEOF_found = false;
                    bool bExtAdrConti = false;
                    bool bFRAMcheckSumOK = true;
                    bool bNoJumpOK = true;
                    bool bStartJump = true;
                    bool bFramIsOK = false;

                    string StartAdrString = "";
                    string OriginalAdrString = "";
                    System.Text.StringBuilder framData = new System.Text.StringBuilder();
                    int CurrentAdr = 0;
                    int NextAdr = 0;

                    // Encoding.Default is used to read the file. The FRAM records themselves are
                    // ASCII hex.
                    using (StreamReader sr = new StreamReader(INIFilename, System.Text.Encoding.Default))
                    {
                        // Lines are trimmed first, so indented records and headers still match.
                        // Blank lines are skipped before Substring(0, 1) could fail on them.
                        while ((zeile = sr.ReadLine()) != null)
                        {
                            zeile = zeile.Trim();
                            if (zeile != "")
                            {
                                // Any other line starting with '[' closes the FRAM section. A
                                // later [FRAM] header would open it again and keep appending to
                                // the same data.
                                zeileLower = zeile.ToLower();
                                if (zeileLower == Begin)
                                {
                                    //Fram Section Start gefunden
                                    bFRAMdatafound = true;
                                }
                                else if (zeileLower != Begin && zeileLower.Substring(0, 1) == "[")
                                {
                                    //Kein FRAM-Daten Start und Block [-Zeichen gefunden -> Abschluss
                                    bFRAMdatafound = false;
                                }
                                else if (bFRAMdatafound == true && zeile != "" && zeile[0] == ':')
                                {
                                    // Every record line in the section is kept verbatim in
                                    // strCompleteFRAM, including records that fail the checks
                                    // below.
                                    framData.Append(zeile + Environment.NewLine);

                                    //bFRAMdatafound = true und Zeile=="" -> Beginn Intelhex in der Zeile, Record Bytecount,Offset & Record Type auswerten
                                    strrecordtype = zeile.Substring(7, 2);

                                    //Checksum der Zeile prüfen
                                    if (CheckFRAMChecksum == true)
                                    {
                                        //Checksumme muss OK sein -> ansonsten ECU Datei fehlerhaft
                                        if (this.CalculateChecksum(zeile, true) != zeile.Substring(zeile.Length - 2, 2))
                                        {
                                            // One bad row marks the whole FRAM invalid, but
                                            // parsing continues, so strIntelHexData is still
                                            // returned complete.
                                            bFRAMcheckSumOK = false;
                                        }
                                    }

                                    // Type 04 (extended linear address) supplies the upper 16 bits
                                    // of the address. If several appear, the last one read is used
                                    // for iStartAdr.
                                    if (strrecordtype == "04")
                                    {
                                        bExtAdrConti = true;
                                        // strrecordtype is overwritten with the 4-character
                                        // address, which can never equal "00" or "01", so an 04
                                        // record is not also treated as data or end of file.
                                        OriginalAdrString = strrecordtype = zeile.Substring(9, 4);
                                    }

                                    // Type 00 is a data record. Its 16-bit address must continue
                                    // exactly where the previous data record ended.
                                    if (strrecordtype == "00")
                                    {
                                        //Automatisches Prüfen der Sprünge möglich!
                                        CurrentAdr = Convert.ToInt32(zeile.Substring(3, 4), 16);
                                        // The first data record sets the lower 16 bits of the
                                        // start address and the expected next address. Address
                                        // 0x0000 with count 0x10 expects the next record at
                                        // 0x0010.
                                        if (bStartJump == true)
                                        {
                                            StartAdrString = zeile.Substring(3, 4);
                                            NextAdr = CurrentAdr + Convert.ToInt32(zeile.Substring(1, 2), 16);
                                        }
                                        else
                                        {
                                            // Any gap or overlap clears bNoJumpOK. Only the 16-bit
                                            // offsets are compared, and an 04 record between data
                                            // records does not reset NextAdr.
                                            if (CurrentAdr != NextAdr)
                                            {
                                                bNoJumpOK = false;
                                            }
                                            NextAdr = CurrentAdr + Convert.ToInt32(zeile.Substring(1, 2), 16);
                                        }
                                        bStartJump = false;
                                        // Drops the 9 header characters and the 2 checksum
                                        // characters. ":10000000" + 32 data characters + checksum
                                        // adds those 32 characters.
                                        IntelHexValues += zeile.Substring(9, zeile.Length - 11); //Add Row
                                    }

                                    if (strrecordtype == "01")
                                    {
                                        //Ende der Daten erreicht
                                        bEOF_found = true;
                                    }

                                }
                            }
                        }// while
                    }

                    // All four conditions are required: an end record, at least one 04 record,
                    // contiguous data records, and (when checked) correct checksums.
                    if (bEOF_found & bExtAdrConti & bNoJumpOK & bFRAMcheckSumOK)
                    {
                        bFramIsOK = true;
                    }

                    // The start address joins the upper 16 bits from the 04 record with the lower
                    // 16 bits of the first data record. "0001" + "0000" gives 0x10000. This
                    // conversion runs even when the checks fail, and if it throws the catch result
                    // is returned.
                    return new FramRawData() { bFileIsOK = bFramIsOK, strIntelHexData = IntelHexValues, iStartAdr = Convert.ToInt32(OriginalAdrString + StartAdrString, 16), strCompleteFRAM = framData.ToString() };
                }
                catch
                {
                    // An unreadable file or malformed record ends here with empty data, start
                    // address 0 and bFileIsOK false.
                    return new FramRawData() { bFileIsOK = false, strIntelHexData = "", iStartAdr = 0, strCompleteFRAM = "" };
                }
            }

            /// <summary>
            /// Get a specified section from the ini file content
            /// </summary>
            /// <param name="Content">INI-File-Content</param>
            /// <param name="CheckFRAMChecksum">Should checksum be verified? = true, else false</param>
            /// <param name="dummy">Dummy value</param>
            private FramRawData GetFRAMSection(string Content, bool CheckFRAMChecksum, bool dummy)
            {
                // Same Intel HEX parsing and checks as the file-based overload, but it reads from
                // the INI content passed in as a string. The dummy parameter only separates this
                // overload's signature from the file-path version, which also takes a string and a
                // bool.
                try
                {
                    string Begin = "[FRAM]";
                    string zeileLower = "";
                    string zeile = "";
                    bool bFRAMdatafound = false;
                    string strrecordtype = "";

                    Begin = Begin.ToLower();
                    bool bEOF_found = false;
                    bool bExtAdrConti = false;
                    bool bFRAMcheckSumOK = true;
                    bool bNoJumpOK = true;
                    bool bStartJump = true;
                    bool bFramIsOK = false;

                    string StartAdrString = "";
                    string OriginalAdrString = "";
                    string IntelHexValues = "";
                    System.Text.StringBuilder framData = new System.Text.StringBuilder();
                    int CurrentAdr = 0;
                    int NextAdr = 0;

                    // StringReader splits Content into lines the same way StreamReader does for
                    // the file, so both overloads return the same FramRawData for identical text.
                    using (StringReader sr = new StringReader(Content))
                    {
                        while ((zeile = sr.ReadLine()) != null)
                        {
                            zeile = zeile.Trim();
                            if (zeile != "")
                            {
                                zeileLower = zeile.ToLower();
                                if (zeileLower == Begin)
                                {
                                    //Fram Section Start gefunden
                                    bFRAMdatafound = true;
                                }
                                else if (zeileLower != Begin && zeileLower.Substring(0, 1) == "[")
                                {
                                    //Kein FRAM-Daten Start und Block [-Zeichen gefunden -> Abschluss
                                    bFRAMdatafound = false;
                                }
                                else if (bFRAMdatafound == true && zeile != "" && zeile[0] == ':')
                                {
                                    framData.Append(zeile + Environment.NewLine);

                                    //bFRAMdatafound = true und Zeile=="" -> Beginn Intelhex in der Zeile, Record Bytecount,Offset & Record Type auswerten
                                    strrecordtype = zeile.Substring(7, 2);

                                    //Checksum der Zeile prüfen
                                    if (CheckFRAMChecksum == true)
                                    {
                                        //Checksumme muss OK sein -> ansonsten ECU Datei fehlerhaft
                                        if (this.CalculateChecksum(zeile, true) != zeile.Substring(zeile.Length - 2, 2))
                                        {
                                            bFRAMcheckSumOK = false;
                                        }
                                    }

                                    if (strrecordtype == "04")
                                    {
                                        bExtAdrConti = true;
                                        OriginalAdrString = strrecordtype = zeile.Substring(9, 4);
                                    }

                                    if (strrecordtype == "00")
                                    {
                                        //Automatisches Prüfen der Sprünge möglich!
                                        CurrentAdr = Convert.ToInt32(zeile.Substring(3, 4), 16);
                                        if (bStartJump == true)
                                        {
                                            StartAdrString = zeile.Substring(3, 4);
                                            NextAdr = CurrentAdr + Convert.ToInt32(zeile.Substring(1, 2), 16);
                                        }
                                        else
                                        {
                                            if (CurrentAdr != NextAdr)
                                            {
                                                bNoJumpOK = false;
                                            }
                                            NextAdr = CurrentAdr + Convert.ToInt32(zeile.Substring(1, 2), 16);
                                        }
                                        bStartJump = false;
                                        IntelHexValues += zeile.Substring(9, zeile.Length - 11); //Add Row
                                    }

                                    if (strrecordtype == "01")
                                    {
                                        //Ende der Daten erreicht
                                        bEOF_found = true;
                                    }
                                }
                            }
                        }// while
                    }

                    // The result has the same acceptance rule as the file overload: end record, 04
                    // record, no address jumps and valid checksums.
                    if (bEOF_found & bExtAdrConti & bNoJumpOK & bFRAMcheckSumOK)
                    {
                        bFramIsOK = true;
                    }

                    return new FramRawData() { bFileIsOK = bFramIsOK, strIntelHexData = IntelHexValues, iStartAdr = Convert.ToInt32(OriginalAdrString + StartAdrString, 16), strCompleteFRAM = framData.ToString() };
                }
                catch
                {
                    return new FramRawData() { bFileIsOK = false, strIntelHexData = "", iStartAdr = 0, strCompleteFRAM = "" };
                }
            }

            /// <summary>
            /// Calculate Checksum of IntelHexString
            /// </summary>
            /// <returns>Checksum-String with two caracters, e.g. "0B"</returns>
            private string CalculateChecksum(string s, bool sIsWithChecksum)
            {
                // Computes the Intel HEX checksum: the two's complement of the byte sum, as two
                // uppercase hex digits. Example ":0300300002337A1E": the bytes sum to 0xE2 (226),
                // lrc = -226 = 0xFF1E as short, and the result is "1E", which matches the row.
                short lrc = 0;
                short intelhexhvalue = 0;

                s = s.Trim();

                if (sIsWithChecksum == true)
                {
                    // With a trailing checksum, the leading ':' and the last two characters are
                    // removed, leaving only the bytes that are summed.
                    s = s.Substring(1, s.Length - 3); //1...n-3
                }
                else
                {
                    // Without a checksum, only the leading start character is removed.
                    s = s.Substring(1, s.Length - 1); //Ohne Start-Zeichen!
                }
                s = s.ToUpper();
                for (int i = 0; i < s.Length; i += 2)
                {
                    // Each pair of characters is one byte. A string with an odd number of
                    // characters makes Substring throw. That exception is not caught here and
                    // reaches the caller's catch.
                    intelhexhvalue = (short)Convert.ToInt32(s.Substring(i, 2), 16);
                    lrc -= intelhexhvalue;
                }
                // short arithmetic wraps modulo 65536, so the low byte stays correct for long
                // rows. A negative short formats as four hex digits, for example "FF1E".
                string rv = lrc.ToString("X");
                if (rv.Length > 1)
                {
                    // Keeping the last two digits takes the low byte. The comparison in
                    // GetFRAMSection is case-sensitive against this uppercase text.
                    rv = rv.Substring(rv.Length - 2, 2);
                }
                else
                {
                    // A single digit is padded: a byte sum of 0 gives "0", which becomes "00".
                    rv = "0" + rv;
                }
                return rv;
            }

            /// <summary>
            /// Reads the message value from scourcer raw string
            /// </summary>
            /// <param name="Value">Raw string from fram file</param>
            /// <returns>True if message was received, else false</returns>
            private bool ScourcerMessageReceived(string Value)
            {
                // Surrounding whitespace is ignored. Only the exact text "01" means received; "1",
                // "00" or any other value count as not received.
                Value = Value.Trim();
                if (Value == "01")
                {
                    return true;
                }
                return false;
            }
         
            /// <summary>
            /// Evaluation of Scourcer message state
            /// </summary>
            /// <param name="DirectReceived">Is direct CAN-ID received?</param>
            /// <param name="OptionalReceived">Is optional CAN-ID received?</param>
            /// <returns>ScourcerMessageState-Enum value</returns>
            private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
            {
                // Maps the two received flags to a message state: direct only gives OK, both give
                // Warning, optional only gives Error, and neither gives Warning through the final
                // return.
                if (DirectReceived == true && OptionalReceived == false)
                {
                    return SubClasses.ScourcerMessageState.OK;
                }
                else if (DirectReceived == true && OptionalReceived == true)
                {
                    return SubClasses.ScourcerMessageState.Warning;
                }
                else if (DirectReceived == false && OptionalReceived == true)
                {
                    return SubClasses.ScourcerMessageState.Error;
                }
                // Neither ID received ends here as Warning, not Error.
                return SubClasses.ScourcerMessageState.Warning;
            }
            /// <summary>
            /// Handle overall state
            /// </summary>
            /// <param name="ActualState">Actual worst state</param>
            /// <param name="MessageState">Actual message state</param>
            /// <returns>Worst state of overall and message</returns>
            private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
            {
                // Merges one message state into the running overall state; the result can only
                // stay the same or get worse.
                ScourcerState objReturn = ActualState;

                switch (objReturn)
                {
                    // Error is final: once reached, no later message changes it.
                    case (SubClasses.ScourcerState.Error):
                        return SubClasses.ScourcerState.Error;
                    case (SubClasses.ScourcerState.Warning):
                        // From Warning, only an Error message escalates; OK and Warning messages
                        // keep Warning.
                        if (MessageState == SubClasses.ScourcerMessageState.Error)
                        {
                            return SubClasses.ScourcerState.Error;
                        }
                        return ActualState;
                    case (SubClasses.ScourcerState.OK):
                        if (MessageState == SubClasses.ScourcerMessageState.Error)
                        {
                            return SubClasses.ScourcerState.Error;
                        }
                        else if (MessageState == SubClasses.ScourcerMessageState.Warning)
                        {
                            return SubClasses.ScourcerState.Warning;
                        }
                        return SubClasses.ScourcerState.OK;
                    // Any other starting state, such as NotUsed or NotAvailable, gives NotUsed.
                    // ReadScourcerData always starts from OK, so its loop only moves among OK,
                    // Warning and Error.
                    default:
                        return SubClasses.ScourcerState.NotUsed;
                }
            }
            /// <summary>
            /// Check KWP Response Valid
            /// </summary>
            private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
            {
                // Classifies a request/response pair given as space-separated hex bytes. The
                // response is positive when its first byte equals the request's first byte plus
                // 0x40 and both have the same characters at positions 3 to 4.
                try
                {
                    Response = Response.Trim();
                    Request = Request.Trim();
                    //Auto Modus 1
                    int tmpRequest = Convert.ToInt32(Request.Substring(0, 2), 16);
                    int tmpResponse = Convert.ToInt32(Response.Substring(0, 2), 16);
                    if ((tmpRequest + 64) != tmpResponse)
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }
                    // Positions 3 to 4 are the second byte in "XX YY" form. Text shorter than 5
                    // characters throws here and is reported as negative by the catch.
                    if ((Request.Substring(3, 2) != Response.Substring(3, 2)))
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }
                    return KWPResponseTyp.PositiveResponse;
                }
                catch (Exception exc)
                {
                    // Parse and length errors are logged and counted as a negative response, so a
                    // malformed entry is never reported as positive.
                    StaticLog.Write(exc);
                    return KWPResponseTyp.NegativeResponse;
                }
            }
        }

        /// <summary>
        /// Parser for ECUFile Format 1.
        /// </summary>
        internal partial class ECUfileParserDIWA3E310Format1
        {

            /// <summary>
            /// Fields of the Format1 parser. The results read during loading are kept here and
            /// returned by the getters below without any further parsing.
            /// </summary>
            private CIniFileAccess objIniFileAccess;
            private List<string> mReplaceList;
            private ECUHardwareTyp mHardwareTyp;
            private KWP_DIWA3_E310_EcuEventDataField objEventMemoryRawData;
            private KWP_DIWA3_E310_EcuIdentDataField objIdentificationDataRaw;
            private KWP_DIWA3_E310_EcuIdentScalingDataField objIdentificationDataScalingList;
            private KWP_DIWA3_E310_ECURuntimeDataField objRuntimeData;
            private KWP_DIWA3_E310_ECUServiceDataField objServiceData;
            private KWP_DIWA3_E310_ECUHistoryDataField objHistoryData;
            private KWP_DIWA3_E310_ECUAdaptionDataField objAdaptionData;
            private KWP_DIWA3_E310_ECUScourcerDataField objScourcerData;
            private KWP_DIWA3_E310_ECUSIDDataField objSIDData;
            private KWP_DIWA3_E310_ECUDataSetDataField objDataSetData;
            private FRAMData objFRAMData;
            /// <summary>
            /// Cached FRAM parse result shared by the block-reading code; its bFileIsOK flag
            /// decides whether block data can be extracted.
            /// </summary>
            private FramRawData RawData;
            private GPScoordinates objGPS;
            private SmartBoxInfo objSmartBoxInfo;

            /// <summary>
            /// Holds either the real path or, with the content constructor, the alternative text
            /// passed in for display.
            /// </summary>
            private string strFilename = "";
            /// <summary>
            /// Text used to mark values that are not available.
            /// </summary>
            private string strNotAvailableString = "n.a.";

            /// <summary>
            /// The hardware type must be set before LoadECUFile runs, because the loading code may
            /// branch on it, as the Format2 Scourcer reader does.
            /// </summary>
            public ECUfileParserDIWA3E310Format1(String Filename, ECUHardwareTyp HardwareTyp)
            {
                this.strFilename = Filename;
                this.mHardwareTyp = HardwareTyp;
                this.LoadECUFile();
            }
            /// <summary>
            /// Loads from content already in memory. FilenameAlternativeText only fills strFilename
            /// and is not opened as a file.
            /// </summary>
            public ECUfileParserDIWA3E310Format1(string Content, ECUHardwareTyp HardwareTyp, string FilenameAlternativeText)
            {
                this.strFilename = FilenameAlternativeText;
                this.mHardwareTyp = HardwareTyp;
                this.LoadECUFile(Content);
            }

            /// <summary>
            /// The getters return the stored objects as they are; nothing is reloaded or copied.
            /// </summary>
            public SmartBoxInfo GetSmartBoxData()
            {
                return this.objSmartBoxInfo;
            }
            public GPScoordinates GetGPSData()
            {
                return this.objGPS;
            }
            public FRAMData GetFRAMData()
            {
                return this.objFRAMData;
            }
            public KWP_DIWA3_E310_EcuEventDataField GetEventMemory()
            {
                return this.objEventMemoryRawData;
            }
            public KWP_DIWA3_E310_EcuIdentDataField GetIdentificationData()
            {
                return this.objIdentificationDataRaw;
            }
            public KWP_DIWA3_E310_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return this.objIdentificationDataScalingList;
            }
            public KWP_DIWA3_E310_ECURuntimeDataField GetRuntimeData()
            {
                return this.objRuntimeData;
            }
            public KWP_DIWA3_E310_ECUServiceDataField GetServiceData()
            {
                return this.objServiceData;
            }
            public KWP_DIWA3_E310_ECUHistoryDataField GetHistoryData()
            {
                return this.objHistoryData;
            }
            public KWP_DIWA3_E310_ECUAdaptionDataField GetAdaptionData()
            {
                return this.objAdaptionData;
            }
            public KWP_DIWA3_E310_ECUScourcerDataField GetScourcerData()
            {
                return this.objScourcerData;
            }
            public KWP_DIWA3_E310_ECUSIDDataField GetSIDData()
            {
                return this.objSIDData;
            }
        }
    }
}
