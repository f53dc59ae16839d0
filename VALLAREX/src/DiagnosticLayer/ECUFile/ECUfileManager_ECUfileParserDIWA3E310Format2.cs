/*
 * Turns the hex text of the "Block9" ECU file block into a list of history events. A header gives
 * the count and reference values, and fixed-size records follow it; each record's date, time,
 * mileages and event text are decoded. Records with a zero counter are dropped, and the rest are
 * sorted by event counter. The result's validity and availability flags depend on whether the
 * block is empty, the header check and any exception; an empty block is judged by the hardware
 * type held in mHardwareTyp.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;

using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        internal partial class ECUfileParserDIWA3E310Format2
        {
            private KWP_DIWA3_E310_ECUHistoryDataField ReadHistoryData()
            {
                try
                {
                    // The block is a string of hex digits, two characters per byte, so every
                    // offset below counts characters, not bytes.
                    string s = GetRawData("Block9");

                    KWP_DIWA3_E310_ECUHistoryDataField HistoryData;

                    // An empty block is an error only for E300_1 hardware (available but invalid,
                    // with ECUFileDataEmpty); other hardware reports valid data with no history.
                    if (s == "")
                    {
                        HistoryData = new KWP_DIWA3_E310_ECUHistoryDataField();
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            HistoryData.DataIsValid = false;
                            HistoryData.DataIsAvailable = true;
                            HistoryData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            HistoryData.DataIsValid = true;
                            HistoryData.DataIsAvailable = false;
                        }
                        HistoryData.HistoryData = null;
                        return HistoryData;
                    }
                    
                    HistoryData = new KWP_DIWA3_E310_ECUHistoryDataField();

                    int pos;
                    int End;
                    int Length;
                    string Hex;
                    string value;
                    int i32Event_Counter;
                    int i32EventID;
                    int i32Year_SetOn;
                    int i32Month_SetOn;
                    int i32Day_SetOn;
                    int i32Hour_SetOn;
                    int i32Minute_SetOn;
                    int i32Seconds_SetOn;
                    int i32Flag_ClearedOn;
                    int i32Mileage_Vehicle;
                    int i32Mileage_Total;

                    int i32time1;

                    // The header takes the first 28 characters: six little-endian fields of 2, 2,
                    // 2, 4, 2 and 2 bytes. Records begin at character 28.
                    int magic = Converter.strHex2Int32(s.Substring(0, 4), Endian.little);
                    int i32Checksum = Converter.strHex2Int32(s.Substring(4, 4), Endian.little);
                    int check_len = Converter.strHex2Int32(s.Substring(8, 4), Endian.little);
                    int total_seconds = Converter.strHex2Int32(s.Substring(12, 8), Endian.little);
                    int total_mileage = Converter.strHex2Int32(s.Substring(20, 4), Endian.little);
                    int History_count = Converter.strHex2Int32(s.Substring(24, 4), Endian.little);
                    
                    // Records are parsed only when the first header field equals 5514; otherwise
                    // the result is flagged available but invalid.
                    if (magic == 5514) //Valid Memory Data
                    {
                        HistoryData.HistoryData = new List<HistoryDataValue>();

                        for (pos = 1; pos <= History_count; pos++)
                        {
                            //das erste Event beginnt an Stelle 28 im String!

                            Length = 111;

                            // Each record takes 112 characters, but only the first 111 are read;
                            // record 2, for example, starts at 28 + 112 = 140. If History_count
                            // points past the string's end, Substring throws and the outer catch
                            // returns an invalid, unavailable result.
                            Hex = s.Substring(28 + 112 * (pos - 1), Length);

                            i32Event_Counter = Converter.strHex2Int32(Hex.Substring(0, 4), Endian.little);
                            i32EventID = Converter.strHex2Int32(Hex.Substring(4, 2), Endian.little);

                            // The year is one byte holding an offset that is added to 2000 further
                            // down.
                            i32Year_SetOn = Converter.strHex2Int32(Hex.Substring(12, 2), Endian.little);
                            i32Month_SetOn = Converter.strHex2Int32(Hex.Substring(14, 2), Endian.little);
                            i32Day_SetOn = Converter.strHex2Int32(Hex.Substring(16, 2), Endian.little);
                            i32Hour_SetOn = Converter.strHex2Int32(Hex.Substring(18, 2), Endian.little);
                            i32Minute_SetOn = Converter.strHex2Int32(Hex.Substring(20, 2), Endian.little);
                            i32Seconds_SetOn = Converter.strHex2Int32(Hex.Substring(22, 2), Endian.little);
                            i32Flag_ClearedOn = Converter.strHex2Int32(Hex.Substring(24, 2), Endian.little);

                            // Reads 4 bytes starting at character 24, the same place the cleared
                            // flag byte starts, as the event's seconds value used for the
                            // elapsed-time calculation.
                            i32time1 = Converter.strHex2Int32(Hex.Substring((24), (8)), Endian.little);
                            i32Mileage_Vehicle = Converter.strHex2Int32(Hex.Substring(32, 8), Endian.little);
                            i32Mileage_Total = Converter.strHex2Int32(Hex.Substring(40, 8), Endian.little);
                            
                            // The last 63 characters are the payload, and the event ID decides how
                            // they are read.
                            value = Hex.Substring(48, 63);

                            // For IDs 21 to 23 on E310 hardware, the first 8 characters stay as
                            // raw hex, and the rest are converted to text behind an "E310-"
                            // prefix. On other hardware the payload is kept as raw hex.
                            if (i32EventID == 22 || i32EventID == 23 || i32EventID == 21) //P062F, P06BF: EEPROM-Data
                            {
                                if (mHardwareTyp == ECUHardwareTyp.E310)
                                {                                
                                    if(value.Length > 16)
                                    {
                                        value = "E310-" + Converter.strDezASCII2strChar(value.Substring(8, value.Length - 8)).Trim()
                                            + " EOL_ENABLE_EOL_SEL_ = "
                                            + value.Substring(0, 8);
                                    }
                                }
                            }
                            else if (i32EventID == 16 || i32EventID == 17 || i32EventID == 18 || i32EventID == 19 || i32EventID == 20) //DataID- Events => U0067, U006B/U0068
                            {
                                // For IDs 16 to 20, the whole payload is converted to characters
                                // and trimmed.
                                value = Converter.strDezASCII2strChar(value).Trim();
                            }
                            else
                            {
                                // Any other event ID carries no extra information.
                                value = "";
                            }

                            // A zero counter marks an unused record slot, so it is not added to
                            // the list.
                            if (i32Event_Counter > 0)
                            {
                                HistoryDataValue DataValue = new HistoryDataValue();

                                try
                                {
                                    i32Year_SetOn = i32Year_SetOn + 2000;
                                    DataValue.DateTime = new DateTime(i32Year_SetOn, i32Month_SetOn, i32Day_SetOn, i32Hour_SetOn, i32Minute_SetOn, i32Seconds_SetOn);
                                }
                                catch
                                {
                                    // Bad date bytes, such as month 0, make the DateTime
                                    // constructor throw, and then the date falls back to 0 ticks.
                                    DataValue.DateTime = new DateTime(0);
                                }

                                // The system time stays at the error constant unless the cleared
                                // flag is something other than 255.
                                DataValue.SystemHours = Constants.i32Error;
                                DataValue.SystemMinutes = Constants.i32Error;
                                DataValue.SystemSeconds = Constants.i32Error;

                                if (i32Flag_ClearedOn != 255) //part of range
                                {
                                    // The elapsed time is the header total minus the event's time
                                    // value, split into hours, minutes and seconds. For example,
                                    // End = 3725 gives min = 62 and h = 1, then min = 2 and sec =
                                    // 3725 - 120 - 3600 = 5.
                                    End = total_seconds - i32time1;

                                    int sec = End;
                                    int min = sec / 60;
                                    int h = min / 60;

                                    min = min - (60 * h);
                                    sec = sec - (60 * min);
                                    sec = sec - (3600 * h);

                                    DataValue.SystemHours = h;
                                    DataValue.SystemMinutes = min;
                                    DataValue.SystemSeconds = sec;
                                }

                                DataValue.EventInformation = value;
                                DataValue.EventCounter = i32Event_Counter;
                                DataValue.EventID = i32EventID;                                
                                DataValue.MileageProduct = i32Mileage_Total;
                                DataValue.MileageVehicle = i32Mileage_Vehicle;
                                
                                HistoryData.HistoryData.Add(DataValue);
                            }
                        }

                        // Events are sorted in ascending order of EventCounter; a list with fewer
                        // than two items needs no sort.
                        if (HistoryData.HistoryData.Count > 1)
                        {
                            HistoryData.HistoryData.Sort(delegate(HistoryDataValue p1, HistoryDataValue p2)
                            {
                                return p1.EventCounter.CompareTo(p2.EventCounter);
                            });
                        }
                        
                        // The data is marked valid and available even when every record was
                        // skipped and the list is empty.
                        HistoryData.DataIsValid = true;
                        HistoryData.DataIsAvailable = true;
                        return HistoryData;
                    }
                    
                    HistoryData.DataIsValid = false;
                    HistoryData.DataIsAvailable = true;
                    HistoryData.HistoryData = null;
                    return HistoryData;
                }
                catch
                {
                    // Any other failure, such as non-hex characters or a header shorter than 28
                    // characters, yields an invalid, unavailable result with no list.
                    return new KWP_DIWA3_E310_ECUHistoryDataField() { DataIsValid = false, DataIsAvailable = false, HistoryData = null };
                }
            }
        }
    }
}
