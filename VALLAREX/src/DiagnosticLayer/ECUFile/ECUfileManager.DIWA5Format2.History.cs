/*
 * Decodes the ECU history block "Block9" from the raw text returned by GetRawData into a
 * KWP_DIWA5_ECUHistoryDataField holding a list of HistoryDataValue entries. A fixed header
 * supplies a version, a system time counter and a record count, and records are decoded only when
 * the version is 5514. Each record gives a date, the elapsed time relative to the header counter,
 * mileages, an event ID and event text whose handling depends on the event ID and on mHardwareTyp.
 * The DataIsValid, DataIsAvailable and ErrorCode flags tell callers whether the block was missing,
 * of an unknown version, corrupt or decoded.
 */
using System.Collections.Generic;
using System;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using Converter = VALLAREX.BasisApplicationLayer.Converter;
namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager 
    {
        #region internal Class ECUFileParser DIWA5 1.x
        internal partial class ECUfileParserDIWA5Format2
        {
            #region HistoryData

            /// <summary>
            /// Never throws to the caller: every failure inside the try becomes a returned field
            /// with HistoryData null and ErrorCode ECUFileDataCorrupt.
            /// </summary>
            private KWP_DIWA5_ECUHistoryDataField ReadHistoryData()
            {
                try
                {
                    // An empty string means the block is absent from the file.
                    string rawData = GetRawData("Block9");
                    if (rawData == "")
                    {
                        KWP_DIWA5_ECUHistoryDataField unknownField = new KWP_DIWA5_ECUHistoryDataField() ;
                        // On E300_1 hardware a missing block counts as an error (available but
                        // invalid, ECUFileDataEmpty); on other hardware it is a valid absence.
                        if (mHardwareTyp == ECUHardwareTyp.E300_1)
                        {
                            unknownField.DataIsValid = false;
                            unknownField.DataIsAvailable = true;
                            unknownField.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        }
                        else
                        {
                            unknownField.DataIsValid = true;
                            unknownField.DataIsAvailable = false;
                        }
                        unknownField.HistoryData = null;
                        return unknownField;
                    }
                    else
                    {
                        KWP_DIWA5_ECUHistoryDataField historyField = new KWP_DIWA5_ECUHistoryDataField();
                        // Header fields sit at fixed character offsets and are read as
                        // little-endian values: 4 characters each for version, entry count and the
                        // two checksums, 8 for systemHours.
                        Int32 version = Converter.Converter.strHex2Int32(rawData.Substring(0, 4), Converter.Endian.little);
                        Int32 NoOfEntries = Converter.Converter.strHex2Int32(rawData.Substring(4, 4), Converter.Endian.little);
                        Int32 checkSum1 = Converter.Converter.strHex2Int32(rawData.Substring(8, 4), Converter.Endian.little);
                        // systemHours is the reference counter that each record's own counter is
                        // subtracted from further down.
                        Int32 systemHours = Converter.Converter.strHex2Int32(rawData.Substring(12, 8), Converter.Endian.little);
                        Int32 checkSum2 = Converter.Converter.strHex2Int32(rawData.Substring(20, 4), Converter.Endian.little);
                        // size, at characters 24 to 27, sets how many records the loop reads.
                        Int32 size = Converter.Converter.strHex2Int32(rawData.Substring(24, 4), Converter.Endian.little);

                        // Any other version skips decoding and returns an invalid but available
                        // field.
                        if (version == 5514)
                        {
                            historyField.HistoryData = new List<HistoryDataValue>();
                            for (int i = 1; i <= size; i++)
                            {
                                int offset = 28;
                                // Records start after the 28-character header at a stride of 112
                                // characters, so record 1 starts at 28, record 2 at 140 and record
                                // 3 at 252.
                                int dataStart = offset + (112 * (i - 1));
                                int dataLength = 111;
                                // If the string ends before dataStart + 111, Substring throws and
                                // the outer catch reports the block as corrupt.
                                string data = rawData.Substring(dataStart, dataLength);

                                Int32 eventCounter = 0;
                                Int32 eventText = 0;
                                Int32 eventYear = 0;
                                Int32 eventMonth = 0;
                                Int32 eventDay = 0;
                                Int32 eventHour = 0;
                                Int32 eventMinute = 0;
                                Int32 eventSeconds = 0;
                                Int32 systemHours2 = 0;
                                Int32 eventSystemHours = 0;
                                Int32 mileageProduct = 0;
                                Int32 mileageVehicle = 0;
                                string eventInformation = "";

                                // Record layout: counter at characters 0 to 3 and event ID at 4 to
                                // 5; characters 6 to 11 are not read, and the date and time fields
                                // follow as single two-character values.
                                eventCounter = Converter.Converter.strHex2Int32(data.Substring(0, 4), Converter.Endian.little);
                                eventText = Converter.Converter.strHex2Int32(data.Substring(4, 2), Converter.Endian.little);
                                eventYear = Converter.Converter.strHex2Int32(data.Substring(12, 2), Converter.Endian.little);
                                eventMonth = Converter.Converter.strHex2Int32(data.Substring(14, 2), Converter.Endian.little);
                                eventDay = Converter.Converter.strHex2Int32(data.Substring(16, 2), Converter.Endian.little);
                                eventHour = Converter.Converter.strHex2Int32(data.Substring(18, 2), Converter.Endian.little);
                                eventMinute = Converter.Converter.strHex2Int32(data.Substring(20, 2), Converter.Endian.little);
                                eventSeconds = Converter.Converter.strHex2Int32(data.Substring(22, 2), Converter.Endian.little);
                                // systemHours2 reads the same two characters that begin
                                // eventSystemHours, and serves only as the 255 marker test below.
                                systemHours2 = Converter.Converter.strHex2Int32(data.Substring(24, 2), Converter.Endian.little);
                                eventSystemHours = Converter.Converter.strHex2Int32(data.Substring(24, 8), Converter.Endian.little);
                                mileageVehicle = Converter.Converter.strHex2Int32(data.Substring(32, 8), Converter.Endian.little);
                                mileageProduct = Converter.Converter.strHex2Int32(data.Substring(40, 8), Converter.Endian.little);
                                // The last 63 characters are the event information, and the event
                                // ID below decides how they are turned into text.
                                eventInformation = data.Substring(48, 63);
                                                              
                                // Because eventInformation is always 63 characters here, the
                                // length test for IDs 21 to 23 always passes.
                                if (eventText == 22 || eventText == 23 || eventText == 21)
                                {
                                    if (mHardwareTyp == ECUHardwareTyp.E300 && eventInformation.Length > 16)
                                    {
                                        // The first 8 characters are kept unconverted after the
                                        // label, and the part from index 8 on is converted and
                                        // trimmed; the E300_1 branch below converts from index 12
                                        // instead.
                                        eventInformation = "E300-" + Converter.Converter.strDezASCII2strChar(eventInformation.Substring(8, eventInformation.Length - 8)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + eventInformation.Substring(0, 8);
                                    }
                                    if (mHardwareTyp == ECUHardwareTyp.E300_1 && eventInformation.Length > 16)
                                    {
                                        eventInformation = "E300.1" + Converter.Converter.strDezASCII2strChar(eventInformation.Substring(12, eventInformation.Length - 12)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + eventInformation.Substring(0, 8);
                                    }
                                }
                                else if (eventText == 16 || eventText == 17 || eventText == 18 || eventText == 19 || eventText == 20)
                                {
                                    // For IDs 16 to 20 the whole 63-character field is converted
                                    // to text.
                                    eventInformation = Converter.Converter.strDezASCII2strChar(eventInformation).Trim();
                                }
                                else
                                {
                                    // Other event IDs carry no text.
                                    eventInformation = "";
                                }

                                //Event Counter 0 means data is empty
                                if (eventCounter > 0)
                                {
                                    // Records whose counter is zero are dropped, so the list can
                                    // hold fewer than size entries.
                                    HistoryDataValue histryDataEntry = new HistoryDataValue();
                                    try
                                    {
                                        // The stored year is an offset from 2000; an impossible
                                        // value such as month 0 makes the DateTime constructor
                                        // throw, and the entry then gets DateTime(0) instead of
                                        // failing the whole block.
                                        eventYear = eventYear + 2000;
                                        histryDataEntry.DateTime = new DateTime(eventYear, eventMonth, eventDay, eventHour, eventMinute, eventSeconds);
                                    }
                                    catch(Exception)
                                    {
                                        histryDataEntry.DateTime = new DateTime(0);
                                    }
                                    if (systemHours2 != 255)
                                    {
                                        // Elapsed time is split with integer division: 7384
                                        // seconds gives 2 hours, (7384 - 7200) / 60 = 3 minutes
                                        // and 7384 - 180 - 7200 = 4 seconds.
                                        Int32 seconds = systemHours - eventSystemHours;
                                        histryDataEntry.SystemHours = (int)Math.Floor((double)(seconds / 3600));
                                        histryDataEntry.SystemMinutes = (int)Math.Floor((double)((seconds - (histryDataEntry.SystemHours * 3600)) / 60));
                                        histryDataEntry.SystemSeconds = seconds - (histryDataEntry.SystemMinutes * 60) - (histryDataEntry.SystemHours * 3600);
                                    }
                                    else
                                    {
                                        // A marker value of 255 means no elapsed time is computed,
                                        // and all three parts are set to Constants.i32Error.
                                        histryDataEntry.SystemHours = Constants.i32Error;
                                        histryDataEntry.SystemMinutes = Constants.i32Error;
                                        histryDataEntry.SystemSeconds = Constants.i32Error;
                                    }
                                    histryDataEntry.EventInformation = eventInformation;
                                    histryDataEntry.EventCounter = eventCounter;
                                    histryDataEntry.EventID = eventText;
                                    histryDataEntry.MileageProduct = mileageProduct;
                                    histryDataEntry.MileageVehicle = mileageVehicle;
                                    historyField.HistoryData.Add(histryDataEntry);
                                    
                                }
                            }
                            // Entries are sorted ascending by EventCounter, so the list order
                            // follows the counter rather than the storage slot.
                            if (historyField.HistoryData.Count > 1)
                            {
                                historyField.HistoryData.Sort(delegate(HistoryDataValue p1, HistoryDataValue p2) { return p1.EventCounter.CompareTo(p2.EventCounter); });
                            }
                            historyField.DataIsValid = true;
                            historyField.DataIsAvailable = true;
                            return historyField;
                        }
                        else
                        {
                            // For an unknown version the block counts as present but unusable;
                            // ErrorCode is left at its default here.
                            historyField.DataIsValid = false;
                            historyField.DataIsAvailable = true;
                            historyField.HistoryData = null;
                            return historyField;
                        }
                    }
                }
                catch (System.Exception)
                {
                    // This catches out-of-range Substring calls and any exception thrown by the
                    // converter calls.
                    return new KWP_DIWA5_ECUHistoryDataField()
                    {
                        DataIsValid = false,
                        DataIsAvailable = false,
                        HistoryData = null,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }
            #endregion
        }
        #endregion
    }
}
