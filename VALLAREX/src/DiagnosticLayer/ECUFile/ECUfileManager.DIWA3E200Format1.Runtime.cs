/*
 * Decodes runtime values, GPS coordinates and a SmartBoxInfo block from the INI-style ECU file
 * held in objIniFileAccess, passing mReplaceList to the lookups that take one. ReadRuntimeData
 * first gathers the Intel HEX data records of one section through ParseIntelHexString. It then
 * cuts that hex text into little-endian integers at each field's byte position. ReadGPSData and
 * ReadSmartBoxInfo read plain keys and treat their default value as a missing key. All three catch
 * every exception and return a fallback object, and the matrix-size helpers read a four-digit hex
 * header as two one-byte dimensions.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager
    {
        /// <summary>
        /// Manages an ECU-File in Format1: *.EPR/*.ERR
        /// </summary>
        internal partial class ECUfileParserDIWA3E200Format1
        {
            #region local declarations

            /// <summary>
            /// Returns ECUFileDataEmpty when the decoded block is not exactly 768 hex characters
            /// and ECUFileDataCorrupt when any step throws. Otherwise it returns a result marked
            /// valid, even if some of its single fields are flagged invalid.
            /// </summary>
            private SubClasses.KWP_DIWA3_E200_EcuRuntimeDataField ReadRuntimeData()
            {
                try
                {
                    var data = new SubClasses.KWP_DIWA3_E200_EcuRuntimeDataField();

                    var dataBlockFromIniFile = ParseIntelHexString("E200BDS");
                    dataBlockFromIniFile = dataBlockFromIniFile.Trim();
                    var sum = dataBlockFromIniFile.Length;
                    // Only an exact length of 768 is accepted; a shorter or longer block,
                    // including an empty one, returns an invalid result before any field is
                    // sliced.
                    if (sum != 768)
                    {
                        data = new SubClasses.KWP_DIWA3_E200_EcuRuntimeDataField();
                        data.DataIsValid = false;
                        data.ErrorCode = SubClasses.ErrorHandling.ECUFileDataEmpty;
                        return data;
                    }
                    // Each byte is two hex characters, so byte offsets and lengths are doubled: a
                    // field at Position 10 with Length 2 reads characters 20 to 23, interpreted
                    // little-endian.
                    var idx1 = Converter.strHex2Int32(
                        dataBlockFromIniFile.Substring((int)data.DataFields[3].Position * 2,
                                                       (int)data.DataFields[3].Length * 2),
                        Endian.little);
                    var idx2 = Converter.strHex2Int32(
                        dataBlockFromIniFile.Substring((int)data.DataFields[65].Position * 2,
                                                       (int)data.DataFields[65].Length * 2),
                        Endian.little);
                    var idx3 = Converter.strHex2Int32(
                        dataBlockFromIniFile.Substring((int)data.DataFields[85].Position * 2,
                                                       (int)data.DataFields[85].Length * 2),
                        Endian.little);
                    var idx4 = Converter.strHex2Int32(
                        dataBlockFromIniFile.Substring((int)data.DataFields[101].Position * 2,
                                                       (int)data.DataFields[101].Length * 2),
                        Endian.little);
                    // lastItem becomes the highest of keys 65, 85 and 101 whose value equals field
                    // 3's value, or stays 3 if none match; the checks are independent, so a later
                    // match overrides an earlier one. Example: idx1=5, idx2=5, idx3=7, idx4=9
                    // gives 65, while idx4=5 would give 101.
                    var lastItem = 3;
                    if (idx2 == idx1)
                        lastItem = 65;
                    if (idx3 == idx1)
                        lastItem = 85;
                    if (idx4 == idx1)
                        lastItem = 101;

                    // Every field is decoded, including those past lastItem; those keep their
                    // decoded value but are flagged invalid.
                    foreach (var item in data.DataFields)
                    {
                        item.Value.Value = Converter.strHex2Int32(
                            dataBlockFromIniFile.Substring((int)item.Value.Position * 2,
                                                           (int)item.Value.Length * 2),
                            Endian.little, false);
                        if (item.Key <= lastItem)
                            item.Value.DataIsValid = true;
                        else
                            item.Value.DataIsValid = false;

                        // The sentinel check comes after the range check and overrides it: a field
                        // within range still becomes invalid if it decodes to i32NotAvailable or
                        // i32Error.
                        if (item.Value.Value == BasisApplicationLayer.Defines.Constants.i32NotAvailable ||
                            item.Value.Value == BasisApplicationLayer.Defines.Constants.i32Error)
                            item.Value.DataIsValid = false;
                    }
                    // The block as a whole counts as valid once every field has decoded, no matter
                    // how many single fields were flagged invalid.
                    data.DataIsValid = true;
                    return data;
                }
                catch
                {
                    // A Substring past the end of the block or a failed hex conversion lands here,
                    // and no partly filled fields are returned.
                    return new SubClasses.KWP_DIWA3_E200_EcuRuntimeDataField
                               {
                                   DataIsValid = false,
                                   ErrorCode = SubClasses.ErrorHandling.ECUFileDataCorrupt
                               };
                }
            }

            /// <summary>
            /// RMC entries take priority over GGA; within RMC the entry numbered by COUNT is
            /// preferred, falling back to RMC1. Returns default GPScoordinates when neither RMC1
            /// nor GGA1 exists or when anything throws.
            /// </summary>
            private SubClasses.GPScoordinates ReadGPSData()
            {
                try
                {
                    // "???" is the default that marks a missing key in every lookup of this
                    // method.
                    var GGA = objIniFileAccess.GetValue("GPS", "GGA1", "???", mReplaceList);
                    var RMC = objIniFileAccess.GetValue("GPS", "RMC1", "???", mReplaceList);

                    if (RMC != "???")
                    {
                        var countString = objIniFileAccess.GetValue("GPS", "COUNT", "???", mReplaceList);
                        if (countString != "???")
                        {
                            // COUNT picks the RMC entry to read: with COUNT=4 the key RMC4 is
                            // looked up. The count text is appended as it stands, without parsing.
                            var strLastGPS = objIniFileAccess.GetValue("GPS", "RMC" + countString, "???", mReplaceList);

                            if (strLastGPS != "???")
                            {
                                return Converter.strRMC2GPS(strLastGPS);
                            }

                            // Falls back to the first RMC entry when the numbered one is absent.
                            return Converter.strRMC2GPS(RMC);
                        }
                        return Converter.strRMC2GPS(RMC);
                    }

                    // GGA1 is consulted only when RMC1 is missing.
                    if (GGA != "???")
                    {
                        return Converter.strGGA2GPS(GGA);
                    }

                    return new SubClasses.GPScoordinates();
                }
                catch
                {
                    return new SubClasses.GPScoordinates();
                }
            }

            /// <summary>
            /// DataIsValid is set true only when the SmartBoxInfo section exists and every numeric
            /// key that is present parses; a missing section returns the new object without setting
            /// that flag.
            /// </summary>
            private SubClasses.SmartBoxInfo ReadSmartBoxInfo()
            {
                try
                {
                    var data = new SubClasses.SmartBoxInfo();
                    if (objIniFileAccess.CheckSection("SmartBoxInfo"))
                    {
                        // Vehicle and VIN are stored as read, so a missing key leaves the
                        // strNotAvailable text in the property.
                        data.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo",
                                                                     "Vehicle",
                                                                     BasisApplicationLayer.Defines.Constants.
                                                                             strNotAvailable, mReplaceList);
                        data.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);

                        var tmpValue = "";
                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "Version",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        // Numeric keys are assigned only when present, so an absent key leaves the
                        // property as constructed. A present but non-integer value makes
                        // Convert.ToInt32 throw, and the catch then discards everything read so
                        // far.
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.Version = Convert.ToInt32(tmpValue);
                        }

                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.Axle = Convert.ToInt32(tmpValue);
                        }

                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.DynamicTyreRadius = Convert.ToInt32(tmpValue);
                        }

                        // Unlike Vehicle and VIN, IMEI and Platform are assigned only when
                        // present, so an absent key never writes the not-available text into them.
                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.IMEI = tmpValue;
                        }

                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.Mileage = Convert.ToInt32(tmpValue);
                        }

                        tmpValue = objIniFileAccess.GetValue("SmartBoxInfo", "Platform",
                                                             BasisApplicationLayer.Defines.Constants.strNotAvailable,
                                                             mReplaceList);
                        if (tmpValue != BasisApplicationLayer.Defines.Constants.strNotAvailable)
                        {
                            data.Platform = tmpValue;
                        }
                        data.DataIsValid = true;
                    }

                    return data;
                }
                catch
                {
                    return new SubClasses.SmartBoxInfo();
                }
            }
            #endregion

            #region local functions (IntelLib)



            /// <summary>
            /// Bestimmt aus einem 4-stelligen Hexadezimal-Wert 
            /// die Größe einen verschachtelten Datensatzes
            /// </summary>
            /// <param name="Hex"></param>
            /// <returns></returns>
            private int GetNextArraySize(string Hex)
            {
                // The four characters are read as two bytes: the first pair gives size_x, the
                // second size_y, and their product is returned. Example: "0A03" gives 10 * 3 = 30.
                // Only uppercase hex digits are in the table; any other character counts as -1,
                // and a string shorter than four characters throws.
                string hexList = "0123456789ABCDEF";
                int size_x = (hexList.IndexOf(Hex.Substring(0, 1)) * 16) + (hexList.IndexOf(Hex.Substring(1, 1)));
                int size_y = (hexList.IndexOf(Hex.Substring(2, 1)) * 16) + (hexList.IndexOf(Hex.Substring(3, 1)));
                int complete = size_x * size_y;
                return complete;
            }

            /// <summary>
            /// Erzeugt einen neuen Integer-Array
            /// </summary>
            /// <param name="ID"></param>
            /// <param name="list"></param>
            /// <param name="XNum"></param>
            /// <param name="YNum"></param>
            /// <returns></returns>
            private int[] GetNewIntArray(int ID, System.Collections.ArrayList list, int XNum, int YNum)
            {
                // The result holds three header slots followed by the list: [ID, XNum, YNum,
                // list[0], ...]. Example: ID 5, XNum 2, YNum 1 and list {7, 8} give {5, 2, 1, 7,
                // 8}. Each list element must be a boxed int, or the cast throws.
                int[] helpArray = new int[list.Count + 3];

                for (int i = 3; i <= list.Count + 2; i++)
                {
                    helpArray[i] = ((int)list[(i - 3)]);
                }
                helpArray[0] = ID;
                helpArray[1] = XNum;
                helpArray[2] = YNum;

                return helpArray;
            }

            /// <summary>
            /// Bestimmt die XSize einer Matrix
            /// </summary>
            /// <param name="Hex"></param>
            /// <returns></returns>
            private int GetNextArrayXSize(string Hex)
            {
                // Decodes the same four-digit header as GetNextArraySize and returns only the
                // first byte: "0A03" gives 10.
                string hexList = "0123456789ABCDEF";
                int size_x = (hexList.IndexOf(Hex.Substring(0, 1)) * 16) + (hexList.IndexOf(Hex.Substring(1, 1)));
                int size_y = (hexList.IndexOf(Hex.Substring(2, 1)) * 16) + (hexList.IndexOf(Hex.Substring(3, 1)));

                return size_x;
            }


            /// <summary>
            /// Bestimmt die YSize einer Matrix
            /// </summary>
            /// <param name="Hex"></param>
            /// <returns></returns>
            private int GetNextArrayYSize(string Hex)
            {
                // Returns the second byte of the same header: "0A03" gives 3.
                string hexList = "0123456789ABCDEF";
                int size_x = (hexList.IndexOf(Hex.Substring(0, 1)) * 16) + (hexList.IndexOf(Hex.Substring(1, 1)));
                int size_y = (hexList.IndexOf(Hex.Substring(2, 1)) * 16) + (hexList.IndexOf(Hex.Substring(3, 1)));

                return size_y;
            }
            #endregion

            /// <summary>
            /// Parses the intel hex string.
            /// </summary>
            /// <param name="DataBlock">The data block.</param>
            /// <returns></returns>
            private string ParseIntelHexString(string DataBlock)
            {
                // Concatenates the payload of all Intel HEX data records in the given section, in
                // the order the section lists them; a section without such records gives an empty
                // string.
                System.Text.StringBuilder datasection = new System.Text.StringBuilder();
                List<IniItem> datalist = objIniFileAccess.GetAllValues(DataBlock);
                foreach (IniItem dataline in datalist)
                {
                    // Empty values are skipped before Value[0] is read, since indexing an empty
                    // string would throw.
                    if (dataline.Value != "" && dataline.Value[0] == ':') //line without key
                    {
                        // Characters 7 and 8 of a record hold its type; only type 00 carries data,
                        // so other records such as the end-of-file record are skipped.
                        string addtype = dataline.Value.Substring(7, 2);
                        if (addtype == "00") //is data line
                        {
                            // Drops the 9-character prefix (colon, byte count, address, type) and
                            // the 2-character checksum at the end. Example: ":03000000AABBCC" plus
                            // two checksum characters, 17 in all, yields "AABBCC".
                            datasection.Append(dataline.Value.Substring(9, dataline.Value.Length - 11));
                        }
                    }
                }
                return datasection.ToString().Trim();
            }
        }

    }
}
