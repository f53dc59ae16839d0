/*
 * Fills the hybrid-format parser's identification, scaling, service and FRAM results from an
 * INI-style ECU file, and supplies parsing and state helpers. Ident fields come straight from the
 * "IdentMem" section through objIniFileAccess. Block-based data instead comes from the file's
 * [FRAM] section, which GetFRAMSection reads as Intel HEX records into the shared RawData field.
 * GetRawData fills RawData on first use and then cuts a block out of the joined hex string. Each
 * Read method turns every parse failure into a result object carrying an ErrorHandling code, so
 * callers receive a result object rather than an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using System.Text;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
	public partial class ECUfileManager : IECUFileManager
	{
		internal partial class ECUfileParserDIWAhybridFormat2
		{
			/// <summary>
			/// Builds the ident record from ten five-part IdentAx keys and the single-value
			/// Ident8x, Ident9x and IdentBx keys. Any exception in the outer try, such as an
			/// IdentAx value with fewer than five comma parts, discards everything read so far and
			/// returns a freshly constructed field without DataIsValid being set here.
			/// </summary>
			private KWP_DIWAhybrid_EcuIdentDataField ReadIdentdata()
			{
				KWP_DIWAhybrid_EcuIdentDataField result;
				try
				{
					KWP_DIWAhybrid_EcuIdentDataField identData = new KWP_DIWAhybrid_EcuIdentDataField();
					// Each IdentAx value is a comma list whose parts map by index: 0 version, 1
					// SAP number, 2 OEM number, 3 info, 4 date. For example, "V1,123,456,x,0101"
					// gives Version "V1" and Date "0101". A missing key yields
					// strNotAvailableString, which GetIdentMixedFormat expands into five copies.
					string[] IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA5", this.strNotAvailableString, this.mReplaceList));
					identData.AppDatasetDate = IdentMixedFormat[4];
					identData.AppDatasetInfo = IdentMixedFormat[3];
					identData.AppDatasetOEMNr = IdentMixedFormat[2];
					identData.AppDatasetSAPNr = IdentMixedFormat[1];
					identData.AppDatasetVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA4", this.strNotAvailableString, this.mReplaceList));
					identData.AppSoftwareDate = IdentMixedFormat[4];
					identData.AppSoftwareInfo = IdentMixedFormat[3];
					identData.AppSoftwareOEMNr = IdentMixedFormat[2];
					identData.AppSoftwareSAPNr = IdentMixedFormat[1];
					identData.AppSoftwareVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA0", this.strNotAvailableString, this.mReplaceList));
					identData.ControlSystemDate = IdentMixedFormat[4];
					identData.ControlSystemInfo = IdentMixedFormat[3];
					identData.ControlSystemOEMNr = IdentMixedFormat[2];
					identData.ControlSystemSAPNr = IdentMixedFormat[1];
					identData.ControlSystemVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentAA", this.strNotAvailableString, this.mReplaceList));
					identData.EngineControlDataSetDate = IdentMixedFormat[4];
					identData.EngineControlDataSetInfo = IdentMixedFormat[3];
					identData.EngineControlDataSetOEMNr = IdentMixedFormat[2];
					identData.EngineControlDataSetSAPNr = IdentMixedFormat[1];
					identData.EngineControlDataSetVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA9", this.strNotAvailableString, this.mReplaceList));
					identData.EngineControlSoftwareDate = IdentMixedFormat[4];
					identData.EngineControlSoftwareInfo = IdentMixedFormat[3];
					identData.EngineControlSoftwareOEMNr = IdentMixedFormat[2];
					identData.EngineControlSoftwareSAPNr = IdentMixedFormat[1];
					identData.EngineControlSoftwareVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA8", this.strNotAvailableString, this.mReplaceList));
					identData.SafetyControlDataSetDate = IdentMixedFormat[4];
					identData.SafetyControlDataSetInfo = IdentMixedFormat[3];
					identData.SafetyControlDataSetOEMNr = IdentMixedFormat[2];
					identData.SafetyControlDataSetSAPNr = IdentMixedFormat[1];
					identData.SafetyControlDataSetVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA7", this.strNotAvailableString, this.mReplaceList));
					identData.SafetyControlSoftwareDate = IdentMixedFormat[4];
					identData.SafetyControlSoftwareInfo = IdentMixedFormat[3];
					identData.SafetyControlSoftwareOEMNr = IdentMixedFormat[2];
					identData.SafetyControlSoftwareSAPNr = IdentMixedFormat[1];
					identData.SafetyControlSoftwareVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA2", this.strNotAvailableString, this.mReplaceList));
					identData.HardwareDate = IdentMixedFormat[4];
					identData.HardwareInfo = IdentMixedFormat[3];
					identData.HardwareOEMNr = IdentMixedFormat[2];
					identData.HardwareSAPNr = IdentMixedFormat[1];
					identData.HardwareVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA1", this.strNotAvailableString, this.mReplaceList));
					identData.LoaderDate = IdentMixedFormat[4];
					identData.LoaderInfo = IdentMixedFormat[3];
					identData.LoaderOEMNr = IdentMixedFormat[2];
					identData.LoaderSAPNr = IdentMixedFormat[1];
					identData.LoaderVersion = IdentMixedFormat[0];
					IdentMixedFormat = this.GetIdentMixedFormat(this.objIniFileAccess.GetValue("IdentMem", "IdentA0", this.strNotAvailableString, this.mReplaceList));
					identData.ProductDate = IdentMixedFormat[4];
					identData.ProductInfo = IdentMixedFormat[3];
					identData.ProductOEMNr = IdentMixedFormat[2];
					identData.ProductSAPNr = IdentMixedFormat[1];
					identData.ProductVersion = IdentMixedFormat[0];
					// The remaining keys are stored as single strings, with strNotAvailableString
					// when absent.
					identData.ZenririxECUIdentificationScalingTable = this.objIniFileAccess.GetValue("IdentMem", "Ident81", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxECUSystemSupplierName = this.objIniFileAccess.GetValue("IdentMem", "Ident8A", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxECUProgrammingDate = this.objIniFileAccess.GetValue("IdentMem", "Ident8B", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxECUHardwareSerialNumber = this.objIniFileAccess.GetValue("IdentMem", "Ident8C", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxECUIdentification = this.objIniFileAccess.GetValue("IdentMem", "Ident8D", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxDeviceType = this.objIniFileAccess.GetValue("IdentMem", "Ident8E", this.strNotAvailableString, this.mReplaceList);
					// Ident8F holds five comma-separated dates. Any part from index 0 through 4
					// that is missing throws inside this inner try, so the outer record still
					// survives.
					try
					{
						identData.ZenririxECUProgrammingDate = this.objIniFileAccess.GetValue("IdentMem", "Ident8F", this.strNotAvailableString, this.mReplaceList).Split(new char[]
						{
							','
						})[0];
						identData.ZenririxSoftwareManufacturingDateyC1 = this.objIniFileAccess.GetValue("IdentMem", "Ident8F", this.strNotAvailableString, this.mReplaceList).Split(new char[]
						{
							','
						})[1];
						identData.ZenririxSoftwareManufacturingDateyC2 = this.objIniFileAccess.GetValue("IdentMem", "Ident8F", this.strNotAvailableString, this.mReplaceList).Split(new char[]
						{
							','
						})[2];
						identData.ZenririxHardwareManufacturingDate = this.objIniFileAccess.GetValue("IdentMem", "Ident8F", this.strNotAvailableString, this.mReplaceList).Split(new char[]
						{
							','
						})[3];
						identData.ZenririxDataSetManufacturingDate = this.objIniFileAccess.GetValue("IdentMem", "Ident8F", this.strNotAvailableString, this.mReplaceList).Split(new char[]
						{
							','
						})[4];
					}
					catch
					{
						// All five date fields fall back together, so a partial Ident8F never
						// leaves a mix of parsed and default values.
						identData.ZenririxECUProgrammingDate = this.strNotAvailableString;
						identData.ZenririxSoftwareManufacturingDateyC1 = this.strNotAvailableString;
						identData.ZenririxSoftwareManufacturingDateyC2 = this.strNotAvailableString;
						identData.ZenririxHardwareManufacturingDate = this.strNotAvailableString;
						identData.ZenririxDataSetManufacturingDate = this.strNotAvailableString;
					}
					identData.ZenririxVehicleIdentificationNumber = this.objIniFileAccess.GetValue("IdentMem", "Ident90", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxVehicleManufactrerECUHardwareNumber = this.objIniFileAccess.GetValue("IdentMem", "Ident91", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxHardwareIdentification = this.objIniFileAccess.GetValue("IdentMem", "Ident92", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxHardwareVersion = this.objIniFileAccess.GetValue("IdentMem", "Ident93", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxSystemSupplierSoftwareNumber = this.objIniFileAccess.GetValue("IdentMem", "Ident94", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxSystemSupplierSoftwareVersionNumber = this.objIniFileAccess.GetValue("IdentMem", "Ident95", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxSystemSupplierBootLoaderVersion = this.objIniFileAccess.GetValue("IdentMem", "IdentB1", this.strNotAvailableString, this.mReplaceList);
					identData.ZenririxSystemSupplierOEMid = this.objIniFileAccess.GetValue("IdentMem", "IdentBF", this.strNotAvailableString, this.mReplaceList);
					// DataIsValid is set only after every read above has succeeded.
					identData.DataIsValid = true;
					result = identData;
				}
				catch
				{
					result = new KWP_DIWAhybrid_EcuIdentDataField();
				}
				return result;
			}

			/// <summary>
			/// Parses the "Scaling" key as space-separated hex bytes. The list must begin with "5A
			/// 81" and end with "FF". Each entry starting at index 2 has the form length,
			/// identifier, size1, then size2 if the length is at least 4 and size3 if it is at
			/// least 5. For each entry, the method looks up the identifier's value as "Ident" plus
			/// the identifier. A bad hex byte, an index past the list, or a zero length ends in
			/// CreateErrorIdentDataScaling.
			/// </summary>
			private KWP_DIWAhybrid_EcuIdentScalingDataField ReadIdentDataScaling()
			{
				KWP_DIWAhybrid_EcuIdentScalingDataField result;
				try
				{
					string scalingText = "";
					// The "???" default is not "FF", so a missing key fails the terminator check
					// below.
					scalingText = this.objIniFileAccess.GetValue("IdentMem", "Scaling", "???", this.mReplaceList);
					scalingText = scalingText.Trim();
					int partCount = scalingText.Split(new char[]
					{
						' '
					}).Length;
					string[] scalingParts = new string[partCount];
					scalingParts = scalingText.Split(new char[]
					{
						' '
					});
					KWP_IdentDataScalingValue scalingValue = new KWP_IdentDataScalingValue();
					KWP_DIWAhybrid_EcuIdentScalingDataField scalingData = new KWP_DIWAhybrid_EcuIdentScalingDataField();
					scalingData.ScalingList = new List<KWP_IdentDataScalingValue>();
					int position = 2;
					int offset = 0;
					// The last token is checked before the header, so "5A 81 ... FE" is rejected
					// without parsing any entries.
					bool missingTerminator = scalingParts[scalingParts.Length - 1] != "FF";
					KWP_DIWAhybrid_EcuIdentScalingDataField scalingResult;
					if (missingTerminator)
					{
						scalingResult = this.CreateErrorIdentDataScaling();
					}
					else
					{
						// Position starts at 2, just past these two header tokens.
						bool hasHeader = scalingParts[0] == "5A" && scalingParts[1] == "81";
						if (hasHeader)
						{
							string lastIdentifier = "";
							int repeatIndex = 0;
							do
							{
								scalingValue = new KWP_IdentDataScalingValue();
								// The first byte of each entry is its length in tokens. For
								// example, "5A 81 04 A0 01 02 FF" gives length 4, identifier A0,
								// size1 01 and size2 02. The cursor then moves from 2 to 6, which
								// equals Length - 1, so the loop stops at the FF.
								offset = Convert.ToInt32(scalingParts[position], 16);
								scalingValue.strOffset = offset.ToString("X2");
								// Re-formatting with "X2" normalises the identifier to two
								// uppercase digits, so "a0" in the text still looks up the key
								// "IdentA0".
								scalingValue.strIdentifier = Convert.ToInt32(scalingParts[position + 1], 16).ToString("X2");
								scalingValue.strScalingSize1 = Convert.ToInt32(scalingParts[position + 2], 16).ToString("X2");
								// Entries shorter than 4 or 5 tokens get a single space in the
								// unused size slots instead of a number.
								bool hasSize2 = offset >= 4;
								if (hasSize2)
								{
									scalingValue.strScalingSize2 = Convert.ToInt32(scalingParts[position + 3], 16).ToString("X2");
								}
								else
								{
									scalingValue.strScalingSize2 = " ";
								}
								bool hasSize3 = offset >= 5;
								if (hasSize3)
								{
									scalingValue.strScalingSize3 = Convert.ToInt32(scalingParts[position + 4], 16).ToString("X2");
								}
								else
								{
									scalingValue.strScalingSize3 = " ";
								}
								// Consecutive entries with the same identifier count up
								// repeatIndex. The second of two A0 entries therefore takes part 1
								// of "IdentA0"'s comma list. A different identifier in between
								// resets the count to 0.
								bool sameIdentifier = lastIdentifier == scalingValue.strIdentifier;
								if (sameIdentifier)
								{
									repeatIndex++;
								}
								else
								{
									repeatIndex = 0;
								}
								lastIdentifier = scalingValue.strIdentifier;
								// Values are looked up with an empty default, so a missing Ident
								// key produces an empty strValue rather than an error.
								string value = this.objIniFileAccess.GetValue("IdentMem", "Ident" + scalingValue.strIdentifier, "", this.mReplaceList);
								// The split happens only when a comma sits at index 1 or later. If
								// repeatIndex exceeds the number of parts, the indexer throws and
								// the whole scaling result becomes the error object.
								bool hasList = value.IndexOf(',') >= 1;
								if (hasList)
								{
									value = value.Split(new char[]
									{
										','
									})[repeatIndex];
								}
								scalingValue.strValue = value.Trim();
								scalingData.ScalingList.Add(scalingValue);
								// A length byte of zero marks the text as corrupt. Lengths below
								// three overlap the next entry.
								if (offset == 0)
								{
									throw new FormatException();
								}
								position += offset;
							}
							while (position < scalingParts.Length - 1);
							scalingData.DataIsValid = true;
							scalingResult = scalingData;
						}
						else
						{
							scalingResult = this.CreateErrorIdentDataScaling();
						}
					}
					result = scalingResult;
				}
				catch
				{
					result = this.CreateErrorIdentDataScaling();
				}
				return result;
			}

			/// <summary>
			/// This is the single error shape for scaling data: invalid, with a null list and the
			/// data-corrupt code. Callers must therefore check DataIsValid before touching
			/// ScalingList.
			/// </summary>
			private KWP_DIWAhybrid_EcuIdentScalingDataField CreateErrorIdentDataScaling()
			{
				return new KWP_DIWAhybrid_EcuIdentScalingDataField
				{
					DataIsValid = false,
					ScalingList = null,
					ErrorCode = ErrorHandling.ECUFileDataCorrupt
				};
			}

			/// <summary>
			/// Splits an IdentAx value on commas without trimming each part. The not-available
			/// marker and a throwing split both give exactly five marker strings. A successful
			/// split returns however many parts exist, which can be fewer than five.
			/// </summary>
			private string[] GetIdentMixedFormat(string IdentAX)
			{
				string[] parts = new string[5];
				bool notAvailable = IdentAX == this.strNotAvailableString;
				if (notAvailable)
				{
					parts[0] = this.strNotAvailableString;
					parts[1] = this.strNotAvailableString;
					parts[2] = this.strNotAvailableString;
					parts[3] = this.strNotAvailableString;
					parts[4] = this.strNotAvailableString;
				}
				else
				{
					try
					{
						parts = IdentAX.Trim().Split(new char[]
						{
							','
						});
					}
					catch
					{
						parts[0] = this.strNotAvailableString;
						parts[1] = this.strNotAvailableString;
						parts[2] = this.strNotAvailableString;
						parts[3] = this.strNotAvailableString;
						parts[4] = this.strNotAvailableString;
					}
				}
				return parts;
			}

			/// <summary>
			/// Decodes "Block4" of the FRAM hex as a byte stream. 0A starts a record whose next
			/// byte is the group and whose following byte is the key. Later bytes are text appended
			/// to the value through Converter.strDezASCII2strChar. 0C bytes are skipped, and FF
			/// flushes the pending record and ends the scan.
			/// </summary>
			private KWP_DIWAhybrid_ECUServiceDataField ReadServiceData()
			{
				KWP_DIWAhybrid_ECUServiceDataField result;
				try
				{
					// An empty string covers every GetRawData failure: a bad file, a missing block
					// entry, or an address below the FRAM start. All of these are reported here as
					// ECUFileDataEmpty.
					string rawData = this.GetRawData("Block4");
					bool isEmpty = rawData == "";
					if (isEmpty)
					{
						result = new KWP_DIWAhybrid_ECUServiceDataField
						{
							DataIsValid = false,
							ServiceData = null,
							ErrorCode = ErrorHandling.ECUFileDataEmpty
						};
					}
					else
					{
						KWP_DIWAhybrid_ECUServiceDataField serviceData = new KWP_DIWAhybrid_ECUServiceDataField();
						serviceData.ServiceData = new List<ServiceDataValue>();
						ServiceDataValue serviceDataValue = new ServiceDataValue();
						// byteCount is the full string length, and position advances by two
						// characters per byte, so the loop scans the whole block string.
						int byteCount = rawData.Length;
						string byteText = "";
						int group = 0;
						// The key keeps its last value until another 0A record sets a new one.
						string key = "XXX";
						string value = "";
						bool expectGroup = false;
						bool expectKey = false;
						int position = 0;
						while (position < byteCount - 1)
						{
							byteText = rawData.Substring(position, 2);
							switch (byteText)
							{
							// 0C is ignored wherever it appears, including between the group, the
							// key and the text.
							case "0C":
								break;
							// A record is stored only when it has text and a non-zero group. Here
							// the value is cleared, while group and key stay until the following
							// bytes overwrite them.
							case "0A":
							{
								bool hasPendingValue = value != "" && group != 0;
								if (hasPendingValue)
								{
									serviceDataValue = new ServiceDataValue();
									serviceDataValue.Group = group;
									serviceDataValue.Key = key;
									serviceDataValue.Value = value;
									serviceData.ServiceData.Add(serviceDataValue);
									value = "";
								}
								expectGroup = true;
								break;
							}
							// If the string ends without an FF, a value still pending at that
							// point is never added to the list.
							case "FF":
							{
								bool hasPendingValue = value != "" && group != 0;
								if (hasPendingValue)
								{
									serviceDataValue = new ServiceDataValue();
									serviceDataValue.Group = group;
									serviceDataValue.Key = key;
									serviceDataValue.Value = value;
									serviceData.ServiceData.Add(serviceDataValue);
								}
								// Jumping past byteCount ends the while loop even after the += 2
								// below.
								position = byteCount + 2;
								break;
							}
							default:
								// Trace for "0A0105" followed by text bytes: 0A sets expectGroup,
								// 01 becomes group 1, 05 becomes the key, and each later byte is
								// appended to the value until the next 0A or FF.
								if (expectGroup)
								{
									group = Converter.strHex2Int32(byteText, Endian.big);
									expectGroup = false;
									expectKey = true;
								}
								else
								{
									if (expectKey)
									{
										key = byteText;
										expectKey = false;
									}
									else
									{
										// Text bytes that arrive before any non-zero group are
										// dropped.
										bool hasGroup = group != 0;
										if (hasGroup)
										{
											value += Converter.strDezASCII2strChar(byteText);
										}
									}
								}
								break;
							}
							position += 2;
						}
						serviceData.DataIsValid = true;
						result = serviceData;
					}
				}
				catch
				{
					result = new KWP_DIWAhybrid_ECUServiceDataField
					{
						DataIsValid = false,
						ServiceData = null,
						ErrorCode = ErrorHandling.ECUFileDataCorrupt
					};
				}
				return result;
			}

			/// <summary>
			/// Always reports SID data as invalid with the data-corrupt code; no file content is
			/// read.
			/// </summary>
			private KWP_DIWAhybrid_ECUSIDDataField ReadSIDData()
			{
				return new KWP_DIWAhybrid_ECUSIDDataField
				{
					DataIsValid = false,
					ErrorCode = ErrorHandling.ECUFileDataCorrupt
				};
			}

			/// <summary>
			/// Reports the already loaded RawData and does not load the file itself. Within this
			/// file only GetRawData fills RawData, so a call before any block read sees the default
			/// RawData. Both branches mark the data as available; only validity differs.
			/// </summary>
			private FRAMData ReadFRAMData()
			{
				FRAMData framData = new FRAMData();
				FramRawData rawData = this.RawData;
				bool bFileIsOK = rawData.bFileIsOK;
				if (bFileIsOK)
				{
					framData.CompleteFRAM = this.RawData.strCompleteFRAM;
					framData.DataIsAvailable = true;
					framData.DataIsValid = true;
				}
				else
				{
					framData.DataIsAvailable = true;
					framData.DataIsValid = false;
					framData.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
				}
				return framData;
			}

			/// <summary>
			/// Reads four uppercase hex digits as two bytes, X then Y, and returns their product.
			/// For example, "0A10" gives 10 * 16 = 160. The digit table has no lowercase letters,
			/// so IndexOf returns -1 for them.
			/// </summary>
			private int GetNextArraySize(string Hex)
			{
				string hexDigits = "0123456789ABCDEF";
				int xSize = hexDigits.IndexOf(Hex.Substring(0, 1)) * 16 + hexDigits.IndexOf(Hex.Substring(1, 1));
				int ySize = hexDigits.IndexOf(Hex.Substring(2, 1)) * 16 + hexDigits.IndexOf(Hex.Substring(3, 1));
				int result = xSize * ySize;
				return result;
			}

			/// <summary>
			/// Returns the list prefixed with a three-slot header [ID, XNum, YNum]. For example,
			/// list {7, 8} with ID 1, X 2 and Y 1 gives {1, 2, 1, 7, 8}. Each list element must be
			/// a boxed int, or the cast throws.
			/// </summary>
			private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
			{
				int[] array = new int[list.Count + 3];
				for (int i = 3; i <= list.Count + 2; i++)
				{
					array[i] = (int)list[i - 3];
				}
				array[0] = ID;
				array[1] = XNum;
				array[2] = YNum;
				return array;
			}

			/// <summary>
			/// Returns the first byte, the X size, of a four-digit uppercase hex string. With
			/// "0A10" the result is 10.
			/// </summary>
			private int GetNextArrayXSize(string Hex)
			{
				string hexDigits = "0123456789ABCDEF";
				int result = hexDigits.IndexOf(Hex.Substring(0, 1)) * 16 + hexDigits.IndexOf(Hex.Substring(1, 1));
				hexDigits.IndexOf(Hex.Substring(2, 1));
				hexDigits.IndexOf(Hex.Substring(3, 1));
				return result;
			}

			/// <summary>
			/// Returns the second byte, the Y size, of a four-digit uppercase hex string. With
			/// "0A10" the result is 16.
			/// </summary>
			private int GetNextArrayYSize(string Hex)
			{
				string hexDigits = "0123456789ABCDEF";
				hexDigits.IndexOf(Hex.Substring(0, 1));
				hexDigits.IndexOf(Hex.Substring(1, 1));
				int result = hexDigits.IndexOf(Hex.Substring(2, 1)) * 16 + hexDigits.IndexOf(Hex.Substring(3, 1));
				return result;
			}

			/// <summary>
			/// Returns one FRAM block as a hex string with two characters per byte, or "" on any
			/// failure. The block entry is "address, size" in hex, looked up under "DataBlocks" and
			/// then under "DataBlocksLast".
			/// </summary>
			private string GetRawData(string DataBlock)
			{
				try
				{
					// RawData is loaded from strFilename with checksum checking. While the file
					// stays not OK, every call reparses it.
					bool notLoaded = !this.RawData.bFileIsOK;
					if (notLoaded)
					{
						this.RawData = this.GetFRAMSection(this.strFilename, true);
					}
					FramRawData rawData = this.RawData;
					bool bFileIsValid = rawData.bFileIsOK;
					if (bFileIsValid)
					{
						string value = this.objIniFileAccess.GetValue("DataBlocks", DataBlock, "???");
						bool notFound = value == "???";
						if (notFound)
						{
							value = this.objIniFileAccess.GetValue("DataBlocksLast", DataBlock, "???");
						}
						bool found = value != "???";
						if (found)
						{
							int start = 0;
							int length = value.IndexOf(',');
							int address = Convert.ToInt32(value.Substring(start, length), 16);
							// The size starts two characters after the comma, which assumes one
							// separator character such as a space; the Trim absorbs extra spaces
							// at the end.
							start = value.IndexOf(',') + 2;
							length = value.Length - start;
							int size = Convert.ToInt32(value.Substring(start, length).Trim(), 16);
							// Example: entry "18010, 40" with iStartAdr 0x18000 gives offset 0x10.
							// The block is then Substring(32, 128), which is 64 bytes. A block
							// that runs past the data throws and lands in the catch.
							int offset = address - this.RawData.iStartAdr;
							bool inRange = offset >= 0;
							if (inRange)
							{
								string result = this.RawData.strIntelHexData.Substring(offset * 2, size * 2);
								return result;
							}
							return "";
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
			/// Parses the [FRAM] section of the file as Intel HEX, where each record is ':'
			/// followed by the length (2 digits), address (4 digits), type (2 digits), data and a
			/// 2-digit checksum. The result is OK only if the section has an end record (type 01)
			/// and an extended address record (type 04), the data records are contiguous, and every
			/// checked checksum matches. Any exception gives the empty result that is not OK.
			/// </summary>
			private FramRawData GetFRAMSection(string INIFilename, bool CheckFRAMChecksum)
			{
				try
				{
					string sectionHeader = "[FRAM]";
					string lowerLine = "";
					bool inSection = false;
					string recordType = "";
					string hexData = "";
					sectionHeader = sectionHeader.ToLower();
					bool hasEndRecord = false;
					bool hasExtendedAddress = false;
					bool isContiguous = true;
					bool checksumOK = true;
					bool isFirstDataRecord = true;
					bool fileIsOK = false;
					string upperAddress = "";
					string lowerAddress = "";
					StringBuilder stringBuilder = new StringBuilder();
					int recordAddress = 0;
					int nextAddress = 0;
					using (StreamReader streamReader = new StreamReader(INIFilename, Encoding.Default))
					{
						string line = "";
						while ((line = streamReader.ReadLine()) != null)
						{
							line = line.Trim();
							bool notEmpty = line != "";
							if (notEmpty)
							{
								lowerLine = line.ToLower();
								bool isHeader = lowerLine == sectionHeader;
								if (isHeader)
								{
									inSection = true;
								}
								else
								{
									// The section header is matched without regard to case, and
									// any other line starting with "[" closes the section. Only
									// lines inside it that start with ':' are treated as records.
									bool isOtherSection = lowerLine != sectionHeader && lowerLine.Substring(0, 1) == "[";
									if (isOtherSection)
									{
										inSection = false;
									}
									else
									{
										bool isRecord = inSection && line != "" && line[0] == ':';
										if (isRecord)
										{
											// Every record, not just data records, is kept for
											// strCompleteFRAM, which ReadFRAMData returns.
											stringBuilder.Append(line + Environment.NewLine);
											recordType = line.Substring(7, 2);
											// CalculateChecksum drops the last two characters
											// before summing, and its result is compared with
											// those two characters.
											bool checksumMismatch = CheckFRAMChecksum && this.CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2);
											if (checksumMismatch)
											{
												checksumOK = false;
											}
											bool isExtendedAddress = recordType == "04";
											if (isExtendedAddress)
											{
												hasExtendedAddress = true;
												// Assigning the four address digits to recordType
												// keeps this line from also matching the data and
												// end-record tests below.
												upperAddress = (recordType = line.Substring(9, 4));
											}
											bool isData = recordType == "00";
											if (isData)
											{
												// Each data record must start where the previous one
												// ended. For example, a record at 0x8000 with length
												// 0x10 expects the next one at 0x8010; any gap
												// clears isContiguous.
												recordAddress = Convert.ToInt32(line.Substring(3, 4), 16);
												if (isFirstDataRecord)
												{
													lowerAddress = line.Substring(3, 4);
													nextAddress = recordAddress + Convert.ToInt32(line.Substring(1, 2), 16);
												}
												else
												{
													bool addressGap = recordAddress != nextAddress;
													if (addressGap)
													{
														isContiguous = false;
													}
													nextAddress = recordAddress + Convert.ToInt32(line.Substring(1, 2), 16);
												}
												isFirstDataRecord = false;
												// Only the data bytes are concatenated, dropping 9
												// leading characters and the 2 checksum digits, so
												// hexData holds back-to-back payload.
												hexData += line.Substring(9, line.Length - 11);
											}
											bool isEndRecord = recordType == "01";
											if (isEndRecord)
											{
												hasEndRecord = true;
											}
										}
									}
								}
							}
						}
					}
					bool allValid = hasEndRecord && hasExtendedAddress && isContiguous && checksumOK;
					if (allValid)
					{
						fileIsOK = true;
					}
					// The start address joins the upper 16 bits from the type 04 record with the
					// first data record's address. For example, "0001" and "8000" give 0x18000.
					FramRawData result = new FramRawData
					{
						bFileIsOK = fileIsOK,
						strIntelHexData = hexData,
						iStartAdr = Convert.ToInt32(upperAddress + lowerAddress, 16),
						strCompleteFRAM = stringBuilder.ToString()
					};
					return result;
				}
				catch
				{
				}
				FramRawData result2 = new FramRawData
				{
					bFileIsOK = false,
					strIntelHexData = "",
					iStartAdr = 0,
					strCompleteFRAM = ""
				};
				return result2;
			}

			/// <summary>
			/// Performs the same [FRAM] parse as the file-based overload, but reads from an
			/// in-memory string. The third parameter only selects this overload.
			/// </summary>
			private FramRawData GetFRAMSection(string content, bool CheckFRAMChecksum, bool dummy)
			{
				try
				{
					string sectionHeader = "[FRAM]";
					string lowerLine = "";
					bool inSection = false;
					string recordType = "";
					string hexData = "";
					sectionHeader = sectionHeader.ToLower();
					bool hasEndRecord = false;
					bool hasExtendedAddress = false;
					bool isContiguous = true;
					bool checksumOK = true;
					bool isFirstDataRecord = true;
					bool fileIsOK = false;
					string upperAddress = "";
					string lowerAddress = "";
					StringBuilder stringBuilder = new StringBuilder();
					int recordAddress = 0;
					int nextAddress = 0;
					using (StringReader stringReader = new StringReader(content))
					{
						string line = "";
						while ((line = stringReader.ReadLine()) != null)
						{
							line = line.Trim();
							bool notEmpty = line != "";
							if (notEmpty)
							{
								lowerLine = line.ToLower();
								bool isHeader = lowerLine == sectionHeader;
								if (isHeader)
								{
									inSection = true;
								}
								else
								{
									bool isOtherSection = lowerLine != sectionHeader && lowerLine.Substring(0, 1) == "[";
									if (isOtherSection)
									{
										inSection = false;
									}
									else
									{
										bool isRecord = inSection && line != "" && line[0] == ':';
										if (isRecord)
										{
											stringBuilder.Append(line + Environment.NewLine);
											recordType = line.Substring(7, 2);
											bool checksumMismatch = CheckFRAMChecksum && this.CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2);
											if (checksumMismatch)
											{
												checksumOK = false;
											}
											bool isExtendedAddress = recordType == "04";
											if (isExtendedAddress)
											{
												hasExtendedAddress = true;
												upperAddress = (recordType = line.Substring(9, 4));
											}
											bool isData = recordType == "00";
											if (isData)
											{
												recordAddress = Convert.ToInt32(line.Substring(3, 4), 16);
												if (isFirstDataRecord)
												{
													lowerAddress = line.Substring(3, 4);
													nextAddress = recordAddress + Convert.ToInt32(line.Substring(1, 2), 16);
												}
												else
												{
													bool addressGap = recordAddress != nextAddress;
													if (addressGap)
													{
														isContiguous = false;
													}
													nextAddress = recordAddress + Convert.ToInt32(line.Substring(1, 2), 16);
												}
												isFirstDataRecord = false;
												hexData += line.Substring(9, line.Length - 11);
											}
											bool isEndRecord = recordType == "01";
											if (isEndRecord)
											{
												hasEndRecord = true;
											}
										}
									}
								}
							}
						}
					}
					bool allValid = hasEndRecord && hasExtendedAddress && isContiguous && checksumOK;
					if (allValid)
					{
						fileIsOK = true;
					}
					FramRawData result = new FramRawData
					{
						bFileIsOK = fileIsOK,
						strIntelHexData = hexData,
						iStartAdr = Convert.ToInt32(upperAddress + lowerAddress, 16),
						strCompleteFRAM = stringBuilder.ToString()
					};
					return result;
				}
				catch
				{
				}
				FramRawData result2 = new FramRawData
				{
					bFileIsOK = false,
					strIntelHexData = "",
					iStartAdr = 0,
					strCompleteFRAM = ""
				};
				return result2;
			}

			/// <summary>
			/// Computes the Intel HEX checksum, the low byte of the two's complement of the byte
			/// sum, as two uppercase hex digits. For example, ":0300300002337A" sums to 0xE2, and
			/// the negated value's last two digits are "1E".
			/// </summary>
			private string CalculateChecksum(string s, bool sIsWithChecksum)
			{
				short sum = 0;
				short byteValue = 0;
				s = s.Trim();
				if (sIsWithChecksum)
				{
					// The check mode drops the ':' and the trailing two checksum digits; the other
					// mode drops only the ':'.
					s = s.Substring(1, s.Length - 3);
				}
				else
				{
					s = s.Substring(1, s.Length - 1);
				}
				s = s.ToUpper();
				for (int i = 0; i < s.Length; i += 2)
				{
					byteValue = (short)Convert.ToInt32(s.Substring(i, 2), 16);
					// Subtracting in a 16-bit value wraps, but the low byte, which is all that is
					// kept, stays correct.
					sum -= byteValue;
				}
				// A negative short formats as four hex digits, so the last two are taken. A sum of
				// exactly 0 formats as "0" and is padded to "00".
				string checksum = sum.ToString("X");
				bool hasTwoDigits = checksum.Length > 1;
				if (hasTwoDigits)
				{
					checksum = checksum.Substring(checksum.Length - 2, 2);
				}
				else
				{
					checksum = "0" + checksum;
				}
				return checksum;
			}

			/// <summary>
			/// Treats a value as received only when it equals "01" after trimming.
			/// </summary>
			private bool ScourcerMessageReceived(string Value)
			{
				Value = Value.Trim();
				bool received = Value == "01";
				return received;
			}

			/// <summary>
			/// Combines the two received flags: direct only gives OK, both give Warning, optional
			/// only gives Error, and neither gives Warning.
			/// </summary>
			private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
			{
				bool isOK = DirectReceived && !OptionalReceived;
				ScourcerMessageState result;
				if (isOK)
				{
					result = SubClasses.ScourcerMessageState.OK;
				}
				else
				{
					bool isWarning = DirectReceived && OptionalReceived;
					if (isWarning)
					{
						result = SubClasses.ScourcerMessageState.Warning;
					}
					else
					{
						bool isError = !DirectReceived && OptionalReceived;
						if (isError)
						{
							result = SubClasses.ScourcerMessageState.Error;
						}
						else
						{
							result = SubClasses.ScourcerMessageState.Warning;
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Escalates an aggregate state by one message and never lowers it. For example, OK
			/// with Warning gives Warning, and Warning with OK stays Warning. Error stays Error
			/// regardless of the message.
			/// </summary>
			private ScourcerState WorstScourcerState(ScourcerState ActualState, ScourcerMessageState MessageState)
			{
				switch (ActualState)
				{
				case ScourcerState.OK:
				{
					bool isError = MessageState == SubClasses.ScourcerMessageState.Error;
					ScourcerState result;
					if (isError)
					{
						result = ScourcerState.Error;
					}
					else
					{
						bool isWarning = MessageState == SubClasses.ScourcerMessageState.Warning;
						if (isWarning)
						{
							result = ScourcerState.Warning;
						}
						else
						{
							result = ScourcerState.OK;
						}
					}
					return result;
				}
				case ScourcerState.Warning:
				{
					bool isError = MessageState == SubClasses.ScourcerMessageState.Error;
					ScourcerState result;
					if (isError)
					{
						result = ScourcerState.Error;
					}
					else
					{
						result = ActualState;
					}
					return result;
				}
				case ScourcerState.Error:
					return ScourcerState.Error;
				// Any state outside OK, Warning and Error, including NotUsed, becomes NotUsed.
				default:
					return ScourcerState.NotUsed;
				}
			}

			/// <summary>
			/// Expects space-separated hex strings such as "1A 90". A positive KWP2000 response
			/// echoes the request's service ID plus 0x40 and repeats the second byte, so "1A 90" is
			/// answered by "5A 90". Anything else, including strings too short to read, counts as
			/// negative.
			/// </summary>
			private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
			{
				try
				{
					int requestService = Convert.ToInt32(Request.Substring(0, 2), 16);
					int responseService = Convert.ToInt32(Response.Substring(0, 2), 16);
					bool serviceMismatch = requestService + 64 != responseService;
					KWPResponseTyp result;
					if (serviceMismatch)
					{
						result = KWPResponseTyp.NegativeResponse;
					}
					else
					{
						bool parameterMismatch = Request.Substring(3, 2) != Response.Substring(3, 2);
						if (parameterMismatch)
						{
							result = KWPResponseTyp.NegativeResponse;
						}
						else
						{
							result = KWPResponseTyp.PositiveResponse;
						}
					}
					return result;
				}
				catch
				{
				}
				return KWPResponseTyp.NegativeResponse;
			}

			/// <summary>
			/// Returns the bit at BitPos in the array that Converter.IntToBitArray builds from the
			/// value. A position outside that array throws.
			/// </summary>
			private bool Int2Bool(int value, int BitPos)
			{
				BitArray bitArray = Converter.IntToBitArray(value);
				return bitArray[BitPos];
			}

			/// <summary>
			/// Maps an int to the enum member with that value by scanning all defined values. The
			/// error and not-available constants, and any unmatched number, give NotDefined.
			/// </summary>
			private OperationStateAPPCType Int2OperationStateAPPCType(int value)
			{
				bool isInvalid = value == Constants.i32Error || value == Constants.i32NotAvailable;
				OperationStateAPPCType result;
				if (isInvalid)
				{
					result = OperationStateAPPCType.NotDefined;
				}
				else
				{
					foreach (int enumValue in Enum.GetValues(typeof(OperationStateAPPCType)))
					{
						bool matches = value == enumValue;
						if (matches)
						{
							return (OperationStateAPPCType)enumValue;
						}
					}
					result = OperationStateAPPCType.NotDefined;
				}
				return result;
			}

			/// <summary>
			/// Uses the same lookup as Int2OperationStateAPPCType for the device-status enum.
			/// Sentinel or undefined values give NotDefined.
			/// </summary>
			private DeviceStatusDIWAhybridType Int2DeviceStatusDIWAhybridType(int value)
			{
				bool isInvalid = value == Constants.i32Error || value == Constants.i32NotAvailable;
				DeviceStatusDIWAhybridType result;
				if (isInvalid)
				{
					result = DeviceStatusDIWAhybridType.NotDefined;
				}
				else
				{
					foreach (int enumValue in Enum.GetValues(typeof(DeviceStatusDIWAhybridType)))
					{
						bool matches = value == enumValue;
						if (matches)
						{
							return (DeviceStatusDIWAhybridType)enumValue;
						}
					}
					result = DeviceStatusDIWAhybridType.NotDefined;
				}
				return result;
			}
		}
	}
}
