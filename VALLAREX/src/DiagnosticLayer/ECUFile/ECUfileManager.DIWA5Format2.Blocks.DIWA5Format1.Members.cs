/*
 * Extracts diagnostic sections from an ECU file that mixes INI-style key/value sections with an
 * Intel HEX image stored under a [FRAM] section. GetRawData loads that image on first use through
 * GetFRAMSection, caches it in RawData and cuts out named data blocks by the addresses listed in
 * the DataBlocks or DataBlocksLast sections. The Read methods turn those blocks and the INI keys
 * (SID, GPS, SmartBoxInfo) into result objects that carry DataIsAvailable, DataIsValid and an
 * error code instead of throwing. ReadFRAMData only reports what RawData already holds. The
 * Format1 parser keeps one field per parsed section and loads everything from its constructor.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
  public partial class ECUfileManager : IECUFileManager
  {
    #region inner classes

    #region class ECUfileParserDIWA5Format2
    /// <summary>
    /// class for parsing new ECU file format 2, read ECU
    /// </summary>
    internal partial class ECUfileParserDIWA5Format2
    {
      #region scourcerdata

      /// <summary>
      /// Read Scourcerdata from IntelHex
      /// </summary>
      /// <returns>Scourcerdata</returns>
      private KWP_DIWA5_ECUScourcerDataField ReadScourcerData()
      {
        // Decodes the Block10 image into one record per connection plus an overall state and
        // protocol. Any exception, such as a block shorter than its declared connection count or a
        // non-hex character, is caught and turned into a result that is unavailable, invalid and
        // marked ECUFileDataCorrupt.
        try
        {
          KWP_DIWA5_ECUScourcerDataField objScourcerData = new KWP_DIWA5_ECUScourcerDataField();
          string strBlockData = GetRawData("Block10");

          // GetRawData returns an empty string both when the block is missing and when the FRAM
          // image could not be read. E300_1 hardware treats this as available but invalid with
          // ECUFileDataEmpty, while other hardware treats it as valid, not available and not used.
          if (strBlockData == "")
          {
            if (mHardwareTyp == ECUHardwareTyp.E300_1)
            {
              objScourcerData.DataIsAvailable   = true;
              objScourcerData.DataIsValid       = false;
              objScourcerData.CANProtocol       = CANProtocol.Unknown;
              objScourcerData.ScourcerState     = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotAvailable;
              objScourcerData.ErrorCode         = DiagnosticLayer.ECUFile.SubClasses.ErrorHandling.ECUFileDataEmpty;
            }
            else
            {
              objScourcerData.DataIsAvailable   = false;
              objScourcerData.DataIsValid       = true;
              objScourcerData.CANProtocol       = CANProtocol.Unknown;
              objScourcerData.ScourcerState     = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotUsed;
            }
            return objScourcerData;
          }

          // The header is four 16-bit little-endian words of four hex characters each. Only the
          // identifier and the connection count are checked. For example, the identifier text
          // "6712" reads as 0x1267, which is 4711.
          int blockIdent                    = Converter.strHex2Int32(strBlockData.Substring(0, 4), Endian.little);
          int blockOff                      = Converter.strHex2Int32(strBlockData.Substring(4, 4), Endian.little);
          int blockLen                      = Converter.strHex2Int32(strBlockData.Substring(8, 4), Endian.little);
          int scourcerActifConnectionCount  = Converter.strHex2Int32(strBlockData.Substring(12, 4), Endian.little);

          // The block counts as real data only with identifier 4711 and a connection count of 1 to
          // 99. Anything else falls through to the valid but not-used result after this branch.
          if ((blockIdent == 4711) && (scourcerActifConnectionCount > 0) && (scourcerActifConnectionCount < 100))
          {
            // we have valid data

            DiagnosticLayer.ECUFile.SubClasses.ScourcerState scorcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.OK;
            // The type comes from the identification scaling entry "BF". If there are several, the
            // last one wins, and a value that Convert cannot turn into an int leaves -1, which
            // means no type.
            int scourcertype = -1;
            bool noConnectionMessageReceived = true;
            if (objIdentificationDataScalingList.DataIsValid)
            {
              foreach (KWP_IdentDataScalingValue scalingValue in objIdentificationDataScalingList.ScalingList)
              {
                if (scalingValue.Identifier == "BF")
                {
                  try
                  {
                    scourcertype = Convert.ToInt32(scalingValue.Value);
                  }
                  catch { scourcertype = -1; }
                }
              }
            }
            else
            {
              scourcertype = -1;
            }

            // Each connection record takes 16 hex characters after the 16-character header. For
            // i=1 it starts at 16, for i=2 at 32, and only the first 15 characters are taken. A
            // count larger than the data makes Substring throw, and the outer catch then reports
            // the block as corrupt.
            for (int i = 1; i <= scourcerActifConnectionCount; i++)
            {
              int start = 16 + 16 * (i - 1);
              int len = 15;
              string messageString = strBlockData.Substring(start, len);
              ScourcerDataValue newValue = new ScourcerDataValue();
              // The fields are single bytes written as two hex characters at offsets 0, 2, 4, 6,
              // 8, 10 and 12 within the record.
              newValue.IDKey = Converter.strHex2Int32(messageString.Substring(0, 2), Endian.little, false);
              newValue.SrcAdressDataSet = Converter.strHex2Int32(messageString.Substring(2, 2), Endian.little, false);
              newValue.MessageDirectReceived = ScourcerMessageReceived(messageString.Substring(4, 2));
              newValue.SrcAddressId1 = Converter.strHex2Int32(messageString.Substring(6, 2), Endian.little, false);
              newValue.SrcAddressId2 = Converter.strHex2Int32(messageString.Substring(8, 2), Endian.little, false);
              newValue.SrcAddressId3 = Converter.strHex2Int32(messageString.Substring(10, 2), Endian.little, false);
              newValue.MessageOptionalReceived = ScourcerMessageReceived(messageString.Substring(12, 2));
              // Each message state is folded into the running state, which starts at OK. One Error
              // message makes the whole block Error, and a Warning raises OK to Warning.
              newValue.MessageState = this.ScourcerMessageState(newValue.MessageDirectReceived, newValue.MessageOptionalReceived);
              scorcerState = this.WorstScourcerState(scorcerState, newValue.MessageState);
              objScourcerData.Messages.Add(newValue);
              // The flag stays true only when no connection reports either a direct or an optional
              // message.
              if ((newValue.MessageDirectReceived) || (newValue.MessageOptionalReceived))
              {
                noConnectionMessageReceived = false;
              }
            }//for

            // A type of 0 to 2 or above 3 gives SAE with the folded state, but only if at least
            // one message was received, and otherwise gives NotAvailable. Type 3 gives IES marked
            // NotUsed, and -1 gives Unknown and NotAvailable.
            if ((scourcertype >= 0) && (scourcertype != 3)) // nur wenn der TYPE vorhanden ist
            {
              if (!noConnectionMessageReceived)
              {
                objScourcerData.CANProtocol = CANProtocol.SAE;
                objScourcerData.DataIsAvailable = true;
                objScourcerData.DataIsValid = true;
                objScourcerData.ScourcerState = scorcerState;
              }
              else
              {
                objScourcerData.CANProtocol = CANProtocol.Unknown;
                objScourcerData.DataIsAvailable = false;
                objScourcerData.DataIsValid = true;
                objScourcerData.ScourcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotAvailable;
              }
            }
            else if (scourcertype == 3)
            {
              objScourcerData.CANProtocol = CANProtocol.IES;
              objScourcerData.DataIsAvailable = false;
              objScourcerData.DataIsValid = true;
              objScourcerData.ScourcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotUsed;
            }
            else
            {
              objScourcerData.CANProtocol = CANProtocol.Unknown;
              objScourcerData.DataIsAvailable = false;
              objScourcerData.DataIsValid = true;
              objScourcerData.ScourcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotAvailable;
            }

            return objScourcerData;

          }

          // Reached when the identifier or the count fails the check. The result is valid, not
          // available and not used, and Messages is set to null.
          objScourcerData.DataIsValid = true;
          objScourcerData.DataIsAvailable = false;
          objScourcerData.CANProtocol = CANProtocol.Unknown;
          objScourcerData.Messages = null;
          objScourcerData.ScourcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotUsed;

          return objScourcerData;
        }
        catch
        {
          return new KWP_DIWA5_ECUScourcerDataField() { DataIsValid = false, CANProtocol = CANProtocol.Unknown, Messages = null, ScourcerState = DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotAvailable, DataIsAvailable = false, ErrorCode = DiagnosticLayer.ECUFile.SubClasses.ErrorHandling.ECUFileDataCorrupt };
        }
      }

      #endregion

      #region SID

      /// <summary>
      /// Read SID Data
      /// </summary>
      /// <returns>KWP SID data</returns>
      private KWP_DIWA5_ECUSIDDataField ReadSIDData()
      {
        // Builds the SID list from the INI section "SID" and, when present, decodes the oil-level
        // trend from the response to request "21 0F". Any exception outside the trend parsing
        // gives an invalid result marked ECUFileDataCorrupt.
        try
        {
          KWP_DIWA5_ECUSIDDataField objReturn = new KWP_DIWA5_ECUSIDDataField();
          List<IniItem> objItems = objIniFileAccess.GetAllValues("SID");
          string OELLevelTrend = "???";

          foreach (IniItem objItem in objItems)
          {
            // IndexOf matches "SID_" anywhere in the key, not only at its start.
            if (objItem.Key.IndexOf("SID_") >= 0)
            {
              KWP_LIDDataValue newValue = new KWP_LIDDataValue();
              string strTemp = objItem.Key;
              // This turns the key into request bytes separated by spaces. For example,
              // "SID_21_0F" becomes " 21_0F", then " 21 0F", then "21 0F" after Trim.
              strTemp = strTemp.Replace("SID_", " ");
              strTemp = strTemp.Replace("_", " ");
              strTemp = strTemp.Trim();
              newValue.Request = strTemp.Trim();
              newValue.Response = objItem.Value.Trim();
              // The response type compares the response header with the request, so a stored
              // negative response is kept in the list but is never used for the trend.
              newValue.ResponseTyp = CheckKWPResponseTyp(newValue.Response, newValue.Request);
              objReturn.SIDValues.Add(newValue);

              // If several keys map to "21 0F" with a positive response, the last one read
              // supplies the trend.
              if ((newValue.Request == "21 0F") && (newValue.ResponseTyp == KWPResponseTyp.PositiveResponse))
              {
                OELLevelTrend = newValue.Response;
              }
            }
          }

          if (OELLevelTrend != "???")
          {
            try
            {
              // Split replaces the preallocated array. The token layout is 0 and 1 for the
              // response header, 2 to 101 for Fifo100, 102 and 103 for the lower and upper level,
              // 104 to 123 for Fifo20 and 124 for the last value, so at least 125 tokens are
              // needed.
              string[] strTrendData = new string[125];
              strTrendData = OELLevelTrend.Split(' ');

              for (int i = 0; i < 100; i++)
              {
                // Each token is one byte in hex, so its byte order has no effect here. Token i+2
                // fills Fifo100[i].
                objReturn.OelLevelTrend.Fifo100[i] = Converter.strHex2Int32(strTrendData[i + 2], Endian.big);
              }
              for (int i = 0; i < 20; i++)
              {
                // Token i+104 fills Fifo20[i], so indices 104 to 123 are read.
                objReturn.OelLevelTrend.Fifo20[i] = Converter.strHex2Int32(strTrendData[i + 104], Endian.big);
              }
              objReturn.OelLevelTrend.LastValue = Converter.strHex2Int32(strTrendData[124], Endian.big);
              objReturn.OelLevelTrend.LowerLevel = Converter.strHex2Int32(strTrendData[102], Endian.big);
              objReturn.OelLevelTrend.UpperLevel = Converter.strHex2Int32(strTrendData[103], Endian.big);
              objReturn.OelLevelTrend.DataIsValid = true;
              objReturn.OelLevelTrend.DataIsAvailable = true;
            }
            catch
            {
              // Too few tokens or a bad hex token lands here. The trend counts as present but
              // invalid, while the SID list itself stays valid.
              objReturn.OelLevelTrend.DataIsValid = false;
              objReturn.OelLevelTrend.DataIsAvailable = true;
            }
          }
          else
          {
            // Without a positive "21 0F" response, E300_1 hardware reports the trend as available
            // but invalid, and other hardware reports it as valid but not available.
            if (mHardwareTyp == ECUHardwareTyp.E300_1)
            {
              objReturn.OelLevelTrend.DataIsValid = false;
              objReturn.OelLevelTrend.DataIsAvailable = true;
            }
            else
            {
              objReturn.OelLevelTrend.DataIsValid = true;
              objReturn.OelLevelTrend.DataIsAvailable = false;
            }
          }
          // The SID result is valid even when the section has no "SID_" keys at all.
          objReturn.DataIsValid = true;
          return objReturn;
        }
        catch
        {
          return new KWP_DIWA5_ECUSIDDataField() { DataIsValid = false, ErrorCode = DiagnosticLayer.ECUFile.SubClasses.ErrorHandling.ECUFileDataCorrupt };
        }
      }

      #endregion

      #region OriginalECU_IntelHex

      /// <summary>
      /// Read ECU Data IntelHex
      /// </summary>
      /// <returns>ECU Data IntelHex</returns>
      private KWP_DIWA5_ECUDataSetDataField ReadDataSetData()
      {
        // Returns Block2 as trimmed hex text. There is no try block here because GetRawData
        // catches its own errors and returns an empty string instead.
        KWP_DIWA5_ECUDataSetDataField objReturn = new KWP_DIWA5_ECUDataSetDataField();

        string strIntelHexData = GetRawData("Block2");

        strIntelHexData = strIntelHexData.Trim();

        if (strIntelHexData != "")
        {
          objReturn.IntelHex = strIntelHexData.Trim();
          objReturn.DataIsValid = true;
        }
        else
        {
          // A missing block, an unreadable FRAM image or a block address below the image start all
          // end up here as invalid with ECUFileDataEmpty.
          objReturn.IntelHex = "";
          objReturn.DataIsValid = false;
          objReturn.ErrorCode = DiagnosticLayer.ECUFile.SubClasses.ErrorHandling.ECUFileDataEmpty;
        }
        return objReturn;
      }

      #endregion

      #region FRAMData

      /// <summary>
      /// Read FRAMData
      /// </summary>
      /// <returns>FRAMData</returns>
      private FRAMData ReadFRAMData()
      {
        // Does not load the image itself. It reports whatever RawData holds, so before any
        // GetRawData call has loaded the image the result is invalid and marked corrupt.
        FRAMData objReturn = new FRAMData();
        if (RawData.bFileIsOK)
        {
          // CompleteFRAM is the raw text of every record line seen in the [FRAM] section, one per
          // line and including the leading colon.
          objReturn.CompleteFRAM = RawData.strCompleteFRAM;
          objReturn.DataIsAvailable = true;
          objReturn.DataIsValid = true;
        }
        else
        {
          objReturn.DataIsAvailable = true;
          objReturn.DataIsValid = false;
          objReturn.ErrorCode = DiagnosticLayer.ECUFile.SubClasses.ErrorHandling.ECUFileDataCorrupt;
        }
        return objReturn;
      }

      #endregion

      #region GPSData

      /// <summary>
      /// Read GPS Data
      /// </summary>
      /// <returns>GPS Data</returns>
      private GPScoordinates ReadGPSData()
      {
        try
        {
          // RMC1 is preferred over GGA1. A missing key returns "???", and any exception during
          // conversion gives an empty GPScoordinates.
          string objGGA = objIniFileAccess.GetValue("GPS", "GGA1", "???", mReplaceList);
          string objRMC = objIniFileAccess.GetValue("GPS", "RMC1", "???", mReplaceList);
          if (objRMC != "???")
          {
            // COUNT selects which numbered RMC record to use. For example, COUNT=3 reads RMC3, and
            // if RMC3 is missing the method falls back to RMC1.
            string strCount = objIniFileAccess.GetValue("GPS", "COUNT", "???", mReplaceList);   // Get the count if existing
            if (strCount != "???")
            {
              // RMC Striptext
              string objRMCtemp = objIniFileAccess.GetValue("GPS", "RMC" + strCount, "???", mReplaceList);   // Get the count if existing
              if (objRMCtemp != "???")
              {
                return Converter.strRMC2GPS(objRMCtemp);
              }
              else
              {
                return Converter.strRMC2GPS(objRMC);
              }
            }
            else
            {
              return Converter.strRMC2GPS(objRMC);
            }
          }
          else
          {
            // GGA1 is used only when RMC1 is absent.
            if (objGGA != "???")
            {
              return Converter.strGGA2GPS(objGGA);
            }
          }
          return new GPScoordinates();
        }
        catch
        {
          return new GPScoordinates();
        }
      }

      #endregion

      #region SmartBoxInfo

      /// <summary>
      /// Read SmartBoxInfo
      /// </summary>
      /// <returns>SmartBoxInfo</returns>
      private SmartBoxInfo ReadSmartBoxInfo()
      {
        try
        {
          SmartBoxInfo objReturn = new SmartBoxInfo();
          // When the section is missing, a new SmartBoxInfo is returned without setting
          // DataIsValid.
          if (objIniFileAccess.CheckSection("SmartBoxInfo"))
          {
            objReturn.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", Constants.strNotAvailable, mReplaceList);
            objReturn.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", Constants.strNotAvailable, mReplaceList);
            string strTemp = "";
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "Version", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              // Convert.ToInt32 throws on non-numeric text. The catch then discards every field
              // already read and returns a fresh SmartBoxInfo.
              objReturn.Version = Convert.ToInt32(strTemp);
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.Axle = Convert.ToInt32(strTemp);
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.DynamicTyreRadius = Convert.ToInt32(strTemp);
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.IMEI = strTemp;
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.Mileage = Convert.ToInt32(strTemp);
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "Platform", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.Platform = strTemp;
            }
            //--------------------------------
            strTemp = objIniFileAccess.GetValue("SmartBoxInfo", "Ident00", Constants.strNotAvailable, mReplaceList);
            if (strTemp != Constants.strNotAvailable)
            {
              objReturn.PhoneIdent = strTemp;
            }
            objReturn.DataIsValid = true;
          }
          return objReturn;
        }
        catch
        {
          return new SmartBoxInfo();
        }
      }

      #endregion

      #region private functions

      /// <summary>
      /// Reads two bytes from four hex characters as x and y and returns x*y. For example, "0A10"
      /// gives 10*16=160. Only uppercase digits are recognised, and any other character counts as
      /// -1 through IndexOf.
      /// </summary>
      private int GetNextArraySize(string Hex)
      {
        string CalcString = "0123456789ABCDEF";
        int x = (CalcString.IndexOf(Hex.Substring(0, 1)) * 16) + CalcString.IndexOf(Hex.Substring(1, 1));
        int y = (CalcString.IndexOf(Hex.Substring(2, 1)) * 16) + CalcString.IndexOf(Hex.Substring(3, 1));
        int size = x * y;
        return size;
      }

      /// <summary>
      /// Builds an array with a three-slot header: ID, XNum and YNum, followed by the list items. A
      /// list of 4 items gives a length of 7. Each list item must be a boxed int, or the cast
      /// throws.
      /// </summary>
      private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
      {
        int[] blockInt = new int[list.Count + 3];
        for (int i = 3; i <= (list.Count + 2); i++)
        {
          blockInt[i] = (int)list[i - 3];
        }
        blockInt[0] = ID;
        blockInt[1] = XNum;
        blockInt[2] = YNum;

        return blockInt;
      }

      /// <summary>
      /// Uses the same decoding as GetNextArraySize but returns only the first byte. The second
      /// byte is computed and then not used.
      /// </summary>
      private int GetNextArrayXSize(string Hex)
      {
        string CalcString = "0123456789ABCDEF";
        int x = (CalcString.IndexOf(Hex.Substring(0, 1)) * 16) + CalcString.IndexOf(Hex.Substring(1, 1));
        int y = (CalcString.IndexOf(Hex.Substring(2, 1)) * 16) + CalcString.IndexOf(Hex.Substring(3, 1));
        return x;
      }

      /// <summary>
      /// Returns the second byte of the four hex characters, for example 16 for "0A10".
      /// </summary>
      private int GetNextArrayYSize(string Hex)
      {
        string CalcString = "0123456789ABCDEF";
        int x = (CalcString.IndexOf(Hex.Substring(0, 1)) * 16) + CalcString.IndexOf(Hex.Substring(1, 1));
        int y = (CalcString.IndexOf(Hex.Substring(2, 1)) * 16) + CalcString.IndexOf(Hex.Substring(3, 1));
        return y;
      }

      /// <summary>
      /// Returns the hex text of a named data block cut from the cached FRAM image, or an empty
      /// string on any failure.
      /// </summary>
      private string GetRawData(string DataBlock)
      {
        try
        {
          // The image is loaded lazily with checksum checking. While loading fails, each call
          // reads and parses the file again because bFileIsOK stays false.
          if (RawData.bFileIsOK == false)
          {
            RawData = GetFRAMSection(strFilename, true);
          }
          if (RawData.bFileIsOK)
          {
            // DataBlocks is tried first and DataBlocksLast is only a fallback for the same key.
            string strStartAdr = objIniFileAccess.GetValue("DataBlocks", DataBlock, "???");
            if (strStartAdr == "???")
            {
              strStartAdr = objIniFileAccess.GetValue("DataBlocksLast", DataBlock, "???");
            }
            if (strStartAdr != "???")
            {
              int iStartAdr = 0;
              int iLength = 0;
              int iAdrStart;
              int iAdrLength;
              iAdrStart = 0;
              // The value has the form "ADDR, LEN" in hex. The address ends at the comma and the
              // length starts two characters after it, which skips the comma and one space. For
              // example, "1000, 20" gives address 0x1000 and 32 bytes.
              iAdrLength = strStartAdr.IndexOf(',');
              iStartAdr = Convert.ToInt32(strStartAdr.Substring(iAdrStart, iAdrLength), 16);
              iAdrStart = strStartAdr.IndexOf(',') + 2;
              iAdrLength = strStartAdr.Length - iAdrStart;
              iLength = Convert.ToInt32(strStartAdr.Substring(iAdrStart, iAdrLength).Trim(), 16);

              // The block position is relative to the absolute start address of the image. An
              // address below that start yields an empty string.
              int Pos = iStartAdr - RawData.iStartAdr;
              string strReturn = "";
              if (Pos >= 0)
              {
                // Offset and length are doubled because each byte is two hex characters. For
                // example, Pos 4 and length 32 take 64 characters from index 8, and a range past
                // the end throws and is logged below.
                strReturn = RawData.strIntelHexData.Substring(Pos * 2, iLength * 2);
                return strReturn;
              }
              else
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
        catch (Exception ex)
        {
          VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
          return "";
        }
      }

      /// <summary>
      /// Parses the Intel HEX records of the [FRAM] section from a file into one contiguous data
      /// string plus its absolute start address. The image counts as good only with an end record,
      /// an extended address record, gap-free data addresses and, if requested, correct checksums.
      /// </summary>
      private FramRawData GetFRAMSection(string INIFilename, bool CheckFRAMChecksum)
      {
        try
        {
          string strSection = "[FRAM]";
          string actline = "";
          bool bSectionFound = false;
          string DataBlock = "";
          string hexData = "";

          strSection = strSection.ToLower();
          bool FRAMEndFound = false;
          bool FRAMStartFound = false;
          bool bFileIsOK = false;
          bool ChecksumsAreCorrect = true;
          bool FRAMSectionAdr = true;
          bool FRAMSectionAdrFirst = true;
          string strFRAMStartAdr = "";
          string strFRAMSectionStartAddress = "";

          StringBuilder strbCompleteFram = new StringBuilder();
          int iTemp = 0;
          int iAddressVorher = 0;

          using (StreamReader file = new StreamReader(INIFilename, System.Text.Encoding.Default))
          {
            string line = "";
            while ((line = file.ReadLine()) != null)
            {
              line = line.Trim();
              if (line != "")
              {
                actline = line.ToLower();
                // Section names are compared case-insensitively. Any other line starting with "["
                // closes the section, so records are gathered only while inside [FRAM].
                if (actline == strSection)
                {
                  bSectionFound = true;
                }
                else
                {
                  if (actline != strSection)
                  {
                    if (actline.Substring(0, 1) == "[")
                    {
                      bSectionFound = false;
                    }
                  }
                }
                // Every record line in the section is kept for CompleteFRAM, whatever its type and
                // whether or not its checksum is correct.
                if ((bSectionFound == true) && (line != "") && (line[0] == ':'))
                {
                  strbCompleteFram.Append(line + Environment.NewLine);


                  // The record layout is ':' then LL (byte count) at 1-2, AAAA (address) at 3-6,
                  // TT (type) at 7-8, the data from 9 and the two-character checksum at the end.
                  hexData = line.Substring(7, 2); // get Record type Position 7,8


                  if (CheckFRAMChecksum)
                  {
                    // One bad checksum anywhere fails the whole image, but parsing continues to
                    // the end.
                    if (CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2))
                    {
                      ChecksumsAreCorrect = false;
                    }
                  }
                  /*
                    * 00 – Data Record: Contains data and 16-bit starting address of the data.
                    * 01 – End of File Record: Must occur exactly once per file in the last line of the file.
                    *      If the data file contains Start Segment Address, Start Linear Address or Extended Linear Address records,
                    *      these records must preceed the End of File Record in order.
                    * 02 – Extended Segment Address Record. The 16-byte segment base address is calculated as (Extended Segment Address * 16).
                    * 03 – Start Segment Address Record.
                    * 04 – Extended Linear Address Record: The address field contains the upper 16 bits of the data address.
                    * 05 – Start Linear Address Record. The data field contains the 32-bit value loaded into the EIP register of the 80386+ CPU. 
                    */
                  if (hexData == "04")
                  { // find the absolute Begin adress of the Hex block
                   
                    // For a type 04 record the data holds the upper 16 bits of the address. Only
                    // the last such record is kept. Reusing hexData here means the type checks
                    // below cannot match this line.
                    hexData = hexData = line.Substring(9, 4);
                    strFRAMSectionStartAddress = hexData;
                    FRAMStartFound = true;
                  }


                  // Data records must follow each other without gaps. Each start address must
                  // equal the previous address plus the byte count, so after ":10 0000 00" the
                  // next one must start at 0x0010.
                  if (hexData == "00")
                  {
                    
                    iTemp = Convert.ToInt32(line.Substring(3, 4), 16);
                    if (FRAMSectionAdrFirst == true)
                    {
                      strFRAMStartAdr = line.Substring(3, 4);
                      iAddressVorher = iTemp + Convert.ToInt32(line.Substring(1, 2), 16);
                    }
                    else
                    {
                      if (iTemp != iAddressVorher)
                      {
                        FRAMSectionAdr = false;
                      }
                      iAddressVorher = iTemp + Convert.ToInt32(line.Substring(1, 2), 16);
                    }
                    FRAMSectionAdrFirst = false;
                    // This drops the 9-character prefix (colon, count, address, type) and the
                    // 2-character checksum, which is 11 characters in all.
                    DataBlock += line.Substring(9, line.Length - 11); // get intel Hex data at the end of the line without Checksum
                  }

                  if (hexData == "01")
                  {
                    FRAMEndFound = true;
                  }
                }
              }
            }
          }
          // All four conditions must hold at once. A missing end record alone makes the image
          // unusable for GetRawData.
          if (FRAMEndFound && FRAMStartFound && FRAMSectionAdr && ChecksumsAreCorrect)
          {
            bFileIsOK = true;
          }
          // The start address joins the upper 16 bits with the first data address as hex text. For
          // example, "0001" and "2000" give 0x00012000. Without either record the empty text makes
          // the conversion throw into the catch.
          FramRawData strReturn = new FramRawData()
          {
            bFileIsOK = bFileIsOK,
            strIntelHexData = DataBlock,
            iStartAdr = Convert.ToInt32(strFRAMSectionStartAddress + strFRAMStartAdr, 16),
            strCompleteFRAM = strbCompleteFram.ToString()
          };

          return strReturn;
        }
        catch
        {
          // Any read or parse error yields an empty image with bFileIsOK false and start address
          // 0.
          FramRawData strReturn = new FramRawData()
          {
            bFileIsOK = false,
            strIntelHexData = "",
            iStartAdr = 0,
            strCompleteFRAM = ""
          };
          return strReturn;
        }
      }

      /// <summary>
      /// Parses the same [FRAM] records as the file-based overload, but from text already in
      /// memory. The third parameter serves only to tell the two overloads apart.
      /// </summary>
      private FramRawData GetFRAMSection(string content, bool CheckFRAMChecksum, bool dummy)
      {
        try
        {
          string strSection = "[FRAM]";
          string actline = "";
          bool bSectionFound = false;
          string DataBlock = "";
          string hexData = "";

          strSection = strSection.ToLower();
          bool FRAMEndFound = false;
          bool FRAMStartFound = false;
          bool bFileIsOK = false;
          bool ChecksumsAreCorrect = true;
          bool FRAMSectionAdr = true;
          bool FRAMSectionAdrFirst = true;
          string strFRAMStartAdr = "";
          string strFRAMSectionStartAddress = "";

          StringBuilder strbCompleteFram = new StringBuilder();
          int iTemp = 0;
          int iAddressVorher = 0;

          // StringReader walks the given text line by line, just as StreamReader walks the file in
          // the other overload, so the parsing rules below are identical.
          using (StringReader file = new StringReader(content))
          {
            string line = "";
            while ((line = file.ReadLine()) != null)
            {
              line = line.Trim();
              if (line != "")
              {
                actline = line.ToLower();
                if (actline == strSection)
                {
                  bSectionFound = true;
                }
                else
                {
                  if (actline != strSection)
                  {
                    if (actline.Substring(0, 1) == "[")
                    {
                      bSectionFound = false;
                    }
                  }
                }
                if ((bSectionFound == true) && (line != "") && (line[0] == ':'))
                {
                  strbCompleteFram.Append(line + Environment.NewLine);


                  hexData = line.Substring(7, 2); // get Record type Position 7,8


                  if (CheckFRAMChecksum)
                  {
                    if (CalculateChecksum(line, true) != line.Substring(line.Length - 2, 2))
                    {
                      ChecksumsAreCorrect = false;
                    }
                  }
                  /*
                    * 00 – Data Record: Contains data and 16-bit starting address of the data.
                    * 01 – End of File Record: Must occur exactly once per file in the last line of the file.
                    *      If the data file contains Start Segment Address, Start Linear Address or Extended Linear Address records,
                    *      these records must preceed the End of File Record in order.
                    * 02 – Extended Segment Address Record. The 16-byte segment base address is calculated as (Extended Segment Address * 16).
                    * 03 – Start Segment Address Record.
                    * 04 – Extended Linear Address Record: The address field contains the upper 16 bits of the data address.
                    * 05 – Start Linear Address Record. The data field contains the 32-bit value loaded into the EIP register of the 80386+ CPU. 
                    */
                  if (hexData == "04")
                  { // find the absolute Begin adress of the Hex block
                    
                    hexData = hexData = line.Substring(9, 4);
                    strFRAMSectionStartAddress = hexData;
                    FRAMStartFound = true;
                  }


                  if (hexData == "00")
                  {
 
                    iTemp = Convert.ToInt32(line.Substring(3, 4), 16);
                    if (FRAMSectionAdrFirst == true)
                    {
                      strFRAMStartAdr = line.Substring(3, 4);
                      iAddressVorher = iTemp + Convert.ToInt32(line.Substring(1, 2), 16);
                    }
                    else
                    {
                      if (iTemp != iAddressVorher)
                      {
                        FRAMSectionAdr = false;
                      }
                      iAddressVorher = iTemp + Convert.ToInt32(line.Substring(1, 2), 16);
                    }
                    FRAMSectionAdrFirst = false;

                    
                    DataBlock += line.Substring(9, line.Length - 11); // get intel Hex data at the end of the line without Checksum
                  }

                  if (hexData == "01")
                  {
                    FRAMEndFound = true;
                  }
                }
              }
            }
          }
          if (FRAMEndFound && FRAMStartFound && FRAMSectionAdr && ChecksumsAreCorrect)
          {
            bFileIsOK = true;
          }
          FramRawData strReturn = 
            new FramRawData()
          {
            bFileIsOK = bFileIsOK,
            strIntelHexData = DataBlock,
            iStartAdr = Convert.ToInt32(strFRAMSectionStartAddress + strFRAMStartAdr, 16),
            strCompleteFRAM = strbCompleteFram.ToString()
          };

          return strReturn;
        }
        catch
        {
          FramRawData strReturn = new FramRawData()
          {
            bFileIsOK = false,
            strIntelHexData = "",
            iStartAdr = 0,
            strCompleteFRAM = ""
          };
          return strReturn;
        }
      }

      /// <summary>
      /// Computes the Intel HEX checksum: the two's complement of the byte sum, taken modulo 256,
      /// as two uppercase hex digits. When sIsWithChecksum is set, the last two characters are
      /// removed before summing.
      /// </summary>
      private string CalculateChecksum(string s, bool sIsWithChecksum)
      {
        short sum = 0;
        short dummy = 0;
        s = s.Trim();
        if (sIsWithChecksum == true)
        {
          // The colon and the trailing checksum are removed, leaving the count, address, type and
          // data bytes.
          s = s.Substring(1, s.Length - 3);
        }
        else
        {
          s = s.Substring(1, s.Length - 1);
        }
        s = s.ToUpper();
        for (int i = 0; i < s.Length; i = i + 2)
        {
          dummy = Convert.ToInt16(Convert.ToInt32(s.Substring(i, 2), 16));
          // Each byte is subtracted from a 16-bit sum. For ":0300300002337A1E" the bytes add up to
          // 0xE2, the sum is -226, "X" formats it as FF1E and the result is "1E".
          sum = (short)(sum - dummy);
        }
        // The comparison with the line is case-sensitive, so this uppercase result matches only an
        // uppercase checksum in the file.
        string checkSum = sum.ToString("X");
        if (checkSum.Length > 1)
        {
          checkSum = checkSum.Substring(checkSum.Length - 2, 2);
        }
        else
        {
          // A sum of zero formats as "0" and is padded to "00".
          checkSum = "0" + checkSum;
        }
        return checkSum;
      }



      /// <summary>
      /// Only the byte text "01" counts as received. Any other value, including "00", counts as not
      /// received.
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
      /// Maps the two flags to a state. Direct only gives OK, both give Warning, optional only
      /// gives Error and neither gives Warning.
      /// </summary>
      private ScourcerMessageState ScourcerMessageState(bool DirectReceived, bool OptionalReceived)
      {
        if (true == DirectReceived && false == OptionalReceived)
          return DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.OK;
        else if (true == DirectReceived)
          return OptionalReceived == true ? DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning : DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.OK;
        else if (false == DirectReceived)
          return OptionalReceived == true ? DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error : DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning;
        else
          return DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning;
      }

      /// <summary>
      /// Folds one message state into the running block state. Error stays Error, Warning rises to
      /// Error only on an Error message, and OK takes the message state. Any other running state,
      /// such as NotUsed, returns NotUsed.
      /// </summary>
      private DiagnosticLayer.ECUFile.SubClasses.ScourcerState WorstScourcerState(DiagnosticLayer.ECUFile.SubClasses.ScourcerState ActualState, DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState MessageState)
      {
        switch (ActualState)
        {
          case DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Error:
            return DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Error;
          case DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Warning:
            return MessageState == DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error ? DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Error : ActualState;
          case DiagnosticLayer.ECUFile.SubClasses.ScourcerState.OK:
            if (MessageState == DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Error)
              return DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Error;
            if (MessageState == DiagnosticLayer.ECUFile.SubClasses.ScourcerMessageState.Warning)
              return DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Warning;
            return DiagnosticLayer.ECUFile.SubClasses.ScourcerState.OK;
          default:
            return DiagnosticLayer.ECUFile.SubClasses.ScourcerState.NotUsed;
        }
      }


      /// <summary>
      /// Checks a KWP reply against its request. It is positive only when the first response byte
      /// equals the request byte plus 0x40 and the second bytes match. For example, "21 0F" with
      /// "61 0F ..." is positive because 0x21+0x40=0x61.
      /// </summary>
      private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
      {
        try
        {
          Response = Response.Trim();
          Request = Request.Trim();
          int RequestInt = Convert.ToInt32(Request.Substring(0, 2), 16);
          int ResponseInt = Convert.ToInt32(Response.Substring(0, 2), 16);
          if (RequestInt + 0x40 != ResponseInt)
          {
            return KWPResponseTyp.NegativeResponse;
          }
          // Characters 3-4 are the second byte of space-separated hex text. A one-byte request
          // such as "3E" makes Substring throw and the pair counts as negative.
          if (Request.Substring(3, 2) != Response.Substring(3, 2))
          {
            return KWPResponseTyp.NegativeResponse;
          }
        }
        catch
        {
          // Empty, short or non-hex text is treated as a negative response, not as an error.
          return KWPResponseTyp.NegativeResponse;
        }
        return KWPResponseTyp.PositiveResponse;
      }

      #endregion
    }

    #endregion

    #region class ECUfileParserDIWA5Format1

    /// <summary>
    /// class for parsing new ECU file format 1, read ECU
    /// </summary>
    internal partial class ECUfileParserDIWA5Format1
    {
      #region DataMembers

      private string strNotAvailableString = "n.a.";
      private string strFilename = "";
      CIniFileAccess objIniFileAccess;
      List<String> ReplaceList;
      ECUHardwareTyp mHardwareTyp;

      KWP_DIWA5_EcuEventDataField objEventMemoryRawData;
      KWP_DIWA5_EcuIdentDataField objIdentificationDataRaw;
      KWP_DIWA5_EcuIdentScalingDataField objIdentificationDataScalingList;
      KWP_DIWA5_ECURuntimeDataField objRuntimeData;
      KWP_DIWA5_ECUServiceDataField objServiceData;
      KWP_DIWA5_ECUHistoryDataField objHistoryData;
      KWP_DIWA5_ECUAdaptionDataField objAdaptionData;
      KWP_DIWA5_ECUScourcerDataField objScourcerData;
      KWP_DIWA5_ECUSIDDataField objSIDData;
      KWP_DIWA5_ECUDataSetDataField objDataSetData;
      GPScoordinates objGPS;
      SmartBoxInfo objSmartBoxInfo;

      #endregion

      /// <summary>
      /// Stores the file name and hardware type and then loads the file at once. An exception is
      /// logged and swallowed, so the object still exists when loading fails partway, and fields
      /// not loaded keep their default values.
      /// </summary>
      public ECUfileParserDIWA5Format1(string Filename, ECUHardwareTyp HardwareTyp)
      {
        try
        {
          strFilename = Filename;
          mHardwareTyp = HardwareTyp;
          LoadECUFile();
        }
        catch (Exception ex)
        {
          VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
        }
      }
    }

    #endregion

    #endregion
  }
}
