/*
 * Parses sections of an INI-style ECU data file into typed result objects for two nested parser
 * classes. For the DIWA.3E310 Format1 parser it supplies readers that pull Intel-HEX data records
 * out of numbered keys (ParseIntelHexString). Those readers decode the sourcer block and rate each
 * message, collect SID request/response pairs and classify them with a KWP response rule, and read
 * FRAM, GPS and smartbox values, most of them falling back to a default object on failure. The
 * DiWa5H Format2 parser does all its parsing inside the constructor. LoadECUFile opens INI access
 * from a path or a content string, prepares the replace list and the raw FRAM split, then calls
 * the Read methods in a fixed order; the getters later return those cached results unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Converter;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// class to access all IECUFileManager standard functions.
    /// </summary>
    /// 
    public partial class ECUfileManager : IECUFileManager
    {


        #region ECUfileParserDIWA3E310Format1

        /// <summary>
        /// Parser für alle Versionen von DIWA.E310 Format1 Datendateien
        /// </summary>
        internal partial class ECUfileParserDIWA3E310Format1
        {

            #region Parser Engine

            #region Scorcer

            /// <summary>
            /// Decodes the hex string from section DataBlock10 into sourcer messages and one
            /// overall state. The result depends on three things: whether the block is empty (then
            /// the hardware type decides), whether the header is accepted, and the "BF" value from
            /// objIdentificationDataScalingList, which must already be filled when this runs. Any
            /// exception, such as a Substring past the end of a too-short block, returns an
            /// invalid, unavailable object with Messages set to null.
            /// </summary>
            private KWP_DIWA3_E310_ECUScourcerDataField ReadScourcerData()
            {
                try
                {
                    KWP_DIWA3_E310_ECUScourcerDataField objScourcerData = new KWP_DIWA3_E310_ECUScourcerDataField();

                    String strScourcerData = this.ParseIntelHexString("DataBlock10");
                    // An empty block counts as an error only for E300_1 hardware, which gets
                    // DataIsAvailable true, DataIsValid false and ECUFileDataEmpty. Every other
                    // hardware type gets a valid result with the sourcer marked NotUsed.
                    if (strScourcerData == "")
                    {
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            objScourcerData.DataIsAvailable = true;
                            objScourcerData.DataIsValid = false;
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            objScourcerData.ErrorCode = SubClasses.ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            //Für PASi war Sourcer-Info nicht vorhanden und nicht notwendig.

                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.ScourcerState = ScourcerState.NotUsed;
                        }
                        return objScourcerData;
                    }

                    // The header is four fields of four hex characters each, at offsets 0, 4, 8
                    // and 12: id, length, version and entry count. Each field is read with the
                    // little-endian option.
                    int iblockid = Converter.strHex2Int32(strScourcerData.Substring(0, 4), Endian.little);
                    int iblocklength = Converter.strHex2Int32(strScourcerData.Substring(4, 4), Endian.little);
                    int iblockversion = Converter.strHex2Int32(strScourcerData.Substring(8, 4), Endian.little);
                    int iblockentries = Converter.strHex2Int32(strScourcerData.Substring(12, 4), Endian.little);
                    // The block is accepted only if its id equals 4711 and it lists 1 to 99
                    // entries. Anything else falls to the else branch and yields a valid but
                    // unavailable result with Messages set to null and state NotUsed.
                    if ((iblockid == 4711) && (iblockentries > 0) && (iblockentries < 100))
                    {
                        //Den blockdaten enthalten einen korrekten Block

                        ScourcerState ActualScourcerState = ScourcerState.OK;

                        // -1 means no usable "BF" value: the scaling list is invalid, has no "BF"
                        // identifier, or its value fails Convert.ToInt32. If several "BF" entries
                        // exist, the last one in the list wins because the loop does not stop at
                        // the first match.
                        int iSourceScourcer = -1;

                        //Scourcer-Art holen
                        if (objIdentificationDataScalingList.DataIsValid)
                        {
                            foreach (KWP_IdentDataScalingValue objData in objIdentificationDataScalingList.ScalingList)
                            {
                                if (objData.Identifier == "BF")
                                {
                                    try
                                    {
                                        iSourceScourcer = Convert.ToInt32(objData.Value);
                                    }
                                    catch
                                    {
                                        iSourceScourcer = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            iSourceScourcer = -1;
                        }

                        //Standard Value
                        bool ScourcerIstStandardWert = true;

                        //Einzelne Nachrichten aus dem Hex-String lesen
                        for (int iNrOfMSg = 1; iNrOfMSg <= iblockentries; iNrOfMSg++)
                        {
                            // Each message takes 16 hex characters after the 16-character header,
                            // but only the first 15 are read. With 3 entries the messages start at
                            // 16, 32 and 48, so the string must hold at least 63 characters,
                            // otherwise Substring throws and the outer catch returns the invalid
                            // object.
                            int MessageStartIndex = 16 + 16 * (iNrOfMSg - 1);
                            int MessageBlockLength = 15;
                            string strSingleMessageData = strScourcerData.Substring(MessageStartIndex, MessageBlockLength);

                            ScourcerDataValue objScourcerMessage = new ScourcerDataValue();

                            // Message layout in two-character fields: offset 0 IDKey, 2 data-set
                            // source address, 4 direct-received flag, 6, 8 and 10 the three source
                            // address ids, 12 optional-received flag.
                            objScourcerMessage.IDKey = Converter.strHex2Int32(strSingleMessageData.Substring(0, 2),
                                Endian.little, false);

                            objScourcerMessage.SrcAdressDataSet = Converter.strHex2Int32(strSingleMessageData.Substring(2, 2),
                                Endian.little, false);

                            objScourcerMessage.MessageDirectReceived = ScourcerMessageReceived(strSingleMessageData.Substring(4, 2));

                            objScourcerMessage.SrcAddressId1 = Converter.strHex2Int32(strSingleMessageData.Substring(6, 2),
                                Endian.little, false);
                            objScourcerMessage.SrcAddressId2 = Converter.strHex2Int32(strSingleMessageData.Substring(8, 2),
                                Endian.little, false);
                            objScourcerMessage.SrcAddressId3 = Converter.strHex2Int32(strSingleMessageData.Substring(10, 2),
                                Endian.little, false);
                            objScourcerMessage.MessageOptionalReceived = ScourcerMessageReceived(strSingleMessageData.Substring(12, 2));

                            //Status neuer Nachricht ermitteln
                            objScourcerMessage.MessageState = ScourcerMessageState(objScourcerMessage.MessageDirectReceived, objScourcerMessage.MessageOptionalReceived);

                            //schlechtesten Status aktueller Nachricht ermitteln
                            ActualScourcerState = WorstScourcerState(ActualScourcerState, objScourcerMessage.MessageState);


                            objScourcerData.Messages.Add(objScourcerMessage);

                            // A received flag set in any message marks the block as carrying real
                            // data. If no message has either flag, the block counts as default
                            // values.
                            if (objScourcerMessage.MessageDirectReceived || objScourcerMessage.MessageOptionalReceived)
                            {
                                ScourcerIstStandardWert = false;
                            }
                        }

                        // Outcome by "BF" value. Non-negative and not 3 gives SAE with the
                        // aggregated state when any message was received, else Unknown and
                        // NotAvailable. Exactly 3 gives IES and NotUsed whatever the messages say.
                        // -1 gives Unknown and NotAvailable. Example: "BF" = 1 with message states
                        // OK then Warning gives SAE and Warning. The decoded messages stay in
                        // Messages in all three branches.
                        if (iSourceScourcer >= 0 && iSourceScourcer != 3)
                        {
                            if (!ScourcerIstStandardWert)
                            {
                                objScourcerData.CANProtocol = CANProtocol.SAE;
                                objScourcerData.DataIsAvailable = true;
                                objScourcerData.DataIsValid = true;
                                objScourcerData.ScourcerState = ActualScourcerState;
                            }
                            else
                            {
                                //Für PASi war Sourcer-Info nicht vorhanden und auch nicht notwendig.
                                objScourcerData.CANProtocol = CANProtocol.Unknown;
                                objScourcerData.DataIsAvailable = false;
                                objScourcerData.DataIsValid = true;
                                objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                            }
                        }
                        else if (iSourceScourcer == 3)
                        {
                            objScourcerData.CANProtocol = CANProtocol.IES;
                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.ScourcerState = ScourcerState.NotUsed;

                        }
                        else
                        {
                            objScourcerData.CANProtocol = CANProtocol.Unknown;
                            objScourcerData.DataIsAvailable = false;
                            objScourcerData.DataIsValid = true;
                            objScourcerData.ScourcerState = ScourcerState.NotAvailable;
                        }
                        return objScourcerData;
                    }
                    else
                    {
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
                    return new KWP_DIWA3_E310_ECUScourcerDataField()
                    {
                        DataIsValid = false,
                        CANProtocol = CANProtocol.Unknown,
                        Messages = null,
                        ScourcerState = ScourcerState.NotAvailable,
                        DataIsAvailable = false
                    };
                }
            }



            #endregion


            #region SID-Daten

            /// <summary>
            /// Collects each entry of INI section "SID" whose key contains "SID_" as a
            /// request/response pair. The key becomes the request text: "SID_1A_90" turns into "
            /// 1A_90", then " 1A 90", then "1A 90". The trimmed value is the response, and
            /// CheckKWPResponseTyp classifies the pair. An exception anywhere discards every pair
            /// gathered so far and returns an object with DataIsValid false.
            /// </summary>
            private KWP_DIWA3_E310_ECUSIDDataField ReadSIDData()
            {
                try
                {
                    KWP_DIWA3_E310_ECUSIDDataField objSIDData = new KWP_DIWA3_E310_ECUSIDDataField();

                    List<IniItem> SIDValueList = objIniFileAccess.GetAllValues("SID");
                    foreach (IniItem objIniItem in SIDValueList)
                    {
                        // IndexOf accepts "SID_" anywhere in the key, not only as a prefix. Keys
                        // without it are skipped silently.
                        if (objIniItem.Key.IndexOf("SID_") >= 0)
                        {
                            KWP_LIDDataValue objSIDValue = new KWP_LIDDataValue();
                            string strKey = objIniItem.Key;
                            strKey = strKey.Replace("SID_", " ");
                            strKey = strKey.Replace("_", " ");
                            strKey = strKey.Trim();

                            objSIDValue.Request = strKey.Trim();
                            objSIDValue.Response = objIniItem.Value.Trim();
                            objSIDValue.ResponseTyp = CheckKWPResponseTyp(objSIDValue.Response, objSIDValue.Request);

                            objSIDData.SIDValues.Add(objSIDValue);
                        }
                    }

                    // DataIsValid is true even when the section is missing or yields no pairs, as
                    // long as nothing threw.
                    objSIDData.DataIsValid = true;

                    return objSIDData;
                }
                catch
                {
                    return new KWP_DIWA3_E310_ECUSIDDataField() { DataIsValid = false };
                }

            }

            #endregion



            #region Datadatei

            /// <summary>
            /// Returns the concatenated data records of section DataBlock2 as one trimmed hex
            /// string. An empty result is marked invalid with ECUFileDataEmpty. This method has no
            /// catch, so an exception from ParseIntelHexString reaches its caller. One such case is
            /// a ':' record shorter than 11 characters.
            /// </summary>
            private KWP_DIWA3_E310_ECUDataSetDataField ReadDataSetData()
            {
                KWP_DIWA3_E310_ECUDataSetDataField objDataSetData = new KWP_DIWA3_E310_ECUDataSetDataField();

                String strDataSetData = this.ParseIntelHexString("DataBlock2");
                strDataSetData = strDataSetData.Trim();

                if (strDataSetData != "")
                {
                    objDataSetData.IntelHex = strDataSetData;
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

            #endregion
            #region FRAM-Block

            /// <summary>
            /// Copies the whole FRAM text from RawData, which must be set before this runs.
            /// DataIsAvailable is true in both branches. When RawData.bFileIsOK is false, only
            /// DataIsValid is cleared and CompleteFRAM keeps its default.
            /// </summary>
            private FRAMData ReadFRAMData()
            {
                FRAMData objFRAMData = new FRAMData();

                if (RawData.bFileIsOK)
                {
                    objFRAMData.CompleteFRAM = RawData.strCompleteFRAM;
                    objFRAMData.DataIsAvailable = true;
                    objFRAMData.DataIsValid = true;
                }
                else
                {
                    objFRAMData.DataIsAvailable = true;
                    objFRAMData.DataIsValid = false;
                }

                return objFRAMData;
            }

            #endregion


            #region GPS

            /// <summary>
            /// Picks one NMEA sentence from section GPS and converts it, using "???" as the marker
            /// for a missing key. An RMC sentence is preferred. When RMC1 exists and COUNT is
            /// present, the key "RMC" plus COUNT is tried first (COUNT "5" reads RMC5), falling
            /// back to RMC1. GGA1 is used only when RMC1 is absent. With neither, or on any
            /// exception including a failed conversion, an empty GPScoordinates is returned.
            /// </summary>
            private GPScoordinates ReadGPSData()
            {
                try
                {
                    String strGGA1 = objIniFileAccess.GetValue("GPS", "GGA1", "???", mReplaceList);
                    String strRMC1 = objIniFileAccess.GetValue("GPS", "RMC1", "???", mReplaceList);

                    if (strRMC1 != "???")
                    {
                        String strCount = objIniFileAccess.GetValue("GPS", "COUNT", "???", mReplaceList);
                        if (strCount != "???")
                        {
                            String strRMCx = objIniFileAccess.GetValue("GPS", "RMC" + strCount, "???", mReplaceList);
                            if (strRMCx != "???")
                            {
                                return Converter.strRMC2GPS(strRMCx);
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
                    else if (strGGA1 != "???")
                    {
                        return Converter.strGGA2GPS(strGGA1);
                    }
                    else
                    {
                        return new GPScoordinates();
                    }
                }
                catch
                {
                    return new GPScoordinates();
                }
            }

            #endregion

            #region Smartboxinformation

            /// <summary>
            /// Reads section SmartBoxInfo only if it exists; otherwise it returns a new object with
            /// DataIsValid left at its default. Vehicle and VIN are stored as read, defaulting to
            /// Constants.strNotAvailable, while the other fields are set only when their keys are
            /// present. DataIsValid becomes true only after every read has succeeded.
            /// </summary>
            private SmartBoxInfo ReadSmartBoxInfo()
            {
                try
                {
                    SmartBoxInfo objSmartBoxInfo = new SmartBoxInfo();

                    if (objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {

                        objSmartBoxInfo.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        objSmartBoxInfo.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);

                        //Werte in Int umwandeln und speichern
                        String strSmartBoxInfo = "";
                        // Version, iAxle, rDyn and Mileage go through Convert.ToInt32, so a
                        // non-numeric value throws. The catch then returns a fresh SmartBoxInfo,
                        // dropping every value read before the failure.
                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "Version", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.Version = Convert.ToInt32(strSmartBoxInfo);

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.Axle = Convert.ToInt32(strSmartBoxInfo);

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.DynamicTyreRadius = Convert.ToInt32(strSmartBoxInfo);

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.IMEI = strSmartBoxInfo;

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.Mileage = Convert.ToInt32(strSmartBoxInfo);

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "Platform", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.Platform = strSmartBoxInfo;

                        strSmartBoxInfo = objIniFileAccess.GetValue("SmartBoxInfo", "Ident00", VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable, mReplaceList);
                        if (strSmartBoxInfo != VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable)
                            objSmartBoxInfo.PhoneIdent = strSmartBoxInfo;
                        objSmartBoxInfo.DataIsValid = true;
                    }
                    return objSmartBoxInfo;
                }
                catch
                {
                    return new SmartBoxInfo();
                }

            }

            #endregion


            #endregion




            #region Array-Handling

            /// <summary>
            /// Reads the first four characters as two hex bytes, X and Y, and returns X*Y. Example:
            /// "0A03" gives X = 0*16+10 = 10 and Y = 0*16+3 = 3, so the size is 30. The lookup
            /// string holds only upper-case digits, so a lower-case character gives IndexOf -1:
            /// "0a03" yields X = -1 and size -3. Fewer than four characters make Substring throw.
            /// </summary>
            private Int32 GetNextArraySize(String Hex)
            {
                String strStandard = "0123456789ABCDEF";

                //Umwandeln Hex in dezimale x-Werte X*Y

                int X = strStandard.IndexOf(Hex.Substring(0, 1)) * 16 + strStandard.IndexOf(Hex.Substring(1, 1));
                int Y = strStandard.IndexOf(Hex.Substring(2, 1)) * 16 + strStandard.IndexOf(Hex.Substring(3, 1));

                int ASize = X * Y;

                return ASize;
            }

            /// <summary>
            /// Builds an array laid out as [ID, XNum, YNum, list items...], so its length is
            /// list.Count + 3. Each item is unboxed with (int), so an element that is not a boxed
            /// int throws InvalidCastException. With ID 7, sizes 2 and 3 and list {1,2,3,4,5,6},
            /// the result is {7,2,3,1,2,3,4,5,6}.
            /// </summary>
            private Int32[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
            {
                int[] iTemp = new int[list.Count + 3];

                for (int Index = 3; Index <= (list.Count + 2); Index++)
                {
                    iTemp[Index] = (int)list[Index - 3];
                }

                iTemp[0] = ID;
                iTemp[1] = XNum;
                iTemp[2] = YNum;

                return iTemp;
            }


            /// <summary>
            /// Uses the same decoding as GetNextArraySize but returns only X, the value of the
            /// first two hex characters; "0A03" gives 10.
            /// </summary>
            private Int32 GetNextArrayXSize(String Hex)
            {
                String strStandard = "0123456789ABCDEF";

                //Umwandeln Hex in dezimale x-Werte X*Y

                int X = strStandard.IndexOf(Hex.Substring(0, 1)) * 16 + strStandard.IndexOf(Hex.Substring(1, 1));
                int Y = strStandard.IndexOf(Hex.Substring(2, 1)) * 16 + strStandard.IndexOf(Hex.Substring(3, 1));

                return X;
            }

            /// <summary>
            /// Uses the same decoding as GetNextArraySize but returns only Y, the value of
            /// characters three and four; "0A03" gives 3.
            /// </summary>
            private int GetNextArrayYSize(String Hex)
            {
                String strStandard = "0123456789ABCDEF";

                //Umwandeln Hex in dezimale x-Werte X*Y

                int X = strStandard.IndexOf(Hex.Substring(0, 1)) * 16 + strStandard.IndexOf(Hex.Substring(1, 1));
                int Y = strStandard.IndexOf(Hex.Substring(2, 1)) * 16 + strStandard.IndexOf(Hex.Substring(3, 1));

                return Y;
            }
            #endregion


            /// <summary>
            /// Reads the keys "00001", "00002" and so on (five digits, zero-padded) of the given
            /// section until one returns empty. A gap in the numbering therefore ends the scan and
            /// later records are ignored, and a missing section gives "". Lines not starting with
            /// ':' are skipped without stopping the loop. Of the Intel-HEX records, only type "00"
            /// data records contribute; other record types are skipped.
            /// </summary>
            private String ParseIntelHexString(String DataBlock)
            {
                int i = 1;
                String x = "";
                String Datensatz = "";

                StringBuilder sb = new StringBuilder();

                do
                {
                    x = objIniFileAccess.GetValue(DataBlock, i.ToString("D5"), "");
                    x = x.Trim();
                    if ((x != "") && (x[0] == ':'))
                    {
                        // Characters 7 and 8 hold the record type, after ':' (1 character), the
                        // byte count (2) and the address (4). A ':' line shorter than 11
                        // characters makes this Substring or the one below throw.
                        Datensatz = x.Substring(7, 2);

                        if (Datensatz == "00") //--- Data
                        {
                            // Strips the 9-character prefix and the 2-character checksum. For a
                            // 19-character record made of ":04000000", then "01020304", then two
                            // checksum characters, Substring(9, 8) yields "01020304".
                            sb.Append(x.Substring(9, x.Length - 11));
                        }
                    }

                    i++;
                }
                while (x != "");

                return sb.ToString().Trim();
            }



            #region Protected Subfunctions

            /// <summary>
            /// ECU Nachricht empfangen?
            /// </summary>
            /// <param name="Value">Hex - Kodierte Nachrichtexistenz</param>
            /// <returns>True - Nachricht Empfangen, False Nachricht nicht empfangen</returns>
            private bool ScourcerMessageReceived(String Value)
            {
                // Only the exact text "01" after trimming counts as received. Values such as "1",
                // "02" or "FF" all give false.
                Value = Value.Trim();

                if (Value == "01")
                {
                    // TRUE               
                    return true;
                }
                else
                {
                    // FALSE
                    return false;
                }
            }

            /// <summary>
            /// Berechnet den Nachrichtenstatus basierend auf Direct und Optional -  MessageReceived
            /// </summary>
            /// <param name="DirectReceived"></param>
            /// <param name="OptionalReceived"></param>
            /// <returns></returns>
            private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
            {

                // Direct only is OK, both is Warning, optional only is Error, and neither is
                // Warning. An optional-only reception therefore ranks worse than no reception at
                // all.
                if ((DirectReceived) && (!OptionalReceived))
                {
                    return SubClasses.ScourcerMessageState.OK;
                }
                else if ((DirectReceived) && (OptionalReceived))
                {
                    return SubClasses.ScourcerMessageState.Warning;
                }
                else if ((!DirectReceived) && (OptionalReceived))
                {
                    return SubClasses.ScourcerMessageState.Error;
                }
                else // (!DirectReceived) && (!OptionalReceived)
                {
                    return SubClasses.ScourcerMessageState.Warning;
                }
            }

            /// <summary>
            /// Berechnet den Scourcer-Status basierend auf ActualState und MessageState
            /// Neuer MessageState wird mit dem ActualState verglichen, der schlechtere ist das Ergebnis
            /// </summary>
            /// <param name="ActualState">letzter ScourcerMessageState</param>
            /// <param name="MessageState">neuer Nachrichten-State mit dem man vergleichen will</param>
            /// <returns>ScourcerMessageState mit dem höchsten Fehlerstatus zwischen beiden</returns>
            private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
            {
                ScourcerState ScourcerMessageState = ActualState;

                // Folds one message state into the running block state. Error and NotUsed never
                // change once reached. Warning only moves to Error, and OK takes the message's
                // state. Any other current state, such as NotAvailable, hits the default and
                // returns OK regardless of the message. ReadScourcerData starts from OK, so
                // messages OK, Warning, OK, Error run the state through OK, Warning, Warning,
                // Error.
                switch (ActualState)
                {
                    case ScourcerState.Error:
                        {
                            return ScourcerState.Error;
                        }
                    case ScourcerState.Warning:
                        {
                            if (MessageState == SubClasses.ScourcerMessageState.Error)
                                return ScourcerState.Error;
                            else
                                return ActualState;
                        }
                    case ScourcerState.OK:
                        {
                            if (MessageState == SubClasses.ScourcerMessageState.Error)
                                return ScourcerState.Error;
                            else if (MessageState == SubClasses.ScourcerMessageState.Warning)
                                return ScourcerState.Warning;
                            else
                                return ScourcerState.OK;
                        }
                    case ScourcerState.NotUsed:
                        {
                            return ScourcerState.NotUsed;
                        }
                    default:
                        {
                            return ScourcerState.OK;
                        }
                }
            }

            /// <summary>
            /// Überprüft daten ab Offset11 gegen Offset1
            /// 
            /// Wenn Request + 0x40 != Response, ist die Response Negative
            /// Wenn Request + 0x40 = Response und die Folgebytes übereinstimmen, ist die Response Positive
            /// </summary>
            /// <param name="Response"></param>
            /// <param name="Request"></param>
            /// <returns></returns>
            private KWPResponseTyp CheckKWPResponseTyp(String Response, String Request)
            {
                try
                {
                    // Compares only the first two bytes, read as hex pairs at characters 0-1 and
                    // 3-4, so both strings must be space-separated hex such as "1A 90".
                    Response = Response.Trim();
                    Request = Request.Trim();

                    // A positive reply has a first byte equal to the request plus 0x40 and the
                    // same second byte. Request "1A 90" with response "5A 90 01" gives 0x1A+0x40 =
                    // 0x5A, then "90" equals "90", so the result is positive. Response "7F 1A 12"
                    // fails the first test. Anything that throws, including a request shorter than
                    // five characters such as "10", returns NegativeResponse.
                    int intRequest = Convert.ToInt32(Request.Substring(0, 2), 16);
                    int intResponse = Convert.ToInt32(Response.Substring(0, 2), 16);
                    if (intRequest + 0x40 != intResponse)
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }

                    if (Request.Substring(3, 2) != Response.Substring(3, 2))
                    {
                        return KWPResponseTyp.NegativeResponse;
                    }
                    else
                    {
                        return KWPResponseTyp.PositiveResponse;
                    }
                }
                catch
                {
                    return KWPResponseTyp.NegativeResponse;
                }
            }



            #endregion
        }
        #endregion

        #region ECUfileParserDIWA5HFormat2

        /// <summary>
        /// Parser für alle DiWa5H und DIWA.3E310 Format2 Datendateien
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat2
        {
            #region OwnVariables

            /// <summary>
            ///Handle auf Inifile
            /// </summary>
            private CIniFileAccess objIniFileAccess;
            /// <summary>
            /// Filled by LoadECUFile with the characters "[", "]" and a double quote before any
            /// Read method runs, and not changed afterwards in the code here.
            /// </summary>
            private List<string> mReplaceList;
            /// <summary>
            /// Hardware type passed to the constructor. In the Format1 sourcer reader above, the
            /// matching field decides whether an empty sourcer block counts as an error (only for
            /// E300_1).
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;

            /// <summary>
            /// Name der ECU-file
            /// </summary>
            private string strFilename = "";
            private string strNotAvailableString = "n.a.";

            //Private Structuren zur Datenablage der einzelnen Blöcke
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
            private FRAMData objFRAMData;
            /// <summary>
            /// FRAM split produced by GetFRAMSection. It is assigned in LoadECUFile before any of
            /// the Read calls.
            /// </summary>
            private FramRawData RawData;
            private GPScoordinates objGPS;
            private SmartBoxInfo objSmartBoxInfo;


            #endregion

            /// <summary>
            /// Parses the file at the given path completely during construction. The getters only
            /// return what LoadECUFile stored, so later changes to the file are not seen by this
            /// instance.
            /// </summary>
            public ECUfileParserDIWA5HFormat2(String Filename, ECUHardwareTyp HardwareTyp)
            {

                this.strFilename = Filename;
                this.mHardwareTyp = HardwareTyp;

                LoadECUFile();

            }

            /// <summary>
            /// Parses INI text passed in content instead of a path. FilenameAlternativeText is
            /// stored in strFilename only as a name; the content overload of LoadECUFile never
            /// opens it.
            /// </summary>
            public ECUfileParserDIWA5HFormat2(string content, ECUHardwareTyp HardwareTyp, String FilenameAlternativeText)
            {

                this.strFilename = FilenameAlternativeText;
                this.mHardwareTyp = HardwareTyp;

                LoadECUFile(content);

            }




            #region Public Interface Methods

            /// <summary>
            /// Holt Smartbox Informationen
            /// </summary>
            /// <returns></returns>
            public SmartBoxInfo GetSmartBoxData()
            {
                // Like every getter in this region, returns the value cached during construction
                // without re-reading anything.
                return this.objSmartBoxInfo;
            }

            /// <summary>
            /// Holt GPS Daten
            /// </summary>
            /// <returns></returns>
            public GPScoordinates GetGPSData()
            {
                return this.objGPS;
            }
            /// <summary>
            /// Holt FRAM Raw-Daten
            /// </summary>
            /// <returns></returns>
            public FRAMData GetFRAMData()
            {
                return this.objFRAMData;
            }

            /// <summary>
            /// Holt Eventspeicher-Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_EcuEventDataField GetEventMemory()
            {
                return this.objEventMemoryRawData;
            }

            /// <summary>
            /// Holt Identifikationdaten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_EcuIdentDataField GetIdentificationData()
            {

                return this.objIdentificationDataRaw;
            }

            /// <summary>
            /// Holt Identifikation scaling Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return this.objIdentificationDataScalingList;

            }

            /// <summary>
            /// Holt Runtime Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_ECURuntimeDataField GetRuntimeData()
            {
                return this.objRuntimeData;
            }

            /// <summary>
            /// Holt Service Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_ECUServiceDataField GetServiceData()
            {
                return this.objServiceData;

            }

            /// <summary>
            /// Holt Histoirydaten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_ECUHistoryDataField GetHistoryData()
            {

                return this.objHistoryData;
            }

            /// <summary>
            /// Holt Anpassungswerte
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5H_ECUAdaptionDataField GetAdaptionData()
            {
                return this.objAdaptionData;
            }

            /// <summary>
            /// Holt Scourcer Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_ECUScourcerDataField GetScourcerData()
            {
                return this.objScourcerData;
            }

            /// <summary>
            /// Holt SID - Daten
            /// </summary>
            /// <returns></returns>
            public KWP_DIWA5_ECUSIDDataField GetSIDData()
            {
                return this.objSIDData;
            }

            public KWP_DIWA5_ECUDataSetDataField GetDataSetData()
            {
                return objDataSetData;
            }
            #endregion

            #region Procedes

            private void LoadECUFile()
            {
                // The INI reader and the replace list are set up first, and the Read calls then
                // run in the fixed order below.
                this.objIniFileAccess = new CIniFileAccess(this.strFilename);

                this.mReplaceList = new List<string>();
                this.mReplaceList.Add("[");
                this.mReplaceList.Add("]");
                this.mReplaceList.Add('"'.ToString()); //REplace " Zeichen

                //RAW Datenfile zerlegen und Zerlegung zeitweilig bereitstellen
                RawData = new FramRawData();
                // The FramRawData created on the line above is replaced right away by the result
                // of GetFRAMSection on the same path.
                RawData = GetFRAMSection(strFilename, true);

                this.objEventMemoryRawData = ReadEventMemory();

                this.objIdentificationDataRaw = ReadIdentdata();
                // The scaling list is stored before ReadScourcerData runs. The Format1 sourcer
                // reader in this file looks up the "BF" entry in its scaling list field, so the
                // order of these calls matters.
                this.objIdentificationDataScalingList = ReadIdentDataScaling();

                this.objRuntimeData = ReadRuntimeData();

                this.objServiceData = ReadServiceData();

                this.objHistoryData = ReadHistoryData();

                this.objAdaptionData = ReadAdaptionData();

                this.objScourcerData = ReadScourcerData();

                this.objSIDData = ReadSIDData();

                this.objDataSetData = ReadDataSetData();

                this.objFRAMData = ReadFRAMData();

                this.objGPS = ReadGPSData();

                this.objSmartBoxInfo = ReadSmartBoxInfo();


            }


            private void LoadECUFile(string content)
            {
                // Follows the same steps as the path overload, except that the INI reader and the
                // FRAM split work on the content string. Both overloads must keep the same Read
                // calls in the same order.
                this.objIniFileAccess = new CIniFileAccess(content,false);
                   
                this.mReplaceList = new List<string>();
                this.mReplaceList.Add("[");
                this.mReplaceList.Add("]");
                this.mReplaceList.Add('"'.ToString()); //REplace " Zeichen

                //RAW Datenfile zerlegen und Zerlegung zeitweilig bereitstellen
                RawData = new FramRawData();
                RawData = GetFRAMSection(content, true, false);

                this.objEventMemoryRawData = ReadEventMemory();

                this.objIdentificationDataRaw = ReadIdentdata();
                this.objIdentificationDataScalingList = ReadIdentDataScaling();

                this.objRuntimeData = ReadRuntimeData();

                this.objServiceData = ReadServiceData();

                this.objHistoryData = ReadHistoryData();

                this.objAdaptionData = ReadAdaptionData();

                this.objScourcerData = ReadScourcerData();

                this.objSIDData = ReadSIDData();

                this.objDataSetData = ReadDataSetData();

                this.objFRAMData = ReadFRAMData();

                this.objGPS = ReadGPSData();

                this.objSmartBoxInfo = ReadSmartBoxInfo();
            }

            #endregion

        }

        #endregion

    }

}
