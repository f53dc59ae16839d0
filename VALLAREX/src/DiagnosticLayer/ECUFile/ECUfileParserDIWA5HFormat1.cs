/*
 * Reads sections of a DIWA 5_H ECU file through the parser's ini accessor and turns them into
 * typed result objects: scourcer message data, service-id responses with an oil level trend, the
 * raw data set, SmartBox details and a GPS position. ParseIntelHexString joins the data records of
 * a numbered-key section into one hex string, which ReadScourcerData and ReadDataSetData then
 * slice by fixed character positions. ReadScourcerData also takes its CAN protocol setting from
 * the identification scaling list held by the parser. Most readers catch exceptions and return a
 * result flagged invalid or empty instead of throwing.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using Converter = VALLAREX.BasisApplicationLayer.Converter;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
         #region DIWA5_H_Format1

        /// <summary>
        /// Class to read Engine control unit file for DIWA 5_H
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat1
        {
            #region DIWA5 private methods for reading ECU file

            /// <summary>
            /// Builds the scourcer result from DataBlock10. The hex string starts with a
            /// 16-character header of four 4-character little-endian fields (version, calibration
            /// version, ECU address, message count), followed by one 16-character slot per message.
            /// Only version 4711 with 1 to 99 messages is parsed; each message state is folded into
            /// an overall state, and the CAN protocol comes from the scaling entry with identifier
            /// BF. Any exception, such as a Substring past the end of a short string, yields a
            /// result marked corrupt.
            /// </summary>
            private SubClasses.KWP_DIWA5_ECUScourcerDataField ReadScourcerData()
            {
                try
                {
                    KWP_DIWA5_ECUScourcerDataField returnData = new KWP_DIWA5_ECUScourcerDataField();

                    // Read value from
                    string ScourcerValues = ParseIntelHexString("DataBlock10");

                    // if scourcer is not available return to emtpy list
                    if (ScourcerValues == "")
                    {
                        // An empty block is reported by hardware type: for E300_1 as available but
                        // invalid with an empty-data error code, for any other hardware as valid
                        // but not used.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            returnData.DataIsAvailable = true;
                            returnData.DataIsValid = false;
                            returnData.CANProtocol = CANProtocol.Unknown;
                            returnData.ScourcerState = ScourcerState.NotAvailable;
                            returnData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            returnData.DataIsAvailable = false;
                            returnData.DataIsValid = true;
                            returnData.CANProtocol = CANProtocol.Unknown;
                            returnData.ScourcerState = ScourcerState.NotUsed;
                        }
                        return returnData;
                    }

                    // A string shorter than the 16-character header throws on these Substring
                    // calls and ends in the catch block.
                    int Version = Converter.Converter.strHex2Int32(ScourcerValues.Substring(0, 4),Endian.little);
                    int CalibrationVersion = Converter.Converter.strHex2Int32(ScourcerValues.Substring(4, 4),Endian.little);
                    int ECUAdress = Converter.Converter.strHex2Int32(ScourcerValues.Substring(8,4),Endian.little);
                    // get count of scourcer messages
                    int MessagesCount = Converter.Converter.strHex2Int32(ScourcerValues.Substring(12, 4),Endian.little);

                    // The count bound also limits the slot reads below: with MessagesCount = 3 the
                    // last slot starts at 16 + 16 * 2 = 48 and needs at least 63 characters,
                    // otherwise Substring throws.
                    if (Version == 4711 && MessagesCount > 0 && MessagesCount < 100)
                    { 
                        // user calibration for CAN protocol (from scaling)
                        ScourcerState tmpScourcerState = ScourcerState.OK;

                        // Stays -1 when the scaling list is invalid, has no BF entry, or its value
                        // cannot be converted; -1 leads to the "no user calibration" branch.
                        int iCANProtocol = -1;
                        // Cleared as soon as any message reports a direct or an optional receipt;
                        // decides SAE versus Unknown after the loop.
                        bool CANProtocolUnknown = true;

                        // search for the received CAN protocol
                        if (objIdentificationDataScalingList.DataIsValid)
                        {
                            // The loop does not stop at a match, so if several BF entries exist
                            // the last one decides.
                            foreach (KWP_IdentDataScalingValue objValue in objIdentificationDataScalingList.ScalingList)
                            {
                                if (objValue.Identifier =="BF" )
                                {
                                     // found calibrated value for CAN protocol
                                    try
                                    {
                                        iCANProtocol = Convert.ToInt32(objValue.Value);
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
                            // Error use default value
                            iCANProtocol = -1;
                        }


                        // parse the messages
                        for (int i = 1; i <= MessagesCount; i++)
                        {
                            int StartToRead = 16;
                            // Slot i starts after the header at 16 + 16 * (i - 1), so i = 2 starts
                            // at 32; 15 characters are taken and the first 14 of them are decoded
                            // as seven 2-character fields.
                            int Start = StartToRead + 16 * (i - 1);
                            int Num = 15;
                            string tmp = ScourcerValues.Substring(Start, Num);

                            // Each field is one byte from the slot; the two receipt flags are true
                            // only for the text 01, and their combination gives the message state.
                            ScourcerDataValue SCValue = new ScourcerDataValue();

                            // IDKey
                            SCValue.IDKey = Converter.Converter.strHex2Int32(tmp.Substring(0, 2),Endian.little,false);
                            // SrcAdressDataSet
                            SCValue.SrcAdressDataSet = Converter.Converter.strHex2Int32(tmp.Substring(2, 2),Endian.little,false);
                            // MassageDirectReceived
                            SCValue.MessageDirectReceived = ScourcerMessageReceived(tmp.Substring(4, 2));
                            // SrcAddressId1
                            SCValue.SrcAddressId1 = Converter.Converter.strHex2Int32(tmp.Substring(6, 2),Endian.little,false);
                            // SrcAddressId2
                            SCValue.SrcAddressId2 = Converter.Converter.strHex2Int32(tmp.Substring(8, 2),Endian.little,false);
                            // SrcAddressId3
                            SCValue.SrcAddressId3 = Converter.Converter.strHex2Int32(tmp.Substring(10, 2),Endian.little,false);
                            // MessageOptionalReceived
                            SCValue.MessageOptionalReceived = ScourcerMessageReceived(tmp.Substring(12, 2));
                            // MessageState
                            SCValue.MessageState = ScourcerMessageState(SCValue.MessageDirectReceived, SCValue.MessageOptionalReceived);

                            // calculate the state a:
                            tmpScourcerState = WorstScourcerState(tmpScourcerState,SCValue.MessageState);

                            // add messages
                            returnData.Messages.Add(SCValue);
                            
                            if (SCValue.MessageDirectReceived || SCValue.MessageOptionalReceived)
                            {
                                CANProtocolUnknown = false; 
                            }
                        }
                        
                        // check the received values
                        if (iCANProtocol >= 0 && iCANProtocol != 3)
                        {
                            // read valid values from ECU
                            if (CANProtocolUnknown == false)
                            {
                                // ok User calibration is valid
                                returnData.CANProtocol = CANProtocol.SAE;
                                // Reached with a calibrated protocol other than 3 and at least one
                                // received message: the worst of all message states becomes the
                                // result state.
                                returnData.DataIsAvailable = true;
                                returnData.DataIsValid = true;
                                returnData.ScourcerState = tmpScourcerState;
                            }
                            else
                            {
                                // if we are here, there have not been received the correct CAN message
                                returnData.CANProtocol = CANProtocol.Unknown;
                                // A calibrated protocol without any received message is reported
                                // as valid but not available.
                                returnData.DataIsAvailable = false;
                                returnData.DataIsValid = true;
                                returnData.ScourcerState = ScourcerState.NotAvailable;
                            }
                        }
                        else if (iCANProtocol == 3)
                        {
                            // Calibrated value 3 selects IES; the state is NotUsed even though the
                            // parsed messages stay in the list.
                            returnData.CANProtocol = CANProtocol.IES;
                            returnData.DataIsAvailable = false;
                            returnData.DataIsValid =  true;
                            returnData.ScourcerState = ScourcerState.NotUsed;
                        }
                        else
                        {
                            // no user calibration
                            returnData.CANProtocol = CANProtocol.Unknown;
                            // No BF value, or a negative one.
                            returnData.DataIsAvailable = false;
                            returnData.DataIsValid = true;
                            returnData.ScourcerState = ScourcerState.NotAvailable;
                        }

                        return returnData;
                    }

                    // error while reading scourcer data
                    returnData.DataIsValid = true;
                    // Reached when the version is not 4711 or the message count is outside 1 to
                    // 99: valid, not used and without a message list.
                    returnData.DataIsAvailable = false;
                    returnData.CANProtocol = CANProtocol.Unknown;
                    returnData.Messages = null;
                    returnData.ScourcerState = ScourcerState.NotUsed;
                    return returnData;
                }
                catch
                {
                    // Any exception in the block above, including from the scaling list access or
                    // slicing, is reported as corrupt data.
                    return new KWP_DIWA5_ECUScourcerDataField()
                    {
                        DataIsValid = false,
                        CANProtocol = CANProtocol.Unknown,
                        Messages = null,
                        ScourcerState = ScourcerState.NotAvailable,
                        DataIsAvailable = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }

            /// <summary>
            /// Collects every SID_ key of section SID as a request/response pair and extracts the
            /// oil level trend from a positive response to request 21 0F. The overall result stays
            /// valid when the trend is missing or malformed; only an exception outside the trend
            /// parsing marks it corrupt.
            /// </summary>
            private KWP_DIWA5_ECUSIDDataField ReadSIDData()
            {
                try
                {
                    KWP_DIWA5_ECUSIDDataField returnData = new KWP_DIWA5_ECUSIDDataField();

                    List<IniItem> SIDSection = objIniFileAccess.GetAllValues("SID");
                    // ??? marks that no positive 21 0F response was found; a later positive one
                    // overwrites an earlier one.
                    string nOelLevelTrend = "???";
                    foreach (IniItem Item in SIDSection)
                    {
                        // IndexOf matches SID_ anywhere in the key, not only at its start.
                        if (Item.Key.IndexOf("SID_") >= 0)
                        {
                            KWP_LIDDataValue SIDValue = new KWP_LIDDataValue();

                            string Request = Item.Key;
                            // SID_ becomes a space and the remaining underscores become spaces, so
                            // SID_21_0F turns into 21 0F after trimming, the form
                            // CheckKWPResponseTyp slices by position.
                            Request = Request.Replace("SID_", " ");
                            Request = Request.Replace("_", " ");
                            Request = Request.Trim();
                            SIDValue.Request = Request.Trim();
                            SIDValue.Response = Item.Value.Trim();
                            SIDValue.ResponseTyp = CheckKWPResponseTyp(SIDValue.Response, SIDValue.Request);
                            returnData.SIDValues.Add(SIDValue);

                            if (SIDValue.Request == "21 0F" && SIDValue.ResponseTyp == KWPResponseTyp.PositiveResponse)
                            {  
                                nOelLevelTrend = SIDValue.Response;
                            }
                        }
                    }

                    // check data for chart
                    if (nOelLevelTrend != "???")
                    {
                        // valid data recived
                        try
                        {
                            string[] Values = new string[125];
                            // The response is split on single spaces into byte tokens. Tokens 0
                            // and 1 are the service and LID bytes; 2 to 101 fill Fifo100, 102 and
                            // 103 are the lower and upper levels, 104 to 123 fill Fifo20 and 124
                            // is the last value, so at least 125 tokens are needed.
                            Values = nOelLevelTrend.Split(' ');

                            // read values from the sid
                            for (int i = 0; i < 100; i++)
                            {
                                returnData.OelLevelTrend.Fifo100[i] = Converter.Converter.strHex2Int32(Values[i + 2],Endian.big);
                            }
                            for (int i = 0; i < 20; i++)
                            {
                                returnData.OelLevelTrend.Fifo20[i] = Converter.Converter.strHex2Int32(Values[i + 104],Endian.big);
                            }

                            returnData.OelLevelTrend.LastValue = Converter.Converter.strHex2Int32(Values[124],Endian.big);
                            returnData.OelLevelTrend.LowerLevel = Converter.Converter.strHex2Int32(Values[102],Endian.big);
                            returnData.OelLevelTrend.UpperLevel = Converter.Converter.strHex2Int32(Values[103],Endian.big);
                            returnData.OelLevelTrend.DataIsValid = true;
                            returnData.OelLevelTrend.DataIsAvailable = true;
                        }
                        catch (Exception)
                        {
                            // Fewer than 125 tokens or a failed conversion land here: the trend is
                            // reported as available but invalid.
                            returnData.OelLevelTrend.DataIsValid = false;
                            returnData.OelLevelTrend.DataIsAvailable = true;
                        }
                    }
                    else 
                    {  
                        // no valid data recieved
                        // Fix #para-103-PC (E300) Issue with LID 0F
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {   // E300 needs only no from 0x21 0F (Valvetronic trend (DIWA 5_H only) if SGBD RDBNo == 107)
                            // A missing trend is reported for E300_1 as available but invalid, for
                            // other hardware as valid but not available.
                            returnData.OelLevelTrend.DataIsValid = false;
                            returnData.OelLevelTrend.DataIsAvailable = true; 
                        }
                        else
                        {   // Diwa 5_h old software version
                            returnData.OelLevelTrend.DataIsValid = true;
                            returnData.OelLevelTrend.DataIsAvailable = false;
                        }
                    }

                    returnData.DataIsValid = true;
                    return returnData;
                }
                catch
                {
                    // Discards everything read so far and flags the SID data as corrupt.
                    return new KWP_DIWA5_ECUSIDDataField()
                    {
                        DataIsValid = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }

            /// <summary>
            /// Takes the joined data records of DataBlock2 as the data set; an empty result is
            /// flagged invalid with an empty-data error code.
            /// </summary>
            private KWP_DIWA5_ECUDataSetDataField ReadDataSetData()
            {
                KWP_DIWA5_ECUDataSetDataField returnData = new KWP_DIWA5_ECUDataSetDataField();

                // read the value of data set and parse it
                string IntelHex = ParseIntelHexString("DataBlock2");
                IntelHex = IntelHex.Trim();
                if (IntelHex != "")
                {
                    returnData.IntelHex = IntelHex;
                    returnData.DataIsValid = true;
                }
                else
                {
                    returnData.IntelHex = "";
                    returnData.DataIsValid = false;
                    returnData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                }
                return returnData;
            }

            /// <summary>
            /// Reads optional keys of section SmartBoxInfo. Each lookup defaults to
            /// Constants.strNotAvailable, which serves as the marker for an absent key, so that
            /// property is left unassigned; Vehicle and VIN are stored as read, marker included.
            /// DataIsValid is set only when the section exists and every value was read. A numeric
            /// key that Convert.ToInt32 cannot parse throws, and the whole result becomes a new
            /// SmartBoxInfo.
            /// </summary>
            private SmartBoxInfo ReadSmartBoxInfo()
            {
                try
                {
                    SmartBoxInfo returnData = new SmartBoxInfo();

                    if (objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {
                        // read the data
                        returnData.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", Constants.strNotAvailable, ReplaceList);
                        returnData.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", Constants.strNotAvailable, ReplaceList);

                        string tmp = "";
                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "Version", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.Version = Convert.ToInt32(tmp);
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.Axle = Convert.ToInt32(tmp);
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.DynamicTyreRadius = Convert.ToInt32(tmp);
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.IMEI = tmp;
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.Mileage = Convert.ToInt32(tmp);
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "Platform", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.Platform = tmp;
                        }

                        tmp = objIniFileAccess.GetValue("SmartBoxInfo", "Ident00", Constants.strNotAvailable, ReplaceList);
                        if (tmp != Constants.strNotAvailable)
                        {
                            returnData.PhoneIdent = tmp;
                        }

                        returnData.DataIsValid = true;
                    }
                    return returnData;
                }
                catch
                {
                    return new SmartBoxInfo();
                }
            }

            /// <summary>
            /// Picks a position from the GPS section, preferring RMC over GGA. COUNT is consulted
            /// only when RMC1 exists: COUNT = 3 reads key RMC3, falling back to RMC1 when that key
            /// is absent. Without RMC1 the GGA1 sentence is used; with neither, or on any
            /// exception, an empty GPScoordinates is returned.
            /// </summary>
            private GPScoordinates ReadGPSData()
            {
                try
                {
                    string GGA = objIniFileAccess.GetValue("GPS","GGA1","???", ReplaceList);
                    string RMC = objIniFileAccess.GetValue("GPS", "RMC1", "???",ReplaceList);
                    
                    // Current valid string is RMC check it first
                    if (RMC != "???")
                    {
                        // Is there an array count
                        string RMCArray = objIniFileAccess.GetValue("GPS", "COUNT", "???", ReplaceList);
                        if (RMCArray != "???")
                        {
                            // is there an RMC aktiv field
                            string RMCtmp = objIniFileAccess.GetValue("GPS", "RMC" + RMCArray, "???", ReplaceList);
                            if (RMCtmp != "???")
                            {
                                // yes convert it to GPS
                                return Converter.Converter.strRMC2GPS(RMCtmp);
                            }
                            else
                            {
                                // else try RMC
                                return Converter.Converter.strRMC2GPS(RMC);
                            }
                        }
                        else
                        {
                            // No return RMC
                            return Converter.Converter.strRMC2GPS(RMC);
                        }
                    }
                    else if (GGA != "???")
                    {
                        // check the GGA we still have a chance to receive a valid signal
                        return Converter.Converter.strGGA2GPS(GGA);
                    }
                    
                    // else we dont have a valid data
                    return new GPScoordinates();
                }
                catch 
                {
                    return new GPScoordinates();  
                }
            }

            #endregion

            #region DIWA5 private methods
            /// <summary>
            /// Reads the first four hex characters as two bytes and returns their product, the
            /// element count of an X by Y table: 0A0C gives 10 * 12 = 120. Only uppercase 0-9 and
            /// A-F are in the lookup string; any other character gives -1 from IndexOf.
            /// </summary>
            private int GetNextArraySize(string Hex)
            {

                string HexVal = "0123456789ABCDEF";
                int ix = (HexVal.IndexOf(Hex.Substring(0, 1)) * 16 + HexVal.IndexOf(Hex.Substring(1, 1))) ;
                int iy = (HexVal.IndexOf(Hex.Substring(2, 1)) * 16 + HexVal.IndexOf(Hex.Substring(3, 1))) ;
                int isize = ix * iy;




                return isize;
            }

            /// <summary>
            /// Builds a flat array laid out as ID, X count, Y count, then the list values in order:
            /// list {5, 6} gives [ID, X, Y, 5, 6]. Each entry is unboxed as int, so an entry of
            /// another type throws InvalidCastException.
            /// </summary>
            private int[] GetNewIntArray(int ID, System.Collections.ArrayList list, int XNum, int YNum)
            {
                int[] tmp = new int[list.Count + 3];


                for (int i = 3; i <= list.Count + 2; i++)
                {
                    tmp[i] = (int)list[i - 3];
                }

                tmp[0] = ID;
                tmp[1] = XNum;
                tmp[2] = YNum;

                return tmp;

            }

            /// <summary>
            /// Returns the first byte of the four hex characters, the X dimension: 0A0C gives 10.
            /// </summary>
            private int GetNextArrayXSize(string Hex)
            {

                string HexVal = "0123456789ABCDEF";
                int ix = HexVal.IndexOf(Hex.Substring(0, 1)) * 16 + HexVal.IndexOf(Hex.Substring(1, 1));
                int iy = HexVal.IndexOf(Hex.Substring(2, 1)) * 16 + HexVal.IndexOf(Hex.Substring(3, 1));




                return ix;
            }

            /// <summary>
            /// Returns the second byte, the Y dimension: 0A0C gives 12.
            /// </summary>
            private int GetNextArrayYSize(string Hex)
            {
                string HexVal = "0123456789ABCDEF";
                int ix = HexVal.IndexOf(Hex.Substring(0, 1)) * 16 + HexVal.IndexOf(Hex.Substring(1, 1));
                int iy = HexVal.IndexOf(Hex.Substring(2, 1)) * 16 + HexVal.IndexOf(Hex.Substring(3, 1));



                return iy;
            }


            /// <summary>
            /// Concatenates the data of an Intel HEX section whose lines are stored under keys
            /// 00001, 00002 and so on. Reading stops at the first key that is missing or empty, so
            /// a gap in the numbering ends the block. Non-empty lines not starting with a colon are
            /// skipped, and of the rest only type 00 data records contribute.
            /// </summary>
            private string ParseIntelHexString(string DataBlock)
            {
                int i = 1;
                string tmp = "";
                string RecT = "";

                System.Text.StringBuilder text = new System.Text.StringBuilder();

                do
                {
                    tmp = objIniFileAccess.GetValue(DataBlock, i.ToString("D5"), "");
                    tmp = tmp.Trim();
                    if (tmp != "" && tmp[0] == ':')
                    {
                        // In a record :LLAAAATT...CC the type is at characters 7-8 and data starts
                        // at 9; taking Length - 11 characters drops the two-character checksum. A
                        // record line shorter than 11 characters throws.
                        RecT = tmp.Substring(7, 2);
                        if (RecT == "00")
                        {
                            // Data record
                            text.Append(tmp.Substring(9, tmp.Length - 11));
                        }
                    }
                    i++;
                }
                while (tmp != "");

                return text.ToString().Trim();
            }

            /// <summary>
            /// Only the text 01, after trimming, counts as received.
            /// </summary>
            private bool ScourcerMessageReceived(string Value)
            {
                Value = Value.Trim();
                if (Value == "01")
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Grades a message by its receipt flags: direct only is OK, optional only is Error,
            /// and both or neither are Warning.
            /// </summary>
            private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
            {
                if (DirectReceived && OptionalReceived == false)
                {
                    return SubClasses.ScourcerMessageState.OK;
                }
                else if (DirectReceived && OptionalReceived)
                {
                    return SubClasses.ScourcerMessageState.Warning;
                }
                else if (DirectReceived == false && OptionalReceived)
                {
                    return SubClasses.ScourcerMessageState.Error;
                }
                else
                {
                    return SubClasses.ScourcerMessageState.Warning;
                }
            }

            /// <summary>
            /// Folds one message state into the running overall state, which can only get worse: OK
            /// moves to Warning or Error, Warning moves only to Error, and Error and NotUsed stay
            /// as they are. Any other state returns OK.
            /// </summary>
            private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
            {
                // Calculate the worst state 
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
                        if (MessageState == SubClasses.ScourcerMessageState.Warning)
                        {
                            return ScourcerState.Warning;
                        }
                        return ScourcerState.OK;

                    case ScourcerState.NotUsed:
                        return ScourcerState.NotUsed;
                    default:
                        return ScourcerState.OK;
                }
            }

            /// <summary>
            /// Check the ResponseTyp from KWP
            /// </summary>
            /// <param name="Response">KWP response</param>
            /// <param name="Request">KWP request</param>
            /// <returns>state of the response</returns>
            private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
            {
                try
                {
                    Response = Response.Trim();
                    Request = Request.Trim();

                    // A positive KWP reply carries the request service byte plus 0x40 and echoes
                    // the second byte: request 21 0F expects a response starting 61 0F. Bytes are
                    // read at fixed character positions, so they must be two hex digits separated
                    // by one space.
                    int iReq = Convert.ToInt32(Request.Substring(0, 2), 16);
                    int iResp = Convert.ToInt32(Response.Substring(0, 2), 16);

                    if (iReq + 64 != iResp)
                    {
                        // Request service Id + 0x40 must be the response service id
                        return KWPResponseTyp.NegativeResponse;
                    }
                    if (Request.Substring(3, 2) != Response.Substring(3, 2))
                    {
                        // Request LID must be identical with response LID
                        return KWPResponseTyp.NegativeResponse;
                    }

                    // if we are here, it is an ok response
                    return KWPResponseTyp.PositiveResponse;
                }
                catch (Exception)
                {
                    // Strings too short to slice or bytes that are not hex count as negative.
                    return KWPResponseTyp.NegativeResponse;
                }
            }

            #endregion
        }

        #endregion
    }
}
