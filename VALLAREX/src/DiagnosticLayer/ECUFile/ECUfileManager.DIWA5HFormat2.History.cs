/*
 * Decodes the hex-text history block "Block9" of a format-2 ECU file into a
 * KWP_DIWA5_ECUHistoryDataField that holds one HistoryDataValue per recorded event. A 28-character
 * header gives a status word, a total-seconds counter and a record count. Each record is then cut
 * from a fixed 112-character stride and decoded into a date, a system time, mileages and event
 * text. The outcome is reported through DataIsValid, DataIsAvailable and ErrorCode rather than by
 * throwing, and the decoding reads the parser's mHardwareTyp field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using Converter = VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
	public partial class ECUfileManager : IECUFileManager
	{
		#region Private Team ECU format2 parser
		#region HistoryData

		internal partial class ECUfileParserDIWA5HFormat2
		{
			/// <summary>
			/// This returns the HistoryData Field filled out completely, or with DataIsValid = false in case of corrupt data. HistoryData == null in such case also.
			/// </summary>
			private KWP_DIWA5_ECUHistoryDataField ReadHistoryData()
			{
				// Any failure below lands in the catch and yields the corrupt result, for example
				// Substring running past the end of a block shorter than its header or record
				// count implies.
				try
				{
					string historyBlock = GetRawData("Block9");

					// Falls es leer ist, Ergebnis ohne Daten zurueckgeben
					if (historyBlock == "")
					{
						KWP_DIWA5_ECUHistoryDataField retVal2 = new KWP_DIWA5_ECUHistoryDataField();

						// An empty block is an error only on E300_1 hardware; on any other
						// hardware type it is a valid result that simply has no history.
						if (mHardwareTyp == VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.E300_1)
						{
							retVal2.DataIsValid = false;
							retVal2.DataIsAvailable = true;
							retVal2.ErrorCode = ErrorHandling.ECUFileDataEmpty;
						}
						else
						{
							retVal2.DataIsValid = true;
							retVal2.DataIsAvailable = false;
						}

						retVal2.HistoryData = null;
						return retVal2;
					}

					KWP_DIWA5_ECUHistoryDataField retVal = new KWP_DIWA5_ECUHistoryDataField();
					// Offsets count hex characters, so four characters are two bytes, and every
					// field is read little-endian.
					int ECUHistoryStatus					= Converter.Converter.strHex2Int32(historyBlock.Substring(0, 4),  Converter.Endian.little);	// 2byte, status
					int ECUHistoryUnknown1					= Converter.Converter.strHex2Int32(historyBlock.Substring(4, 4),  Converter.Endian.little);	// 2byte
					int ECUHistoryUnknown2					= Converter.Converter.strHex2Int32(historyBlock.Substring(8, 4),  Converter.Endian.little);	// 2byte
					int ECUHistorySeconds					= Converter.Converter.strHex2Int32(historyBlock.Substring(12, 8), Converter.Endian.little);	// 4byte, seconds in total
					int ECUHistoryUnknown3					= Converter.Converter.strHex2Int32(historyBlock.Substring(20, 4), Converter.Endian.little);	// 2byte
					int ECUHistoryNumberOfLPS				= Converter.Converter.strHex2Int32(historyBlock.Substring(24, 4), Converter.Endian.little);	// # of LPS blocks read

					// Only a header status of 0x158A is accepted; any other value returns invalid
					// data that is still marked available.
					if (ECUHistoryStatus == 0x158A)
					{
						retVal.HistoryData = new List<HistoryDataValue>();

						for (int i = 1; i <= ECUHistoryNumberOfLPS; i++)
						{
							const int dataBlockLength = 112;
							const int dataStartPosition = 28; // 14 Byte header
							// Records sit 112 characters apart after the 28-character header, so
							// the third record (i = 3) starts at 28 + 112 * 2 = 252.
							int dataBlockStartPointer = dataStartPosition + dataBlockLength * (i - 1);

							string historyData = historyBlock.Substring(dataBlockStartPointer, 111);

							int eventCounter  = 0;
							int eventID       = 0;
							int eventYear     = 0;
							int eventMonate   = 0;
							int eventTag      = 0;
							int eventStunde   = 0;
							int eventMinute   = 0;
							int eventSekunde  = 0;
							int eventUnknown  = 0;
							int eventTime     = 0;
							int eventMileageV = 0;
							int eventMileageP = 0;
							string eventInfo  = "";

							// Auswaehlen: HistoryDataBlock einlesen
							eventCounter  = Converter.Converter.strHex2Int32(historyData.Substring(0,   4), Converter.Endian.little);
							eventID       = Converter.Converter.strHex2Int32(historyData.Substring(4,   2), Converter.Endian.little);
							eventYear     = Converter.Converter.strHex2Int32(historyData.Substring(12,  2), Converter.Endian.little);
							eventMonate   = Converter.Converter.strHex2Int32(historyData.Substring(14,  2), Converter.Endian.little);
							eventTag      = Converter.Converter.strHex2Int32(historyData.Substring(16,  2), Converter.Endian.little);
							eventStunde   = Converter.Converter.strHex2Int32(historyData.Substring(18,  2), Converter.Endian.little);
							eventMinute   = Converter.Converter.strHex2Int32(historyData.Substring(20,  2), Converter.Endian.little);
							eventSekunde  = Converter.Converter.strHex2Int32(historyData.Substring(22,  2), Converter.Endian.little);
							eventUnknown  = Converter.Converter.strHex2Int32(historyData.Substring(24,  2), Converter.Endian.little);
							// eventUnknown is the first two of eventTime's eight characters.
							eventTime     = Converter.Converter.strHex2Int32(historyData.Substring(24,  8), Converter.Endian.little);
							eventMileageV = Converter.Converter.strHex2Int32(historyData.Substring(32,  8), Converter.Endian.little);
							eventMileageP = Converter.Converter.strHex2Int32(historyData.Substring(40,  8), Converter.Endian.little);
							// The last 63 characters of the record are kept raw and are only
							// turned into text for the IDs handled below.
							eventInfo     = historyData.Substring(48, 63);

							// For IDs 21 to 23, the first 8 characters stay raw as the
							// EOL_ENABLE_EOL_SEL_ value and the rest is converted from offset 8 on
							// E300 or from offset 12 on E300_1, while other hardware keeps the raw
							// text. IDs 16 to 20 are converted whole, and every other ID gets an
							// empty string.
							if ((eventID == 22) || (eventID == 23) || (eventID == 21))
							{
								if (mHardwareTyp == VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.E300 && eventInfo.Length > 16)
									eventInfo = "E300-" + Converter.Converter.strDezASCII2strChar(eventInfo.Substring(8, eventInfo.Length - 8)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + eventInfo.Substring(0, 8);

								if (mHardwareTyp == VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.E300_1 && eventInfo.Length > 16)
									eventInfo = "E300.1" + Converter.Converter.strDezASCII2strChar(eventInfo.Substring(12, eventInfo.Length - 12)).Trim() + " EOL_ENABLE_EOL_SEL_ = " + eventInfo.Substring(0, 8);
							}
							else if ((eventID == 16) || (eventID == 17) || (eventID == 18) || (eventID == 19) || (eventID == 20))
								eventInfo = Converter.Converter.strDezASCII2strChar(eventInfo).Trim();
							else
								eventInfo = "";

							// Records with a counter of zero or below are skipped entirely.
							if (eventCounter > 0)
							{
								HistoryDataValue hData = new HistoryDataValue();
								try
								{
									// The year is stored as an offset from 2000. An impossible
									// date such as month 0 makes the constructor throw, and the
									// record then gets DateTime(0) instead of being dropped.
									eventYear += 2000;
									hData.DateTime = new DateTime(eventYear, eventMonate, eventTag, eventStunde, eventMinute, eventSekunde);
								}
								catch
								{
									hData.DateTime = new DateTime(0);
								}
								// A leading time byte of 255 marks the system time as unknown, so
								// all three parts are set to Constants.i32Error.
								if (eventUnknown != 255)
								{
									// The event's age is the header's total seconds minus the
									// event's time stamp, split into hours, minutes and seconds.
									// For example, 3725 gives h = 1, m = 62 - 60 = 2 and s = 3725
									// - 120 - 3600 = 5.
									int deltaTime = ECUHistorySeconds - eventTime;
									int rest      = deltaTime;
									int h         = rest / 60 / 60;
									int m         = rest / 60 - h * 60;
									int s         = rest - m * 60 - h * 3600;

									hData.SystemHours   = h;
									hData.SystemMinutes = m;
									hData.SystemSeconds = s;
								}
								else
								{
									hData.SystemHours   = Constants.i32Error;
									hData.SystemMinutes = Constants.i32Error;
									hData.SystemSeconds = Constants.i32Error;
								}

								hData.EventInformation = eventInfo;
								hData.EventCounter     = eventCounter;
								hData.EventID          = eventID;
								hData.MileageProduct   = eventMileageP;
								hData.MileageVehicle   = eventMileageV;

								retVal.HistoryData.Add(hData);
							}
						}

						// Aufsteigend nach EventCounter sortieren
						if (retVal.HistoryData.Count > 1)
							retVal.HistoryData.Sort((p1, p2) => p1.EventCounter.CompareTo(p2.EventCounter));

						retVal.DataIsValid = true;
						retVal.DataIsAvailable = true;
						return retVal;
					}
					else
					{
						retVal.DataIsValid = false;
						retVal.DataIsAvailable = true;
						retVal.HistoryData = null;
						return retVal;
					}
				}
				catch (Exception)
				{
					// Unlike a bad status word, a thrown exception also marks the data as not
					// available and sets ECUFileDataCorrupt.
					return new KWP_DIWA5_ECUHistoryDataField() { DataIsValid = false, DataIsAvailable = false, HistoryData = null, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
				}
			}
		}
		#endregion
		#endregion
	}
}
