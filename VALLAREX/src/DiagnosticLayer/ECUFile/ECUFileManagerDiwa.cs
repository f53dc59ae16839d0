using System;
using System.Collections;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using System.Web;
using System.IO;
using System.Windows.Forms;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region "    EcuFile Parser 'DIWA5 with kwp 1E & 21' "
        internal partial class ECUfileParserDIWA5Format1
        {
            /// <summary>
            ///  Read SourceAdress EAs...
            /// </summary>
            private KWP_DIWA5_ECUScourcerDataField ReadScourcerData()
            {
                // Any exception thrown while parsing, such as a Substring past the end of a short
                // string or a bad hex field, lands in the catch below. The result is then marked
                // invalid and corrupt, with no messages.
                try
                {
                    KWP_DIWA5_ECUScourcerDataField ScourcerData = new KWP_DIWA5_ECUScourcerDataField();
                    string Line21="";
                    // The string is the concatenated payload of every Intel HEX data record in
                    // section "DataBlock10". It is empty when the section is missing or holds no
                    // data records.
                    Line21 = ParseIntelHexString("DataBlock10");

                    
                    // With no source address data, E300_1 hardware reports the data as available
                    // but invalid with ECUFileDataEmpty. All other hardware treats the block as
                    // not used and reports it as valid.
                    if (Line21 == "")
                    {
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            ScourcerData.DataIsAvailable = true;
                            ScourcerData.DataIsValid = false;
                            ScourcerData.CANProtocol = CANProtocol.Unknown;
                            ScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            ScourcerData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            ScourcerData.DataIsAvailable = false;
                            ScourcerData.DataIsValid = true;
                            ScourcerData.CANProtocol = CANProtocol.Unknown;
                            ScourcerData.ScourcerState = ScourcerState.NotUsed;
                        }
                        return ScourcerData;
                    }

                    // The header is four fields of four hex characters each, at character offsets
                    // 0, 4, 8 and 12, all read with Endian.little. Message records start at
                    // character 16.
                    int MagicItem = Converter.strHex2Int32(Line21.Substring(0, 4), Endian.little);
                    int SourceAdress1 = Converter.strHex2Int32(Line21.Substring(4, 4), Endian.little);
                    int SourceAdress2 = Converter.strHex2Int32(Line21.Substring(8, 4), Endian.little);
                    int MessageCount = Converter.strHex2Int32(Line21.Substring(12, 4), Endian.little);

                    // Messages are parsed only when the first header field equals 4711 and the
                    // count is between 1 and 99. Any other header is reported through the else
                    // branch as NotUsed with Messages set to null.
                    if ((MagicItem == 4711) && ((MessageCount > 0) && (MessageCount < 100)))
                    {
                        // The aggregate state starts at OK and is only replaced through
                        // WorstScourcerState, once per message.
                        ScourcerState ItemState = ScourcerState.OK;
                        // The default of -1 means no protocol was found. It also stands when the
                        // scaling list is invalid, has no "BF" entry, or that entry's value does
                        // not convert to an integer.
                        int CANProtocolTypeFound = -1;
                        bool NoMessageReceified;

                        // The protocol type comes from objIdentificationDataScalingList, so that
                        // field must already be filled before this method runs.
                        if(objIdentificationDataScalingList.DataIsValid == true)
                        {
                            foreach (KWP_IdentDataScalingValue item in  objIdentificationDataScalingList.ScalingList)
                            {
                                // If several scaling entries carry identifier "BF", the last one
                                // in the list wins, because the loop does not stop at the first
                                // match.
                                if ( item.Identifier == "BF")
                                {
                                    try
                                    {
                                        CANProtocolTypeFound = Convert.ToInt32(item.Value);
                                    }
                                    catch
                                    {
                                        CANProtocolTypeFound = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            CANProtocolTypeFound = -1;
                        }
                        // The flag stays true unless at least one message has its direct or
                        // optional received flag set.
                        NoMessageReceified = true;
                        for (int i = 1; i <= MessageCount; i++)
                        {
                            // Each message sits in a 16-character slot, and 15 characters of it
                            // are taken. Message 1 covers chars 16..30, message 2 covers chars
                            // 32..46, and so on. With MessageCount 3, Line21 needs at least 16 +
                            // 32 + 15 = 63 characters, or Substring throws and the whole result
                            // falls to the catch.
                            int StartIndex = 16;
                            int StartPos = StartIndex + 16 * (i - 1);
                            int Length = 15;
                            string Value = Line21.Substring(StartPos, Length);
                            ScourcerDataValue ScourcerMessage = new ScourcerDataValue();

                            // Inside a record, two-character fields sit at offsets 0, 2, 4, 6, 8,
                            // 10 and 12. These are the key, the dataset, the direct flag, three
                            // ids and the optional flag.
                            ScourcerMessage.IDKey = Converter.strHex2Int32(Value.Substring(0, 2), Endian.little, false);
                            ScourcerMessage.SrcAdressDataSet = Converter.strHex2Int32(Value.Substring(2, 2), Endian.little, false);
                            // The received flags are true only for the exact text "01", so any
                            // other value counts as not received.
                            ScourcerMessage.MessageDirectReceived = ScourcerMessageReceived(Value.Substring(4, 2));
                            ScourcerMessage.SrcAddressId1 = Converter.strHex2Int32(Value.Substring(6, 2), Endian.little, false);
                            ScourcerMessage.SrcAddressId2 = Converter.strHex2Int32(Value.Substring(8, 2), Endian.little, false);
                            ScourcerMessage.SrcAddressId3 = Converter.strHex2Int32(Value.Substring(10, 2), Endian.little, false);
                            ScourcerMessage.MessageOptionalReceived = ScourcerMessageReceived(Value.Substring(12, 2));
                            // The per-message state combines both flags, and the running worst
                            // state is then updated from it. For example, OK followed by a Warning
                            // message gives Warning, and a later Error message makes it Error.
                            ScourcerMessage.MessageState = ScourcerMessageState(ScourcerMessage.MessageDirectReceived, ScourcerMessage.MessageOptionalReceived);
                            ItemState = WorstScourcerState(ItemState, ScourcerMessage.MessageState);
                            ScourcerData.Messages.Add(ScourcerMessage);
                            // One message with either flag set is enough to mark that something
                            // was received.
                            if ((ScourcerMessage.MessageDirectReceived == true) || (ScourcerMessage.MessageOptionalReceived == true))
                            {
                                NoMessageReceified = false;
                            }
                        }
                        // A known protocol other than 3 is reported as SAE only when some message
                        // was received. The aggregated ItemState is used only in that case.
                        if ((CANProtocolTypeFound >= 0) && (CANProtocolTypeFound != 3 )) // 3 = IES
                        {
                            if (NoMessageReceified == false)
                            {
                                ScourcerData.CANProtocol = CANProtocol.SAE;
                                ScourcerData.DataIsAvailable = true;
                                ScourcerData.DataIsValid = true;
                                ScourcerData.ScourcerState = ItemState;
                            }
                            else
                            {
                                // When a protocol is known but no message was received at all, the
                                // protocol is reported as Unknown and the state as NotAvailable.
                                ScourcerData.CANProtocol = CANProtocol.Unknown;
                                ScourcerData.DataIsAvailable = false;
                                ScourcerData.DataIsValid = true;
                                ScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            }
                        }
                        else if(CANProtocolTypeFound == 3)
                        {
                            // For protocol 3, the parsed messages stay in the Messages list, but
                            // the data is reported as not available and not used.
                            ScourcerData.CANProtocol = CANProtocol.IES;
                            ScourcerData.DataIsAvailable = false;
                            ScourcerData.DataIsValid = true;
                            ScourcerData.ScourcerState = ScourcerState.NotUsed;
                        }
                        else
                        {
                            // This branch covers -1, meaning no protocol type was found or it
                            // failed to convert, and any other negative value.
                            ScourcerData.CANProtocol = CANProtocol.Unknown;
                            ScourcerData.DataIsAvailable = false;
                            ScourcerData.DataIsValid = true;
                            ScourcerData.ScourcerState = ScourcerState.NotAvailable;
                        }

                        return ScourcerData;
                    }
                    else
                    {
                        // This branch covers a wrong magic value or a message count outside 1..99.
                        // Messages is nulled here, unlike the empty-string path above, which keeps
                        // the instance's own list.
                        ScourcerData.DataIsValid = true;
                        ScourcerData.DataIsAvailable = false;
                        ScourcerData.CANProtocol = CANProtocol.Unknown;
                        ScourcerData.Messages = null;
                        ScourcerData.ScourcerState = ScourcerState.NotUsed;
                        return ScourcerData;
                    }
                }
                catch 
                {
                    // The fallback object replaces any partly filled result, so messages parsed
                    // before the failure are dropped.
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
            ///  Read SID data defined Byte1:  21   ; Byte2:  00  or 01 or 02 or 0F
            /// 'Read SID: 21 0F 
            /// '          HEX-Data:   21 0F 00 10 00 31 00 3B 34 A5 00 21 00 14 00 00 00 00 14 14 0D 00 00 20 00 00 22 CA 00 00 00 00 10 10 00 00 00 00 00 00 00 00 00 00 1D 00 00 00 14 B0 00 00 DD 01 D0 0F B0 03 DA A7 FF FF 00 00 00 00 00 00 00 00 00 00
            /// 
            /// 'INDEX  ARRAY-ITEM
            /// '1  0..99     OEL_LEVEL_FIFO_SECONDLY
            /// '2  0..19     OEL_LEVEL_FIFO_TEN_SECOUNDS
            /// '3  0       OEL_LEVEL_LOWER_LIMIT
            /// '4  0            OEL_LEVEL_UPPER_LIMIT
            /// '5  0            OEL_LEVEL_LAST_SECOND
            /// </summary>
            private KWP_DIWA5_ECUSIDDataField ReadSIDData()
            {
                try
                {
                    KWP_DIWA5_ECUSIDDataField objKWPSIDData = new KWP_DIWA5_ECUSIDDataField();
                    KWP_LIDDataValue objKWPDataValue = null;
                    List<IniItem> IniItemList;
                    string[] DecStr125;
                    int i = 0;
                    int i2 = 0;

                    string strCurrentValue;
                    strCurrentValue = "???";

                    // Every key in section "SID" that contains "SID_" becomes a request. For
                    // example, key "SID_21_0F" becomes " 21_0F", then " 21 0F", then "21 0F" after
                    // Trim.
                    IniItemList = objIniFileAccess.GetAllValues("SID");
                    foreach (IniItem objIniItem  in IniItemList)
                    {
                        // Keys without "SID_" are skipped, so they add nothing to SIDValues.
                        if (objIniItem.Key.IndexOf("SID_") >= 0)
                        {
                            objKWPDataValue = new KWP_LIDDataValue();
                            string KWPSidString;

                            KWPSidString = objIniItem.Key;
                            KWPSidString = KWPSidString.Replace("SID_", " ");
                            KWPSidString = KWPSidString.Replace("_", " ");
                            KWPSidString = KWPSidString.Trim();
                            //Add KWP-ID
                            objKWPDataValue.Request = KWPSidString.Trim();
                            //Add KWP-Value
                            objKWPDataValue.Response = objIniItem.Value.Trim();
                            //Check KWP-ResponseTyp
                            objKWPDataValue.ResponseTyp = CheckKWPResponseTyp(objKWPDataValue.Response, objKWPDataValue.Request);
                            objKWPSIDData.SIDValues.Add(objKWPDataValue);
                            // Only a positive response to request "21 0F" feeds the oil level
                            // trend. If several keys map to "21 0F", the last positive one wins.
                            if (objKWPDataValue.Request == "21 0F")
                            {
                                if (objKWPDataValue.ResponseTyp == KWPResponseTyp.PositiveResponse)
                                {
                                    strCurrentValue  = objKWPDataValue.Response;
                                }
                            }
                        }
                    }

                    // The text "???" is the sentinel meaning no usable "21 0F" response was found.
                    if (strCurrentValue != "???")
                    {
                        try
                        {
                            // The 125-element array is replaced by the Split result. The real
                            // length is therefore the token count, and a response with fewer than
                            // 125 tokens throws IndexOutOfRange, which the inner catch handles.
                            DecStr125 = new string[125];
                            DecStr125 = strCurrentValue.Split(' ');

                            // Token layout: 0–1 echo the request bytes, 2–101 go to Fifo100, 102
                            // is the lower limit, 103 the upper limit, 104–123 go to Fifo20, and
                            // 124 is the last value. Each token is read with Endian.big.
                            for (i = 0; i < 100; i++)
                            {
                                objKWPSIDData.OelLevelTrend.Fifo100[i] = Converter.strHex2Int32(DecStr125[i + 2], Endian.big);
                            }
                            for (i2 = 0; i2 < 20; i2++)
                            {
                                objKWPSIDData.OelLevelTrend.Fifo20[i2] = Converter.strHex2Int32(DecStr125[i2 + 104], Endian.big);
                            }

                            // The limits and the last value are read by fixed token index, after
                            // both FIFO loops have succeeded.
                            objKWPSIDData.OelLevelTrend.LastValue = Converter.strHex2Int32(DecStr125[124], Endian.big);
                            objKWPSIDData.OelLevelTrend.LowerLevel = Converter.strHex2Int32(DecStr125[102], Endian.big);
                            objKWPSIDData.OelLevelTrend.UpperLevel = Converter.strHex2Int32(DecStr125[103], Endian.big);
                            objKWPSIDData.OelLevelTrend.DataIsValid = true;
                            objKWPSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                        catch
                        {
                            // The response was present but could not be parsed. The trend is
                            // flagged available but invalid, while the outer SID data stays valid.
                            objKWPSIDData.OelLevelTrend.DataIsValid = false;
                            objKWPSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                    }
                    else 
                    {
                        // With no positive "21 0F" response, E300_1 hardware marks the trend as
                        // expected but invalid. Other hardware marks it as not available but
                        // valid.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            objKWPSIDData.OelLevelTrend.DataIsValid = false;
                            objKWPSIDData.OelLevelTrend.DataIsAvailable = true;
                        }
                        else
                        {
                            objKWPSIDData.OelLevelTrend.DataIsValid = true;
                            objKWPSIDData.OelLevelTrend.DataIsAvailable = false;
                        }
                    }

                    // The overall SID result is valid whenever the section could be read, even if
                    // the oil level trend itself is invalid.
                    objKWPSIDData.DataIsValid = true;
                    return objKWPSIDData;
                }
                catch 
                {
                    // Reaching the outer catch discards every SIDValues entry collected so far.
                    return new KWP_DIWA5_ECUSIDDataField()
                    {
                        DataIsValid = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };

                }
            }

            private KWP_DIWA5_ECUDataSetDataField ReadDataSetData()
            {
                KWP_DIWA5_ECUDataSetDataField objDataSetData = new KWP_DIWA5_ECUDataSetDataField();
                string IntelHex;
                // Payload from the Intel HEX data records of section "DataBlock2". There is no try
                // here, so an exception from ParseIntelHexString, for example on a record line
                // shorter than nine characters, goes to the caller.
                IntelHex = ParseIntelHexString("DataBlock2");
                IntelHex = IntelHex.Trim();
                // An empty payload is reported as invalid with ECUFileDataEmpty rather than as
                // absent.
                if (IntelHex != "")
                {
                    objDataSetData.IntelHex = IntelHex;
                    objDataSetData.DataIsValid = true;
                }
                else
                {
                    objDataSetData.IntelHex = "";
                    objDataSetData.DataIsValid = false;
                    objDataSetData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                }
                return objDataSetData;
            }

            private SmartBoxInfo ReadSmartBoxInfo()
            {
                try
                {
                    SmartBoxInfo objSmartBoxInfo = new SmartBoxInfo();

                    // Without a "SmartBoxInfo" section, the default instance is returned, with
                    // DataIsValid left at its default.
                    if (objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {
                        objSmartBoxInfo.VehicleName = objIniFileAccess.GetValue( "SmartBoxInfo", "Vehicle", Constants.strNotAvailable, ReplaceList);
                        objSmartBoxInfo.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", Constants.strNotAvailable, ReplaceList);
                        string inistr = "";
                        // Each optional key falls back to Constants.strNotAvailable. The matching
                        // property is set only when that sentinel is not returned, so missing keys
                        // leave the defaults untouched.
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "Version", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable )
                        {
                            // Version, iAxle, rDyn and Mileage go through Convert.ToInt32.
                            // Non-numeric text throws a FormatException, and the catch then
                            // returns a fresh SmartBoxInfo, dropping VehicleName, VIN and the
                            // other fields already read.
                            objSmartBoxInfo.Version = Convert.ToInt32(inistr);
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Axle = Convert.ToInt32(inistr);
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.DynamicTyreRadius = Convert.ToInt32(inistr);
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.IMEI = inistr;
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Mileage = Convert.ToInt32(inistr);
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "Platform", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.Platform = inistr;
                        }
                        inistr = objIniFileAccess.GetValue("SmartBoxInfo", "Ident00", Constants.strNotAvailable, ReplaceList);
                        if (inistr != Constants.strNotAvailable)
                        {
                            objSmartBoxInfo.PhoneIdent = inistr;
                        }

                        // DataIsValid is set only after every present key has been converted
                        // without an exception.
                        objSmartBoxInfo.DataIsValid = true;
                    }
                    return objSmartBoxInfo;
                }
                catch (Exception ex)
                {
                    // The fallback instance carries no fields and leaves DataIsValid at its
                    // default.
                    return new SmartBoxInfo();
                }
            }

            private GPScoordinates ReadGPSData()
            {
                try
                {
                    string strRMC1;
                    string strGGA1;
                    // RMC sentences take priority over GGA. GGA1 is used only when RMC1 is
                    // missing, and "???" is the missing-key sentinel.
                    strGGA1 = objIniFileAccess.GetValue("GPS", "GGA1", "???", ReplaceList);
                    strRMC1 = objIniFileAccess.GetValue("GPS", "RMC1", "???", ReplaceList);
                    if ( strRMC1 != "???")
                    {
                        string strRMCActiveCnt;
                        // When COUNT is present, it selects a numbered RMC key. For example, COUNT
                        // "3" reads key "RMC3". RMC1 is the fallback when COUNT or that key is
                        // missing.
                        strRMCActiveCnt = objIniFileAccess.GetValue("GPS", "COUNT", "???", ReplaceList);
                        if ( strRMCActiveCnt != "???")
                        {
                            string strRMCDyn;
                            strRMCDyn = objIniFileAccess.GetValue("GPS", "RMC" + strRMCActiveCnt, "???", ReplaceList);
                            if ( strRMCDyn != "???")
                            {
                                return Converter.strRMC2GPS(strRMCDyn);
                            }
                            else
                            {
                                return Converter.strRMC2GPS(strRMC1);
                            }
                        }
                        else
                        {
                            return Converter.strRMC2GPS(strRMC1);
                        }
                    }
                    else if ( strGGA1 != "???")
                    {
                        // GGA1 is parsed only in the case where no RMC1 key exists.
                        return Converter.strGGA2GPS(strGGA1);
                    }
 
                    // Neither sentence is present, so empty coordinates are returned.
                    return new GPScoordinates();

                }
                catch(Exception ex)
                {
                    // Conversion errors are logged, and the caller still gets empty coordinates
                    // instead of an exception.
                    StaticLog.Write(ex);
                    return new GPScoordinates();
                }

                
            }


            /// <summary>
            /// The first four characters are read as two hex bytes, and their product is returned.
            /// For example, "0A14" gives X = 10 and Y = 20, so 200. Digits must be uppercase,
            /// because any character missing from the table makes IndexOf return -1. A string
            /// shorter than four characters throws.
            /// </summary>
            private int GetNextArraySize(string Hex)
            {
                string strHEX = "0123456789ABCDEF";
                int X_Val = strHEX.IndexOf(Hex.Substring(0, 1)) * 16 + strHEX.IndexOf(Hex.Substring(1, 1)) + 0;
                int Y_Val = strHEX.IndexOf(Hex.Substring(2, 1)) * 16 + strHEX.IndexOf(Hex.Substring(3, 1)) + 0;
                int Val = X_Val * Y_Val;
                return Val;
            }

            /// <summary>
            /// The result has the layout [ID, XNum, YNum, list items...]. For example, a list {5,
            /// 6} gives [ID, XNum, YNum, 5, 6]. Every list element must be a boxed int, or the cast
            /// throws InvalidCastException.
            /// </summary>
            private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
            {
                int[] vlist = new int[list.Count + 3];
                for (int i = 3; i <= list.Count + 2; i++)
                {
                    vlist[i] = (int)list[i - 3];
                }

                vlist[0] = ID;
                vlist[1] = XNum;
                vlist[2] = YNum;
                return vlist;
            }

            /// <summary>
            /// This uses the same two-byte hex parse as GetNextArraySize but returns only the first
            /// byte. For example, "0A14" gives 10.
            /// </summary>
            private int GetNextArrayXSize(string Hex)
            {
                string strHEX = "0123456789ABCDEF";
                int X_Val = strHEX.IndexOf(Hex.Substring(0, 1)) * 16 + strHEX.IndexOf(Hex.Substring(1, 1)) + 0;
                int Y_Val = strHEX.IndexOf(Hex.Substring(2, 1)) * 16 + strHEX.IndexOf(Hex.Substring(3, 1)) + 0;
                return X_Val;
            }
            /// <summary>
            /// This returns only the second byte of the four-character hex prefix. For example,
            /// "0A14" gives 20.
            /// </summary>
            private int GetNextArrayYSize(string Hex)
            {
                string strHEX = "0123456789ABCDEF";
                int X_Val = strHEX.IndexOf(Hex.Substring(0, 1)) * 16 + strHEX.IndexOf(Hex.Substring(1, 1)) + 0;
                int Y_Val = strHEX.IndexOf(Hex.Substring(2, 1)) * 16 + strHEX.IndexOf(Hex.Substring(3, 1)) + 0;
                return Y_Val;
            }
            /// <summary>
            /// Keys are read in sequence as "00001", "00002" and so on, formatted with D5. Reading
            /// stops at the first missing or empty key, so a gap ends the block even if later keys
            /// exist.
            /// </summary>
            private string ParseIntelHexString(string DataBlock)
            {
                int c = 1;
                string Intelhex;
                string Code = "";
                System.Text.StringBuilder Buffer = new System.Text.StringBuilder();
                do
                {
                    //read next intelhex line
                    Intelhex = objIniFileAccess.GetValue(DataBlock, c.ToString("D5"), "");
                    Intelhex = Intelhex.Trim();
                    if (Intelhex != "")
                    {
                        //check for valid intelhex line
                        if (Intelhex[0] == ':')
                        {
                            // In Intel HEX, chars 1–2 are the byte count, 3–6 the address, 7–8 the
                            // record type, and the data then runs up to a two-character checksum.
                            // Only data records of type "00" contribute, so end-of-file and
                            // address records are ignored.
                            Code = Intelhex.Substring(7, 2);
                            if (Code == "00")
                            {
                                // This drops the nine-character prefix and the two-character
                                // checksum. For example, ":020000001234B8" has length 15, and
                                // Substring(9, 4) yields "1234". The address field is ignored, so
                                // payloads are joined in key order only.
                                Buffer.Append(Intelhex.Substring(9, Intelhex.Length - 11));
                            }
                        }
                    }
                    c++;
                } while (!(Intelhex == ""));
                // The joined payload has no separators between records and is trimmed before it is
                // returned.
                return Buffer.ToString().Trim();
            }
            
            /// <summary>
            /// This returns true only for "01" after trimming. "1", "00" or any other text returns
            /// false.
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
            /// The mapping is: direct only gives OK, both flags give Warning, optional only gives
            /// Error, and neither flag falls through to the final Warning.
            /// </summary>
            private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
            {
                if ((DirectReceived == true) && (OptionalReceived == false))
                {
                    return VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.OK;                
                }
                else if ((DirectReceived == true))
                {
                    if (OptionalReceived == true)
                    {
                        return VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning;
                    }
                }
                else  if((DirectReceived == false))
                {
                    if (OptionalReceived == true)
                    {
                        return VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error;
                    }
                }
                return VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning;
            }

            /// <summary>
            /// Error is sticky, and Warning can only rise to Error. NotUsed never changes, and any
            /// state not listed here, such as NotAvailable, resets to OK. For example, OK followed
            /// by Warning gives Warning, then Error gives Error, and a later OK still gives Error.
            /// </summary>
            private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
            {
                ScourcerState tmpState = (ScourcerState)ActualState;
                switch (tmpState)
                {
                    case ScourcerState.Error:
                        return ScourcerState.Error;
                    case ScourcerState.Warning:
                        if (MessageState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error)
                        {
                            return ScourcerState.Error;
                        }
                        else
                        {
                            return ActualState;
                        }
                    case ScourcerState.OK:
                        if (MessageState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error)
                        {
                            return ScourcerState.Error;
                        }
                        else if (MessageState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning)
                        {
                            return ScourcerState.Warning;
                        }
                        else
                        {
                            return ScourcerState.OK;
                        }
                    case ScourcerState.NotUsed:
                        return ScourcerState.NotUsed;
                    default:
                        return ScourcerState.OK;
                }
            }


            /// <summary>
            /// A response is positive when its first byte equals the request's first byte plus 0x40
            /// and its second byte matches. For example, request "21 0F" with response "61 0F ..."
            /// passes, because 0x21 + 0x40 = 0x61.
            /// </summary>
            private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
            {
                try
                {
                    Response = Response.Trim();
                    Request = Request.Trim();

                    int byte2Request = Convert.ToInt32(Request.Trim().Substring(0, 2), 16);
                    int byte2Response = Convert.ToInt32(Response.Trim().Substring(0, 2), 16);
                    if ((byte2Request + 0x40) != byte2Response)
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }
                    else if (Request.Substring(3, 2) != Response.Substring(3, 2))
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }
                    return KWPResponseTyp.PositiveResponse;
                }
                catch (Exception ex)
                {
                    // A parse failure, such as non-hex text or a too-short string, shows a message
                    // box with the error text and stack trace, and the response counts as
                    // negative.
                    MessageBox.Show(ex.Message + ex.StackTrace);
                    return KWPResponseTyp.NegativeResponse;
                }
            }
        }
        #endregion


        #region "    EcuFile Parser 'DIWA3 E310 with kwp 1E' "

        internal partial class ECUfileParserDIWA3E310Format2
        {
            /// <summary>
            ///  INI-FILE-ACCESS OBJECT WITH THE CONTENT OF THE ECU-FILE
            /// </summary>
            private CIniFileAccess objIniFileAccess;
            /// <summary>
            ///  Use to remove characteres from values
            /// </summary>
            private List<string> mReplaceList;
            /// <summary>
            /// stores the HardwareTyp (E300 or SmartBoxMoblie)
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;
            /// <summary>
            /// Filename of the ECU-File which will be handled.
            /// </summary>
            private string strFilename = "";
            /// <summary>
            /// Handle raw data from FSM-Service and Scouring
            /// </summary>
            private KWP_DIWA3_E310_EcuEventDataField objEventMemoryRawData;
            /// <summary>
            /// Handle all Ident data per ID (value)
            /// </summary>
            private KWP_DIWA3_E310_EcuIdentDataField objIdentificationDataRaw;
            /// <summary>
            /// Handle all Ident data scaling (meaning of every value from Ident data)
            /// </summary>
            private KWP_DIWA3_E310_EcuIdentScalingDataField objIdentificationDataScalingList;
            /// <summary>
            /// Handle Runtime data
            /// </summary>
            private KWP_DIWA3_E310_ECURuntimeDataField objRuntimeData;
            /// <summary>
            /// Handle Wrong user attemps to use device
            /// </summary>
            private KWP_DIWA3_E310_ECUServiceDataField objServiceData;
            /// <summary>
            /// Handle all data from History stored in device (640 Bytes)
            /// </summary>
            private KWP_DIWA3_E310_ECUHistoryDataField objHistoryData;
            /// <summary>
            /// Handle all adaptiondata from FRAM
            /// </summary>
            private KWP_DIWA3_E310_ECUAdaptionDataField objAdaptionData;
            /// <summary>
            /// Handle all data readed from FSM-Service display value per box
            /// </summary>
            private KWP_DIWA3_E310_ECUScourcerDataField objScourcerData;
            /// <summary>
            /// Handle NRx SIDs 21 0F, 21 00 -21 03
            /// </summary>
            private KWP_DIWA3_E310_ECUSIDDataField objSIDData;
            /// <summary>
            /// Handle Intel-Hex File
            /// </summary>
            private KWP_DIWA3_E310_ECUDataSetDataField objDataSetData;
            /// <summary>
            /// Handle FRAM based on function from clsFRAM
            /// </summary>
            private FRAMData objFRAMData;
            /// <summary>
            /// Handle FramRaw data (decode operation from decoded value from FRAM to raw)
            /// </summary>
            private FramRawData RawData;
            /// <summary>
            /// Handle longitude and latitude stored in FRAM
            /// </summary>
            private GPScoordinates objGPS;
            /// <summary>
            /// Handle SmartBox based data store in FRAM
            /// </summary>
            private SmartBoxInfo objSmartBoxInfo;
            /// <summary>
            /// Message to show after nonvalid response from ecu
            /// </summary>
            private string strNotAvailableString = "n.a.";
            /// <summary>
            /// Initialise all Ecu-SubClasses
            /// </summary>
            /// <param name="Filename">Local access to a stored ecu-file</param>
            /// <param name="HardwareTyp">Identification hardware stored in file</param>
            public ECUfileParserDIWA3E310Format2(string Filename, ECUHardwareTyp HardwareTyp)
            {
                // strFilename must be set before LoadECUFile runs, because that method opens the
                // INI data from this path.
                strFilename = Filename;
                mHardwareTyp = HardwareTyp;
                LoadECUFile();
            }
            /// <summary>
            /// Initialise all Ecu-SubClasses
            /// </summary>
            /// <param name="Content">IniString  representation of a Ecu-File</param>
            /// <param name="HardwareTyp">Identification hardware stored in file</param>
            /// <param name="FilenameAlternativeText">strId in filename structure</param>
            public ECUfileParserDIWA3E310Format2(string Content, ECUHardwareTyp HardwareTyp, string FilenameAlternativeText)
            {
                // Here the INI data comes from the Content string, so strFilename only holds the
                // alternative text given by the caller.
                strFilename = FilenameAlternativeText;
                mHardwareTyp = HardwareTyp;
                LoadECUFile(Content);
            }
            /// <summary>
            /// Getting SmartBoxInfo from Ecu-File
            /// </summary>
            public SmartBoxInfo GetSmartBoxData()
            {
                // The getters return the objects built once during construction. Nothing is
                // re-read from the file after the constructor finishes.
                return objSmartBoxInfo;
            }
            /// <summary>
            /// Getting GPSscoordinates from Ecu-File
            /// </summary>
            public GPScoordinates GetGPSData()
            {
                return objGPS;
            }
            /// <summary>
            /// Getting FRAMdata from Ecu-File
            /// </summary>
            public FRAMData GetFRAMData()
            {
                return objFRAMData;
            }
            public KWP_DIWA3_E310_EcuEventDataField GetEventMemory()
            {
                return objEventMemoryRawData;
            }
            public KWP_DIWA3_E310_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }
            public KWP_DIWA3_E310_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return objIdentificationDataScalingList;
            }
            public KWP_DIWA3_E310_ECURuntimeDataField GetRuntimeData()
            {
                return objRuntimeData;
            }
            public KWP_DIWA3_E310_ECUServiceDataField GetServiceData()
            {
                return objServiceData;
            }
            public KWP_DIWA3_E310_ECUHistoryDataField GetHistoryData()
            {
                return objHistoryData;
            }
            public KWP_DIWA3_E310_ECUAdaptionDataField GetAdaptionData()
            {
                return objAdaptionData;
            }
            public KWP_DIWA3_E310_ECUScourcerDataField GetScourcerData()
            {
                return objScourcerData;
            }
            public KWP_DIWA3_E310_ECUSIDDataField GetSIDData()
            {
                return objSIDData;
            }
            public KWP_DIWA3_E310_ECUDataSetDataField GetDataSetData()
            {
                return objDataSetData;
            }

            /// <summary>
            /// Open Local Ecu-File, store IniFile in objIniFileAccess, load all SubClasses
            /// </summary>
            private void LoadECUFile()
            {
                // objIniFileAccess and mReplaceList are created first, and the readers below run
                // afterwards in a fixed order. Each result is stored in its field only as its
                // reader returns, so a reader that used a field filled later would find it still
                // null.
                objIniFileAccess = new CIniFileAccess(strFilename);
                mReplaceList = new List<string>();
                // The replace list holds "[", "]" and a double quote.
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add('"'.ToString());
                // The new FramRawData is replaced straight away by the result of GetFRAMSection
                // for the same file.
                RawData = new FramRawData();
                RawData = GetFRAMSection(strFilename, true);
                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                // The identification scaling list is filled before the scourcer data is read. The
                // DIWA5 ReadScourcerData above takes its CAN protocol type from the field with
                // this name.
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objRuntimeData = ReadRuntimeData();
                objServiceData = ReadServiceData();
                objHistoryData = ReadHistoryData();
                objAdaptionData = ReadAdaptionData();
                objScourcerData = ReadScourcerData();
                objSIDData = ReadSIDData();
                objDataSetData = ReadDataSetData();
                objFRAMData = ReadFRAMData();
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }
            /// <summary>
            /// Load Ecu-File from String, store IniFile in objIniFileAccess, load all SubClasses
            /// </summary>
            private void LoadECUFile(string Content)
            {
                // This is the string-based twin of the file loader. It builds the INI access from
                // Content with a false flag and runs the same readers in the same order.
                objIniFileAccess = new CIniFileAccess(Content, false);
                mReplaceList = new List<string>();
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add('"'.ToString());
                RawData = new FramRawData();
                // The FRAM section is taken from the Content string, with a third argument that
                // the file-based call does not pass.
                RawData = GetFRAMSection(Content, true, false);
                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objRuntimeData = ReadRuntimeData();
                objServiceData = ReadServiceData();
                objHistoryData = ReadHistoryData();
                objAdaptionData = ReadAdaptionData();
                objScourcerData = ReadScourcerData();
                objSIDData = ReadSIDData();
                objDataSetData = ReadDataSetData();
                objFRAMData = ReadFRAMData();
                objGPS = ReadGPSData();
                objSmartBoxInfo = ReadSmartBoxInfo();
            }


        }
        #endregion
    }
}
