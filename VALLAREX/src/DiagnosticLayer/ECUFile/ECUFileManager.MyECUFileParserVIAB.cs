/*
 * Reads ECU data from an INI-style handover file and turns it into typed result records. Ident,
 * scaling and SID values come through objIniFileAccess. Event data arrives as a space-separated
 * hex string and becomes a fixed UInt32 array. The [FRAM] section holds Intel HEX records, which
 * are checked and joined into one hex string. GetRawData cuts named blocks out of that string by
 * address. The shared RawData field is filled lazily by GetRawData and only read by ReadFRAMData,
 * so FRAM validity depends on whether a block was requested first. Failures never throw to callers
 * except in the event conversion; they return records with DataIsValid false and ErrorCode
 * ECUFileDataCorrupt, or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer;

using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;
using System.Xml.XPath;
using System.Collections;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        /// <summary>
        /// VIAB FileFormat Parser
        /// </summary>
        internal partial class ECUfileParserVIABFormat2
        {
            //Create a default event object
            private KWP_VIAB_EcuEventDataField CreateEmptyEventData()
            {
                // Empty but valid result: every count is zero, every array is null and DataIsValid
                // is true, so callers can tell "no events" apart from the corrupt-data record
                // built below.
                return new KWP_VIAB_EcuEventDataField()
                {
                    NumberOfErrors = 0,
                    NumberOfEvents = 0,
                    NumberOfFaults = 0,
                    NumberOfNotes = 0,
                    NumberOfEarlyWarnings = 0,
                    StatusNumberOfCurrentEvents = 0,
                    StatusNumberOfLastEvents = 0,
                    StatusNumberOfLibEvents = 0,
                    ArrayOfErrors = null,
                    ArrayOfEvents = null,
                    ArrayOfFaults = null,
                    ArrayOfNotes = null,
                    ArrayOfEarlyWarnings = null,
                    DataIsValid = true
                };
            }

            private KWP_VIAB_EcuEventDataField CreateErrorEventData()
            {
                // Error result: the counts carry the Constants.Ui32Error sentinel instead of zero,
                // DataIsValid is false and ErrorCode marks the file data as corrupt.
                // NumberOfEarlyWarnings and ArrayOfEarlyWarnings are not assigned here, so they
                // keep the type's initial values.
                return new KWP_VIAB_EcuEventDataField()
                {
                    NumberOfErrors = Constants.Ui32Error,
                    NumberOfEvents = Constants.Ui32Error,
                    NumberOfFaults = Constants.Ui32Error,
                    NumberOfNotes = Constants.Ui32Error,                
                    StatusNumberOfCurrentEvents = Constants.Ui32Error,
                    StatusNumberOfLastEvents = Constants.Ui32Error,
                    StatusNumberOfLibEvents = Constants.Ui32Error,
                    ArrayOfErrors = null,
                    ArrayOfEvents = null,
                    ArrayOfFaults = null,
                    ArrayOfNotes = null,                 
                    DataIsValid = false,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }


            /// <summary>
            /// Converts the hex EventData from the ECUFile into dezimal data. 
            /// </summary>
            /// <param name="EventStringHex"></param>
            /// <returns></returns>
            public UInt32[] ConvertHexToDezEventData(string EventStringHex)
            {
                // Tokens 0 and 1 of the input are skipped. Tokens 2 to 89 fill slots 0 to 49 in a
                // fixed layout, and tokens from 90 onward fill event slots 50 to 93 in pairs. A
                // multi-byte field is built by joining its tokens into one hex string before
                // conversion, with the endianness given per field.
                UInt32[] DezArray;
                int iArraySizeEvents;
                string[] sSplitHexArray;

                iArraySizeEvents = EventStringHex.Split(' ').Length; //get the size of the input array
                // 94 slots are 50 fixed header values plus 44 two-token event values. Slots the
                // input does not reach keep the default 0.
                DezArray = new UInt32[94];  //create the output array
                sSplitHexArray = new string[iArraySizeEvents]; //Hexinput must be the same size of the dez output           
                // The array in use is the one returned by Split, so its length is the token count.
                // Tokens must be separated by exactly one space, because a double space yields an
                // empty token and shifts every later index.
                sSplitHexArray = EventStringHex.Split(' '); //split the input string into an array   

                // These fixed reads sit outside the try block, so an input with fewer than 90
                // tokens throws to the caller rather than producing error values. Slot 0 joins
                // tokens 2 and 3, and it and slot 1 are the only big-endian conversions.
                DezArray[0] = Converter.sHex2UINT32(sSplitHexArray[2] + sSplitHexArray[3], VALLAREX.BasisApplicationLayer.Converter.Endian.big);
                DezArray[1] = Converter.sHex2UINT32(sSplitHexArray[4], VALLAREX.BasisApplicationLayer.Converter.Endian.big);
                // From here on every field is converted as little endian; slot 2 joins tokens 5
                // and 6.
                DezArray[2] = Converter.sHex2UINT32(sSplitHexArray[5] + sSplitHexArray[6], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[3] = Converter.sHex2UINT32(sSplitHexArray[7], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[4] = Converter.sHex2UINT32(sSplitHexArray[8], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[5] = Converter.sHex2UINT32(sSplitHexArray[9], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[6] = Converter.sHex2UINT32(sSplitHexArray[10] + sSplitHexArray[11], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[7] = Converter.sHex2UINT32(sSplitHexArray[12], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                // Slots 8 to 13 are four-token fields taken from tokens 13 to 36, each joined into
                // one eight-hex-digit string.
                DezArray[8] = Converter.sHex2UINT32(sSplitHexArray[13] + sSplitHexArray[14] + sSplitHexArray[15] + sSplitHexArray[16], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[9] = Converter.sHex2UINT32(sSplitHexArray[17] + sSplitHexArray[18] + sSplitHexArray[19] + sSplitHexArray[20], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[10] = Converter.sHex2UINT32(sSplitHexArray[21] + sSplitHexArray[22] + sSplitHexArray[23] + sSplitHexArray[24], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[11] = Converter.sHex2UINT32(sSplitHexArray[25] + sSplitHexArray[26] + sSplitHexArray[27] + sSplitHexArray[28], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[12] = Converter.sHex2UINT32(sSplitHexArray[29] + sSplitHexArray[30] + sSplitHexArray[31] + sSplitHexArray[32], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[13] = Converter.sHex2UINT32(sSplitHexArray[33] + sSplitHexArray[34] + sSplitHexArray[35] + sSplitHexArray[36], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                // Slots 14 to 25 are single-token values from tokens 37 to 48.
                DezArray[14] = Converter.sHex2UINT32(sSplitHexArray[37], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[15] = Converter.sHex2UINT32(sSplitHexArray[38], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[16] = Converter.sHex2UINT32(sSplitHexArray[39], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[17] = Converter.sHex2UINT32(sSplitHexArray[40], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[18] = Converter.sHex2UINT32(sSplitHexArray[41], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[19] = Converter.sHex2UINT32(sSplitHexArray[42], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[20] = Converter.sHex2UINT32(sSplitHexArray[43], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[21] = Converter.sHex2UINT32(sSplitHexArray[44], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[22] = Converter.sHex2UINT32(sSplitHexArray[45], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[23] = Converter.sHex2UINT32(sSplitHexArray[46], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[24] = Converter.sHex2UINT32(sSplitHexArray[47], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[25] = Converter.sHex2UINT32(sSplitHexArray[48], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                // Slots 26 to 40 are two-token fields from tokens 49 to 78.
                DezArray[26] = Converter.sHex2UINT32(sSplitHexArray[49] + sSplitHexArray[50], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[27] = Converter.sHex2UINT32(sSplitHexArray[51] + sSplitHexArray[52], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[28] = Converter.sHex2UINT32(sSplitHexArray[53] + sSplitHexArray[54], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[29] = Converter.sHex2UINT32(sSplitHexArray[55] + sSplitHexArray[56], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[30] = Converter.sHex2UINT32(sSplitHexArray[57] + sSplitHexArray[58], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[31] = Converter.sHex2UINT32(sSplitHexArray[59] + sSplitHexArray[60], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[32] = Converter.sHex2UINT32(sSplitHexArray[61] + sSplitHexArray[62], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[33] = Converter.sHex2UINT32(sSplitHexArray[63] + sSplitHexArray[64], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[34] = Converter.sHex2UINT32(sSplitHexArray[65] + sSplitHexArray[66], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[35] = Converter.sHex2UINT32(sSplitHexArray[67] + sSplitHexArray[68], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[36] = Converter.sHex2UINT32(sSplitHexArray[69] + sSplitHexArray[70], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[37] = Converter.sHex2UINT32(sSplitHexArray[71] + sSplitHexArray[72], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[38] = Converter.sHex2UINT32(sSplitHexArray[73] + sSplitHexArray[74], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[39] = Converter.sHex2UINT32(sSplitHexArray[75] + sSplitHexArray[76], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[40] = Converter.sHex2UINT32(sSplitHexArray[77] + sSplitHexArray[78], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                // Slots 41 to 45 are single tokens 79 to 83. Slots 46 and 47 are the token pairs
                // 84-85 and 86-87, and slots 48 and 49 are single tokens 88 and 89.
                DezArray[41] = Converter.sHex2UINT32(sSplitHexArray[79], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[42] = Converter.sHex2UINT32(sSplitHexArray[80], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[43] = Converter.sHex2UINT32(sSplitHexArray[81], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[44] = Converter.sHex2UINT32(sSplitHexArray[82], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[45] = Converter.sHex2UINT32(sSplitHexArray[83], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[46] = Converter.sHex2UINT32(sSplitHexArray[84] + sSplitHexArray[85], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[47] = Converter.sHex2UINT32(sSplitHexArray[86] + sSplitHexArray[87], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[48] = Converter.sHex2UINT32(sSplitHexArray[88], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                DezArray[49] = Converter.sHex2UINT32(sSplitHexArray[89], VALLAREX.BasisApplicationLayer.Converter.Endian.little);                

                try
                {
                    // z counts consumed tokens, so slot i reads tokens 90+2(i-50) and 91+2(i-50).
                    // The check after each step stops once the next pair would start beyond the
                    // end. With 96 tokens the loop fills slots 50 to 52 from tokens 90 to 95, then
                    // z becomes 6 and 97 > 96 breaks, leaving slots 53 to 93 at 0.
                    int z = 0;
                    // Events
                    for (int i = 50; i < 94; i++)
                    {
                        DezArray[i] = Converter.sHex2UINT32(sSplitHexArray[90 + z] + sSplitHexArray[91 + z], VALLAREX.BasisApplicationLayer.Converter.Endian.little);
                        z = z + 2;
                        // The check only covers whole pairs. With 95 tokens, slot 52 still tries
                        // to read tokens 94 and 95, and index 95 throws, which sends control to
                        // the catch.
                        if (91 + z > sSplitHexArray.Length)
                            break;
                    }
                }
                catch (Exception)
                {
                    // The fill starts at 51, so slot 50 keeps whatever it held. It also overwrites
                    // event slots that were already read successfully before the failing pair.
                    for (int i = 51; i < 94; i++)
                    {
                        DezArray[i] = Constants.Ui32Error;
                    }
                }
                
                return DezArray;
            }

            /// <summary>
            /// Each field is looked up under section "IdentMem" by its "Ident.." key, with
            /// strNotAvailableString as default and mReplaceList applied. Ident8F is a
            /// comma-separated list: element 0 is the total-control and component date, 1 the
            /// software date, 3 the data-set date and 4 the hardware date. Each date is read in its
            /// own try, so a list with too few elements only blanks that date to the not-available
            /// string.
            /// </summary>
            private KWP_VIAB_EcuIdentDataField ReadIdentdata()
            {                               

                try
                {
                    KWP_VIAB_EcuIdentDataField IdentData = new KWP_VIAB_EcuIdentDataField();

                    IdentData.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString,mReplaceList);
                    IdentData.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, mReplaceList);
                    IdentData.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, mReplaceList);
                    try
                    {
                        // If Ident8F is missing, its default has no commas, so index 4 throws and
                        // the catch supplies the not-available string. Index 0 further down would
                        // instead return the default itself.
                        IdentData.HardwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[4];
                    }
                    catch
                    {
                        IdentData.HardwareDate = strNotAvailableString;
                    }
                    IdentData.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, mReplaceList);
                    IdentData.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, mReplaceList);
                    IdentData.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, mReplaceList);
                    try
                    {
                        IdentData.SoftwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[1];
                    }
                    catch
                    {
                        IdentData.SoftwareDate = strNotAvailableString;
                    }
                    IdentData.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, mReplaceList);
                    IdentData.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, mReplaceList);
                    IdentData.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, mReplaceList);
                    try
                    {
                        IdentData.DataSetDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[3];
                    }
                    catch
                    {
                        IdentData.DataSetDate = strNotAvailableString;
                    }
                        
                    IdentData.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);
                    // TotalControlInfo, and the loader MatNr, Info and Date fields below, are set
                    // to empty strings rather than the not-available string. The error record uses
                    // the not-available string for them.
                    IdentData.TotalControlInfo = "";
                    try
                    {
                        IdentData.TotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                        // The suffix after the last '-' of DataSetVersion is appended to "150.".
                        // For "AB-12", LastIndexOf gives 2, Remove(0,3) leaves "12", and the
                        // result is "150.12". Without a '-', LastIndexOf is -1, nothing is removed
                        // and the whole version is used. Because it shares a try with the date, a
                        // failure in either sets both to the not-available string.
                        IdentData.TotalControlMatNr = "150." + IdentData.DataSetVersion.Remove(0,IdentData.DataSetVersion.LastIndexOf('-') + 1); //Customer specific feature
                    }
                    catch
                    {
                        IdentData.TotalControlDate = strNotAvailableString;
                        IdentData.TotalControlMatNr = strNotAvailableString;
                    }
                               
                    IdentData.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, mReplaceList);
                    IdentData.LoaderMatNr = "";
                    IdentData.LoaderInfo = "";
                    IdentData.LoaderDate = "";

                    // This reuses key Ident8D, the same as TotalControlVersion. The MatNr on the
                    // next line is copied after the try above, so it gets either the derived value
                    // or the not-available string.
                    IdentData.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList); //ComponentTotalControl is the same as the Total Control
                    IdentData.ComponentTotalControlMatNr = IdentData.TotalControlMatNr;
                    IdentData.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, mReplaceList);
                    try
                    {
                        IdentData.ComponentTotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];
                    }
                    catch
                    {
                        IdentData.ComponentTotalControlDate = strNotAvailableString;
                    }

                    IdentData.DataIsValid = true;
                    return IdentData;
                }
                catch (Exception ex)
                {
                    // Only a failure outside the per-date try blocks reaches this point, and it
                    // replaces the whole record with the all-not-available error record.
                    return CreateErrorIdentData();
                }                
            }

            /// <summary>
            /// Every string field holds strNotAvailableString, including the Info and Loader fields
            /// that the success path leaves empty. DataIsValid false and the corrupt-data ErrorCode
            /// let callers reject it.
            /// </summary>
            private KWP_VIAB_EcuIdentDataField CreateErrorIdentData()
            {
                return new KWP_VIAB_EcuIdentDataField()
                {
                    ComponentTotalControlDate = strNotAvailableString,
                    ComponentTotalControlMatNr = strNotAvailableString,
                    ComponentTotalControlSerialNr = strNotAvailableString,
                    ComponentTotalControlVersion = strNotAvailableString,
                    DataSetDate = strNotAvailableString,
                    DataSetInfo = strNotAvailableString,
                    DataSetMatNr = strNotAvailableString,
                    DataSetVersion = strNotAvailableString,
                    HardwareDate = strNotAvailableString,
                    HardwareInfo = strNotAvailableString,
                    HardwareMatNr = strNotAvailableString,
                    HardwareVersion = strNotAvailableString,
                    LoaderDate = strNotAvailableString,
                    LoaderInfo = strNotAvailableString,
                    LoaderMatNr = strNotAvailableString,
                    LoaderVersion = strNotAvailableString,
                    SoftwareDate = strNotAvailableString,
                    SoftwareInfo = strNotAvailableString,
                    SoftwareMatNr = strNotAvailableString,
                    SoftwareVersion = strNotAvailableString,
                    TotalControlDate = strNotAvailableString,
                    TotalControlInfo = strNotAvailableString,
                    TotalControlMatNr = strNotAvailableString,
                    TotalControlVersion = strNotAvailableString,
                    DataIsValid = false,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt                    
                };
            }

            

            /// <summary>
            /// This functions reads the Ident ScalingData from the ECUFile.
            /// IdentDatas are Data which are inside one Response with different sizes and different Datatypes.
            /// </summary>
            private KWP_VIAB_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                // The "Scaling" value is a space-separated hex byte string: the header "5A 81",
                // then entries that each start with their own length, then a final "FF". For "5A
                // 81 04 8F 01 02 FF" (7 tokens), i starts at 2 and reads length 4, identifier
                // "8F", size1 "01", size2 "02" and size3 " ". i becomes 6, and 6 < 6 ends the
                // loop. Any non-hex token or index past the end lands in the catch and yields the
                // error record.
                KWP_IdentDataScalingValue objScalingValue;
                try
                {
                    string strScalingValue = "";
                    string[] strScalingValueArray;
                    int iHelpIndex = 0;

                    // The default "???" splits into one token that is not "FF", so a missing key
                    // falls straight to the error record.
                    strScalingValue = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", mReplaceList);
                    // Trimming removes trailing spaces that would otherwise make the last split
                    // token empty and fail the "FF" test.
                    strScalingValue = strScalingValue.Trim();;
                    iHelpIndex = strScalingValue.Split(' ').Length;
                    strScalingValueArray = new string[iHelpIndex];
                    strScalingValueArray = strScalingValue.Split(' ');

                    objScalingValue = new KWP_IdentDataScalingValue();                                      
                    KWP_VIAB_EcuIdentScalingDataField objIdentScalingDataField = new KWP_VIAB_EcuIdentScalingDataField();
                    objIdentScalingDataField.ScalingList = new List<KWP_IdentDataScalingValue>();

                    int i = 2;
                    int iScalingSize = 0;

                    // The comparison is an exact, case-sensitive string match, so a lowercase "ff"
                    // or any extra trailing byte is rejected.
                    if (strScalingValueArray[strScalingValueArray.Length - 1] != "FF")  //Sometimes in Ini-File a 0x00 Byte is added at the end.  It will be handeled here.
                        return CreateErrorIdentDataScaling();

                    if ((strScalingValueArray[0] == "5A") && (strScalingValueArray[1] == "81"))
                    {
                        // helpIdent holds the previous entry's identifier. SameIdentCounter counts
                        // how many consecutive entries repeated it and picks the matching element
                        // of that identifier's comma-separated value.
                        string helpIdent = "";
                        int SameIdentCounter = 0;

                        do
                        {
                            objScalingValue = new KWP_IdentDataScalingValue();

                            // The first byte of each entry is its total length including itself,
                            // so it also advances i. An entry length of 0 would never advance, so
                            // it gives the error result.
                            iScalingSize = Convert.ToInt32(strScalingValueArray[i], 16);  //Scalingsize is saved in the second byte of each specific Scaling Value                        
                            if (iScalingSize <= 0)
                            {
                                return CreateErrorIdentDataScaling();
                            }
                            // strOffset stores the entry length as two uppercase hex digits, for
                            // example 4 becomes "04".
                            objScalingValue.strOffset = iScalingSize.ToString("X2");
                            // The round trip through Convert normalises the byte to two uppercase
                            // hex digits, so "b0" becomes "B0" and "5" becomes "05". That
                            // normalised form builds the "Ident.." key lookup further down.
                            objScalingValue.strIdentifier = Convert.ToInt32(strScalingValueArray[i + 1], 16).ToString("X2");
                            // Size1 is always read. Size2 is read only for entries of length 4 or
                            // more and size3 only for length 5 or more; otherwise each holds a
                            // single space.
                            objScalingValue.strScalingSize1 = Convert.ToInt32(strScalingValueArray[i + 2], 16).ToString("X2");
                            if (iScalingSize >= 4)
                                objScalingValue.strScalingSize2 = Convert.ToInt32(strScalingValueArray[i + 3], 16).ToString("X2");
                            else
                                objScalingValue.strScalingSize2 = " ";

                            if (iScalingSize >= 5)
                                objScalingValue.strScalingSize3 = Convert.ToInt32(strScalingValueArray[i + 4], 16).ToString("X2");
                            else
                                objScalingValue.strScalingSize3 = " ";

                            // Three consecutive entries with identifier 8F get counters 0, 1 and
                            // 2, and so take elements 0, 1 and 2 of Ident8F. A repeat that is not
                            // consecutive starts again at 0.
                            if (helpIdent == objScalingValue.strIdentifier)
                                SameIdentCounter++;
                            else
                                SameIdentCounter = 0;

                            helpIdent = objScalingValue.strIdentifier;

                            // Read Output
                            string identStringHelp = objIniFileAccess.GetValue("IdentMem", "Ident" + objScalingValue.strIdentifier, "", mReplaceList);
                            // The value is split only when a comma sits at index 1 or later. If
                            // the counter exceeds the number of elements, the index throws and the
                            // whole scaling result becomes the error record.
                            if (identStringHelp.IndexOf(',') >= 1)
                                identStringHelp = identStringHelp.Split(',')[SameIdentCounter];
                            objScalingValue.strValue = identStringHelp.Trim();

                            objIdentScalingDataField.ScalingList.Add(objScalingValue);
                            // This jump relies on the length byte being checked positive above;
                            // otherwise i would never advance.
                            i = i + iScalingSize;
                        }
                        while ((i < (strScalingValueArray.Length - 1))); //Value at the end of the Array "FF" will never be read.

                        // Flag to notify control unit that response was successful and valid
                        objIdentScalingDataField.DataIsValid = true;
                        return objIdentScalingDataField;
                    }
                    else
                    {
                        return CreateErrorIdentDataScaling();
                    }                    
                }
                catch (Exception Ex)
                {
                    return CreateErrorIdentDataScaling();
                }
            }            

            /// <summary>
            /// Creates an error structure for identscaling data
            /// </summary>
            private KWP_VIAB_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                // ScalingList is null here, not empty, so callers must test DataIsValid before
                // walking the list.
                return new KWP_VIAB_EcuIdentScalingDataField()
                {
                    DataIsValid = false,
                    ScalingList = null,
                    ErrorCode = ErrorHandling.ECUFileDataCorrupt
                };
            }

            /// <summary>
            /// Walks every entry of section "SID" and keeps those whose key contains "SID_". The
            /// request text comes from the key: "SID_22_F1" becomes " 22_F1", then " 22 F1", then
            /// "22 F1" after trimming. The raw value is the response, and CheckKWPResponseTyp
            /// classifies it from response and request. Any exception yields an invalid record with
            /// the corrupt-data code and no values set.
            /// </summary>
            private KWP_VIAB_ECUSIDDataField ReadSIDData()
            {
                try
                {
                    KWP_VIAB_ECUSIDDataField kwpSID = new KWP_VIAB_ECUSIDDataField();
                    List<IniItem> mySIDValues;
                    mySIDValues = objIniFileAccess.GetAllValues("SID");
                    KWP_LIDDataValue fooLIDData;

                    foreach (IniItem item in mySIDValues)
                    {
                        if (item.Key.IndexOf("SID_") >= 0)
                        {
                            fooLIDData = new KWP_LIDDataValue();

                            string helpStr = item.Key;
                            // Replace acts on every occurrence of "SID_" in the key, not just a
                            // leading one.
                            helpStr = helpStr.Replace("SID_", " ");
                            helpStr = helpStr.Replace("_", " ");
                            helpStr = helpStr.Trim();

                            fooLIDData.Request = helpStr;
                            fooLIDData.Response = item.Value;
                            fooLIDData.ResponseTyp = CheckKWPResponseTyp(fooLIDData.Response, fooLIDData.Request);
                            kwpSID.SIDValues.Add(fooLIDData);
                        }
                    }
                    kwpSID.DataIsValid = true;
                    return kwpSID;
                }
                catch
                {
                    return new KWP_VIAB_ECUSIDDataField()
                    {
                        
                        DataIsValid = false,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }

            

            /// <summary>
            /// Reports the FRAM data already held in RawData without loading it. RawData is only
            /// filled by GetRawData, so the result depends on whether a block was fetched before.
            /// DataIsAvailable is true in both branches, and only DataIsValid reflects the FRAM
            /// checks. CompleteFRAM is set only when the checks passed.
            /// </summary>
            private FRAMData ReadFRAMData()
            {
                FRAMData fram = new FRAMData();
                if (RawData.bFileIsOK)
                {
                    fram.CompleteFRAM = RawData.strCompleteFRAM;
                    fram.DataIsAvailable = true;
                    fram.DataIsValid = true;
                }
                else
                {
                    fram.DataIsAvailable = true;
                    fram.DataIsValid = false;
                }                
                return fram;
            }

            //functions for measurementblock extraction
            private int GetNextArraySize(string Hex)
            {
                // The first four characters are taken as two hex bytes, and the result is their
                // product. For "0304", a = 3 and b = 4, so the result is 12. Only uppercase hex
                // digits are recognised: any other character counts as -1 through IndexOf instead
                // of throwing. Strings shorter than four characters throw.
                string allowedHex = "0123456789ABCDEF";

                int a = (allowedHex.IndexOf(Hex.Substring(0, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(1, 1));
                int b = (allowedHex.IndexOf(Hex.Substring(2, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(3, 1));

                int next_val = a * b;

                return next_val;
            }

            /// <summary>
            /// Returns a flat array laid out as [ID, XNum, YNum, list items...]. With ID 1, XNum 2,
            /// YNum 1 and a list of 7 and 8, the result is [1, 2, 1, 7, 8]. Each list element must
            /// be a boxed int, or the cast throws.
            /// </summary>
            private int[] GetNewIntArray(int ID, ArrayList list, int XNum, int YNum)
            {
                int[] convarray = new int[list.Count + 3];

                for (int i = 3; i <= list.Count + 2; i++)
                {
                    convarray[i] = (int)list[i - 3];
                }

                convarray[0] = ID;
                convarray[1] = XNum;
                convarray[2] = YNum;

                return convarray;
            }

            /// <summary>
            /// Decodes the same two bytes as GetNextArraySize and returns only the first. For
            /// "0304" this gives 3, and the two helpers multiply back to GetNextArraySize's 12.
            /// </summary>
            private int GetNextArrayXSize(string Hex)
            {
                string allowedHex = "0123456789ABCDEF";

                int a = (allowedHex.IndexOf(Hex.Substring(0, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(1, 1));
                int b = (allowedHex.IndexOf(Hex.Substring(2, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(3, 1));

                return a;
            }

            /// <summary>
            /// Returns the second decoded byte; for "0304" this gives 4.
            /// </summary>
            private int GetNextArrayYSize(string Hex)
            {
                string allowedHex = "0123456789ABCDEF";

                int a = (allowedHex.IndexOf(Hex.Substring(0, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(1, 1));
                int b = (allowedHex.IndexOf(Hex.Substring(2, 1)) * 16) + allowedHex.IndexOf(Hex.Substring(3, 1));

                return b;
            }


            
            /// <summary>
            /// Returns a block of the FRAM data as a hex string, two characters per byte. The
            /// block's "address, size" entry, both in hex, is looked up in "DataBlocks" and then in
            /// "DataBlocksLast". If RawData is not yet valid, it is reloaded from strFilename with
            /// checksum checking first. Because that happens on every call while the data stays
            /// invalid, a bad file is re-read each time. A missing entry, an address below the FRAM
            /// start or any exception returns "".
            /// </summary>
            private string GetRawData(string DataBlock)
            {
                try
                {
                    if (RawData.bFileIsOK == false)
                    {
                        RawData = GetFRAMSection(strFilename, true);
                    }

                    if (RawData.bFileIsOK == true)
                    {

                        string mystr = objIniFileAccess.GetValue("DataBlocks", DataBlock, "???");
                        if (mystr == "???")
                        {
                            mystr = objIniFileAccess.GetValue("DataBlocksLast", DataBlock, "???");
                        }

                        int iAdr = 0, iStartPos = 0, iLen = 0;
                        int iPos = 0;
                        String str = "";

                        if (mystr != "???")
                        {
                            iStartPos = 0;
                            iLen = mystr.IndexOf(',');
                            iAdr = Convert.ToInt32(mystr.Substring(iStartPos, iLen), 16);
                            // The address is the text before the first comma. Skipping two
                            // characters passes the comma and one separator, and the Trim on the
                            // next lines absorbs any extra spaces.
                            iStartPos = mystr.IndexOf(',') + 2;
                            iLen = mystr.Length - iStartPos;
                            int iSize = Convert.ToInt32(mystr.Substring(iStartPos, iLen).Trim(), 16);
                            // Worked example: entry "1010, 20" with iStartAdr 0x1000 gives iAdr
                            // 4112, iSize 32 and iPos 16. The substring then starts at character
                            // 32 and runs 64 characters. A block running past the end of the data
                            // throws and the catch returns "".
                            iPos = iAdr - RawData.iStartAdr;
                            if (iPos >= 0)
                            {
                                str = RawData.strIntelHexData.Substring(iPos * 2, iSize * 2);
                                return str;
                            }
                            else
                                return "";
                        }
                        else
                            return "";
                    }
                    else
                        return "";
                }
                catch (Exception Ex)
                {
                    return "";
                }
            }

            /// <summary>
            /// Extrakt's the [FRAM] section from the handover File
            /// </summary>
            /// <param name="INIFilename"></param>
            /// <param name="CheckFRAMChecksum"></param>
            /// <returns></returns>
            private FramRawData GetFRAMSection(string INIFilename, bool CheckFRAMChecksum)
            {
                // Reads the file line by line and collects Intel HEX records (":LLAAAATT...CC")
                // found under a [FRAM] header. The header match is case-insensitive. Any other "["
                // line ends the section, and a later [FRAM] header resumes collecting. Record
                // types handled: 04 sets the high address part, 00 appends data and checks address
                // continuity, 01 marks the end. Lines inside the section that do not start with
                // ':' are ignored. A record line too short for these fixed offsets throws and
                // produces the failed result.
                string SearchString = "[FRAM]";
                string LineFromFile = "";
                bool MyStart = false;
                string T = "";
                string strHexData = "";
                SearchString = SearchString.ToLower();
                bool HeaderIsOK = false;
                bool EndOfFileIsReached = false;
                bool FileCRCOK = true;
                bool AdressIsOK = true;
                bool FirstBlock = true;
                bool FileIsOK = false;

                string strAdress = "";
                string strAdressHigh = "";
                System.Text.StringBuilder sbCompleteFRAM = new System.Text.StringBuilder();
                
                int Adress = 0;
                int AdressOLD = 0;

                try
                {

                    using (StreamReader sr = new StreamReader(INIFilename, Encoding.Default))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = line.Trim();
                            LineFromFile = line.ToLower();
                            //Erste Section gefunden
                            if (LineFromFile == SearchString)
                            {
                                MyStart = true;
                            } //Auf keinen Fall eine weitere
                            else if ((LineFromFile != SearchString) && (LineFromFile != "") && (LineFromFile.Substring(0, 1) == "["))
                            {
                                MyStart = false;
                            }
                            else if (MyStart == true) //Wenn innerhalb der Section
                            {
                                if (line != "")
                                {
                                    if (line[0] == ':')   //Zeilenbeginn für Datensatz
                                    {
                                        // Every ':' record is kept verbatim with a newline,
                                        // whether or not it later passes the checks. This is what
                                        // ReadFRAMData exposes as CompleteFRAM.
                                        sbCompleteFRAM.Append(line + System.Environment.NewLine);
                                        T = line.Substring(7, 2);   //Ermitteln des Typs
                                        if (CheckFRAMChecksum == true)
                                        {
                                            // When enabled, the recomputed checksum is compared to
                                            // the record's last two characters as an exact string.
                                            // One mismatch anywhere marks the whole section bad,
                                            // but parsing continues.
                                            if (CalculateChecksum(line,true) != line.Substring(line.Length - 2, 2))
                                            {
                                                FileCRCOK = false;     //Prüfsumme prüfen
                                            }
                                        }
                                        if (T == "04") //HEADER?
                                        {                                            
                                            HeaderIsOK = true;  
                                            // T is overwritten with the four address characters,
                                            // so the "00" test below cannot match a type-04 line.
                                            strAdressHigh = T = line.Substring(9, 4);   //Header ist Adresse
                                        }
                                        if (T == "00") //DATENSATZ?
                                        { 
                                            // Continuity check: each data record must start at the
                                            // previous record's start plus its byte count LL. For
                                            // example, ":10000000..." at 0x0000 with 0x10 bytes
                                            // expects the next record at 0x0010. Only the low
                                            // 16-bit address is checked; the high part from the
                                            // type-04 record is not included.
                                            AdressOLD = Convert.ToInt32(line.Substring(3, 4), 16);
                                            if (FirstBlock)
                                            {
                                                strAdress = line.Substring(3, 4);
                                                Adress = AdressOLD + Convert.ToInt32(line.Substring(1, 2), 16);
                                            }
                                            else
                                            {
                                                if (AdressOLD != Adress)
                                                {
                                                    AdressIsOK = false;
                                                }
                                                Adress = AdressOLD + Convert.ToInt32(line.Substring(1, 2), 16);
                                            }
                                            FirstBlock = false;
                                            // Starting at 9 and taking Length-11 characters drops
                                            // the ':LLAAAATT' prefix and the trailing two checksum
                                            // characters, leaving only the data bytes.
                                            strHexData = strHexData + line.Substring(9, line.Length - 11); //Daten an McString anhängen.
                                        }
                                        if (T == "01") //ENDE?
                                        {
                                            EndOfFileIsReached = true;
                                        }                                        
                                    }                                  
                                }
                            }                            
                        }
                    }
                    // All four conditions are required: an end record, at least one type-04
                    // header, contiguous addresses and every checksum matching.
                    if ((EndOfFileIsReached == true) & (HeaderIsOK == true) & (AdressIsOK == true) & (FileCRCOK == true))
                    {
                        FileIsOK = true;
                    }

                    // The start address joins the high part from the last type-04 record with the
                    // low address of the first data record. "0001" and "0000" give 0x00010000,
                    // which is 65536.
                    return new FramRawData()
                    {
                        bFileIsOK = FileIsOK,
                        strIntelHexData = strHexData,
                        iStartAdr = Convert.ToInt32(strAdressHigh + strAdress, 16),
                        strCompleteFRAM = sbCompleteFRAM.ToString()
                    };
                }
                catch
                {
                    return new FramRawData()
                    {
                        bFileIsOK = false,
                        strIntelHexData = "",
                        iStartAdr = 0,
                        strCompleteFRAM = ""
                    };
                }
            }

           
            /// <summary>
            /// Extrakt's the [FRAM] section from the handover File
            /// </summary>
            /// <param name="content"></param>
            /// <param name="CheckFRAMChecksum"></param>
            /// <returns></returns>
            private FramRawData GetFRAMSection(string content, bool CheckFRAMChecksum,bool dummy)
            {
                string SearchString = "[FRAM]";
                string LineFromFile = "";
                bool MyStart = false;
                string T = "";
                string strHexData = "";
                SearchString = SearchString.ToLower();
                bool HeaderIsOK = false;
                bool EndOfFileIsReached = false;
                bool FileCRCOK = true;
                bool AdressIsOK = true;
                bool FirstBlock = true;
                bool FileIsOK = false;

                string strAdress = "";
                string strAdressHigh = "";
                System.Text.StringBuilder sbCompleteFRAM = new System.Text.StringBuilder();
                
                int Adress = 0;
                int AdressOLD = 0;

                try
                {

                    using (StringReader sr = new StringReader(content))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = line.Trim();
                            LineFromFile = line.ToLower();
                            //Erste Section gefunden
                            if (LineFromFile == SearchString)
                            {
                                MyStart = true;
                            } //Auf keinen Fall eine weitere
                            else if ((LineFromFile != SearchString) && (LineFromFile != "") && (LineFromFile.Substring(0, 1) == "["))
                            {
                                MyStart = false;
                            }
                            else if (MyStart == true) //Wenn innerhalb der Section
                            {
                                if (line != "")
                                {
                                    if (line[0] == ':')   //Zeilenbeginn für Datensatz
                                    {
                                        // Each ':' record is stored verbatim with a newline, as in
                                        // the file-based overload.
                                        sbCompleteFRAM.Append(line + System.Environment.NewLine);
                                        T = line.Substring(7, 2);   //Ermitteln des Typs
                                        if (CheckFRAMChecksum == true)
                                        {
                                            // Checksum failures clear FileCRCOK but do not stop
                                            // parsing.
                                            if (CalculateChecksum(line,true) != line.Substring(line.Length - 2, 2))
                                            {
                                                FileCRCOK = false;     //Prüfsumme prüfen
                                            }
                                        }
                                        if (T == "04") //HEADER?
                                        {                                            
                                            HeaderIsOK = true;  
                                            strAdressHigh = T = line.Substring(9, 4);   //Header ist Adresse
                                        }
                                        if (T == "00") //DATENSATZ?
                                        { 
                                            // Same continuity rule: the record address must equal
                                            // the previous address plus its byte count.
                                            AdressOLD = Convert.ToInt32(line.Substring(3, 4), 16);
                                            if (FirstBlock)
                                            {
                                                strAdress = line.Substring(3, 4);
                                                Adress = AdressOLD + Convert.ToInt32(line.Substring(1, 2), 16);
                                            }
                                            else
                                            {
                                                if (AdressOLD != Adress)
                                                {
                                                    AdressIsOK = false;
                                                }
                                                Adress = AdressOLD + Convert.ToInt32(line.Substring(1, 2), 16);
                                            }
                                            FirstBlock = false;
                                            strHexData = strHexData + line.Substring(9, line.Length - 11); //Daten an McString anhängen.
                                        }
                                        if (T == "01") //ENDE?
                                        {
                                            EndOfFileIsReached = true;
                                        }                                        
                                    }                                  
                                }
                            }                            
                        }
                    }
                    // As in the file overload, all four checks must pass for bFileIsOK.
                    if ((EndOfFileIsReached == true) & (HeaderIsOK == true) & (AdressIsOK == true) & (FileCRCOK == true))
                    {
                        FileIsOK = true;
                    }

                    return new FramRawData()
                    {
                        bFileIsOK = FileIsOK,
                        strIntelHexData = strHexData,
                        iStartAdr = Convert.ToInt32(strAdressHigh + strAdress, 16),
                        strCompleteFRAM = sbCompleteFRAM.ToString()
                    };
                }
                catch
                {
                    return new FramRawData()
                    {
                        bFileIsOK = false,
                        strIntelHexData = "",
                        iStartAdr = 0,
                        strCompleteFRAM = ""
                    };
                }
            }

            /// <summary>
            /// Creates a Checksum
            /// </summary>
            /// <param name="s"></param>
            /// <param name="sIsWithChecksum"></param>
            /// <returns></returns>
            private string CalculateChecksum(string s, bool sIsWithChecksum)
            {
                // Computes the Intel HEX record checksum, the two's complement of the byte sum, as
                // two uppercase hex digits. With sIsWithChecksum true, the leading ':' and the
                // trailing two checksum characters are removed before summing; otherwise only the
                // ':' is removed. For ":0300300002337A1E", the bytes sum to 226 (0xE2). The short
                // becomes -226, which is 0xFF1E, and "FF1E" is cut to "1E".
                short shSum = 0;
                short shVal=0;
                
                s = s.Trim();
                if(sIsWithChecksum==true)
                {
                    s = s.Substring(1, s.Length - 3);  //Am Ende das Chekcsum abschneiden
                }
                else
                {
                    s = s.Substring(1, s.Length - 1);
                }
                s = s.ToUpper();

                for (int i = 0; i < s.Length; i = i + 2)
                {
                    shVal = (short)Convert.ToInt32(s.Substring(i, 2),16);
                    // Subtracting each byte from a short keeps the running value at zero or below
                    // for normal record lengths. ToString("X") then prints the 16-bit
                    // two's-complement form, such as "FF1E".
                    shSum = (short)(shSum - shVal);
                }

                string foostr = shSum.ToString("X");

                // Only a zero sum prints as the single digit "0", which this branch pads to "00".
                // Every negative value has four digits and keeps its last two.
                if (foostr.Length > 1)
                {
                    foostr = foostr.Substring(foostr.Length - 2, 2);
                }
                else
                {
                    foostr = "0" + foostr;
                }

                return foostr;
            }



        }
    }
}
