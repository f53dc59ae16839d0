/*
 * Turns the text of an ECU file into typed diagnostic data: it splits a space-separated hex event
 * string into 93 numeric fields, and it builds the ECU identification dataset and the
 * identification scaling list from the IdentMem section read through objIniFileAccess. Both
 * readers look up keys named Ident plus a two-digit hex ID. They pass strNotAvailableString or
 * another default, and mReplaceList, on each GetValue call. When a reader fails it does not throw;
 * it returns an error object built by its matching Create method, with DataIsValid false and
 * ErrorCode ECUFileDataCorrupt, so callers should check DataIsValid before using any other field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Converter;


using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region Subclass ECUFileParserDIWA5 Format 2 - > ECU File Hub month > 2013

        internal partial class ECUfileParserDIWA5Format2
        {
            /// <summary>
            /// This method converts an array of format &lt; 0xXX 0xXX 0xXX ... &gt; into the KWP-Event String (93 Bytes)
            /// </summary>
            public UInt32[] ConvertHexToDezEventData(String EventStringHex)
            {
                // Tokens 0 and 1 of the input are never read. Each output field joins one, two or
                // four adjacent tokens into a single hex string before conversion; for example,
                // field 8 joins tokens 13 to 16. The fixed reads up to token 85 sit outside any
                // try, so an input with fewer than 86 tokens throws to the caller. Splitting on
                // single spaces means a double space yields an empty token that shifts every later
                // position.
                string[] lStringArrayHex1;
                int StringLength;
                UInt32[] lUint32dez;

                // The string is split twice; this count only sizes the array, which the second
                // split then replaces.
                StringLength = EventStringHex.Split(' ').Length;

                // The result always has 93 entries whatever the input length; entries the loop
                // below does not reach stay 0.
                lUint32dez = new UInt32[93];
                lStringArrayHex1 = new string[StringLength];
                lStringArrayHex1 = EventStringHex.Split(' ');

                // Fields 0 and 1 pass Endian.big and every later field passes Endian.little;
                // changing this flag changes how the joined tokens are combined into one number.
                lUint32dez[0] = Converter.sHex2UINT32(lStringArrayHex1[2] + lStringArrayHex1[3], Endian.big);
                lUint32dez[1] = Converter.sHex2UINT32(lStringArrayHex1[4], Endian.big);
                lUint32dez[2] = Converter.sHex2UINT32(lStringArrayHex1[5] + lStringArrayHex1[6], Endian.little); ;
                lUint32dez[3] = Converter.sHex2UINT32(lStringArrayHex1[7], Endian.little);
                lUint32dez[4] = Converter.sHex2UINT32(lStringArrayHex1[8], Endian.little);
                lUint32dez[5] = Converter.sHex2UINT32(lStringArrayHex1[9], Endian.little);
                lUint32dez[6] = Converter.sHex2UINT32(lStringArrayHex1[10] + lStringArrayHex1[11], Endian.little);
                lUint32dez[7] = Converter.sHex2UINT32(lStringArrayHex1[12], Endian.little);
                lUint32dez[8] = Converter.sHex2UINT32(lStringArrayHex1[13] + lStringArrayHex1[14] + lStringArrayHex1[15] + lStringArrayHex1[16], Endian.little);
                lUint32dez[9] = Converter.sHex2UINT32(lStringArrayHex1[17] + lStringArrayHex1[18] + lStringArrayHex1[19] + lStringArrayHex1[20], Endian.little);
                lUint32dez[10] = Converter.sHex2UINT32(lStringArrayHex1[21] + lStringArrayHex1[22] + lStringArrayHex1[23] + lStringArrayHex1[24], Endian.little);
                lUint32dez[11] = Converter.sHex2UINT32(lStringArrayHex1[25] + lStringArrayHex1[26] + lStringArrayHex1[27] + lStringArrayHex1[28], Endian.little);
                lUint32dez[12] = Converter.sHex2UINT32(lStringArrayHex1[29] + lStringArrayHex1[30], Endian.little);
                lUint32dez[13] = Converter.sHex2UINT32(lStringArrayHex1[31] + lStringArrayHex1[32], Endian.little);
                lUint32dez[14] = Converter.sHex2UINT32(lStringArrayHex1[33] + lStringArrayHex1[34], Endian.little);
                lUint32dez[15] = Converter.sHex2UINT32(lStringArrayHex1[35] + lStringArrayHex1[36], Endian.little);
                lUint32dez[16] = Converter.sHex2UINT32(lStringArrayHex1[37] + lStringArrayHex1[38], Endian.little);
                lUint32dez[17] = Converter.sHex2UINT32(lStringArrayHex1[39], Endian.little);
                lUint32dez[18] = Converter.sHex2UINT32(lStringArrayHex1[40], Endian.little);
                lUint32dez[19] = Converter.sHex2UINT32(lStringArrayHex1[41], Endian.little);
                lUint32dez[20] = Converter.sHex2UINT32(lStringArrayHex1[42] + lStringArrayHex1[43], Endian.little);
                lUint32dez[21] = Converter.sHex2UINT32(lStringArrayHex1[44], Endian.little);
                lUint32dez[22] = Converter.sHex2UINT32(lStringArrayHex1[45], Endian.little);
                lUint32dez[23] = Converter.sHex2UINT32(lStringArrayHex1[46], Endian.little);
                lUint32dez[24] = Converter.sHex2UINT32(lStringArrayHex1[47], Endian.little);
                lUint32dez[25] = Converter.sHex2UINT32(lStringArrayHex1[48], Endian.little);
                lUint32dez[26] = Converter.sHex2UINT32(lStringArrayHex1[49], Endian.little);
                lUint32dez[27] = Converter.sHex2UINT32(lStringArrayHex1[50], Endian.little);
                lUint32dez[28] = Converter.sHex2UINT32(lStringArrayHex1[51], Endian.little);
                lUint32dez[29] = Converter.sHex2UINT32(lStringArrayHex1[52], Endian.little);
                lUint32dez[30] = Converter.sHex2UINT32(lStringArrayHex1[53], Endian.little);
                lUint32dez[31] = Converter.sHex2UINT32(lStringArrayHex1[54], Endian.little);
                lUint32dez[32] = Converter.sHex2UINT32(lStringArrayHex1[55], Endian.little);
                lUint32dez[33] = Converter.sHex2UINT32(lStringArrayHex1[56] + lStringArrayHex1[57], Endian.little);
                lUint32dez[34] = Converter.sHex2UINT32(lStringArrayHex1[58] + lStringArrayHex1[59], Endian.little);
                lUint32dez[35] = Converter.sHex2UINT32(lStringArrayHex1[60] + lStringArrayHex1[61], Endian.little);
                lUint32dez[36] = Converter.sHex2UINT32(lStringArrayHex1[62] + lStringArrayHex1[63], Endian.little);
                lUint32dez[37] = Converter.sHex2UINT32(lStringArrayHex1[64] + lStringArrayHex1[65] + lStringArrayHex1[66] + lStringArrayHex1[67], Endian.little);
                lUint32dez[38] = Converter.sHex2UINT32(lStringArrayHex1[68] + lStringArrayHex1[69] + lStringArrayHex1[70] + lStringArrayHex1[71], Endian.little);
                lUint32dez[39] = Converter.sHex2UINT32(lStringArrayHex1[72], Endian.little);
                lUint32dez[40] = Converter.sHex2UINT32(lStringArrayHex1[73], Endian.little);
                lUint32dez[41] = Converter.sHex2UINT32(lStringArrayHex1[74], Endian.little);
                lUint32dez[42] = Converter.sHex2UINT32(lStringArrayHex1[75], Endian.little);
                lUint32dez[43] = Converter.sHex2UINT32(lStringArrayHex1[76], Endian.little);
                lUint32dez[44] = Converter.sHex2UINT32(lStringArrayHex1[77], Endian.little);
                lUint32dez[45] = Converter.sHex2UINT32(lStringArrayHex1[78], Endian.little);
                lUint32dez[46] = Converter.sHex2UINT32(lStringArrayHex1[79], Endian.little);
                lUint32dez[47] = Converter.sHex2UINT32(lStringArrayHex1[80], Endian.little);
                lUint32dez[48] = Converter.sHex2UINT32(lStringArrayHex1[81], Endian.little);
                lUint32dez[49] = Converter.sHex2UINT32(lStringArrayHex1[82], Endian.little);
                lUint32dez[50] = Converter.sHex2UINT32(lStringArrayHex1[83], Endian.little);
                // This is the last fixed field; the loop below starts again at field 51 with these
                // same two tokens.
                lUint32dez[51] = Converter.sHex2UINT32(lStringArrayHex1[84] + lStringArrayHex1[85], Endian.little);

                // Workaround for July 2013 new Parameter
                // In July 2013 some new parameters were added inside of the event string.
                // Inside of this event string a value was inserted that is not available as hex string and this causes errors inside of all further parameters.
                // because of this error, all further parameters have to be read separately
                try
                {
                    // index counts tokens past 84, and each pass consumes one pair, so field i
                    // reads tokens 84+2*(i-51) and 85+2*(i-51). Field 52 reads tokens 86 and 87,
                    // field 60 reads 102 and 103, and field 92 at most reads 166 and 167.
                    int index = 0;
                    for (int i = 51; i < 93; i++)
                    {
                        //Check if array has still elements available
                        if ((85 + index >= lStringArrayHex1.Length))
                            break;

                        // The break above fires once the second token of the next pair is past the
                        // end. With 90 tokens, pairs 84/85, 86/87 and 88/89 fill fields 51 to 53,
                        // index 6 gives 91 >= 90, and fields 54 to 92 stay 0.
                        lUint32dez[i] = Converter.sHex2UINT32(lStringArrayHex1[84 + index] + lStringArrayHex1[85 + index], Endian.little, false);
                        index += 2;
                    }
                }
                catch
                {
                    // A failure on any pair discards fields 51 to 92, including pairs already
                    // converted before it, and marks every one of them with Constants.Ui32Error;
                    // fields 0 to 50 keep their values.
                    for (int i = 51; i < 93; i++)
                    {
                        lUint32dez[i] = Constants.Ui32Error;
                    }
                }

                // Each entry is either a converted value, 0 for a field past the end of the input,
                // or the error marker for fields 51 to 92.
                return lUint32dez;
            }


            /// <summary>
            /// This routine reads the ECU-Ident data sets
            /// </summary>
            private KWP_DIWA5_EcuIdentDataField ReadIdentdata()
            {
                // Each string field is the raw IdentMem value for the hex ID in its trailing
                // comment, or strNotAvailableString if the key is missing. A dataset built by the
                // inner try blocks loses only the one field that failed. Any exception outside
                // them drops the partly filled object and returns the error dataset instead.
                try
                {
                    KWP_DIWA5_EcuIdentDataField objIdentdataset = new KWP_DIWA5_EcuIdentDataField();
                    
                    // *** Hardware ***
                    objIdentdataset.HardwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident93", strNotAvailableString, mReplaceList);       // 0x93
                    objIdentdataset.HardwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident92", strNotAvailableString, mReplaceList);         // 0x92
                    objIdentdataset.HardwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB3", strNotAvailableString, mReplaceList);          // 0xB3
                    
                    try
                    {
                        // Ident8F holds several comma-separated parts. Part 4 is used for the
                        // hardware date, 1 for software, 3 for the dataset and 0 for total
                        // control. If the value has too few parts, the index throws and only this
                        // date becomes not available.
                        objIdentdataset.HardwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[4];  // 0x8F 
                    }
                    catch
                    {
                        objIdentdataset.HardwareDate = strNotAvailableString;
                    }

                    // *** Software ***
                    objIdentdataset.SoftwareVersion = objIniFileAccess.GetValue("IdentMem", "Ident95", strNotAvailableString, mReplaceList);       // 0x95
                    objIdentdataset.SoftwareMatNr = objIniFileAccess.GetValue("IdentMem", "Ident94", strNotAvailableString, mReplaceList);         // 0x94
                    objIdentdataset.SoftwareInfo = objIniFileAccess.GetValue("IdentMem", "IdentB0", strNotAvailableString, mReplaceList);          // 0xB0
                    
                    try
                    {
                        objIdentdataset.SoftwareDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[1];  // 0x8F 
                    }
                    catch
                    {
                        objIdentdataset.SoftwareDate = strNotAvailableString;
                    }

                    // *** DataSet ***
                    objIdentdataset.DataSetVersion = objIniFileAccess.GetValue("IdentMem", "IdentB5", strNotAvailableString, mReplaceList);           // 0xB5
                    objIdentdataset.DataSetMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB4", strNotAvailableString, mReplaceList);           // 0xB4
                    objIdentdataset.DataSetInfo = objIniFileAccess.GetValue("IdentMem", "IdentB2", strNotAvailableString, mReplaceList);            // 0xB2
                    
                    try
                    {
                        objIdentdataset.DataSetDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[3];          // 0x8F 
                    }
                    catch
                    {
                        objIdentdataset.DataSetDate = strNotAvailableString;
                    }

                    // *** Total Control ***
                    objIdentdataset.TotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList);        // 0x8D
                    // Set to an empty string here, while CreateErrorIdentData sets this field to
                    // strNotAvailableString.
                    objIdentdataset.TotalControlInfo = "";
                    
                    try
                    {
                        // The date and the material number share one try, so a short Ident8F also
                        // makes TotalControlMatNr not available even when DataSetVersion is
                        // usable. The number is "150." plus the text after the last dash of
                        // DataSetVersion. For "X-12-3456", LastIndexOf gives 4 and Remove(0, 5)
                        // leaves "3456", giving "150.3456". With no dash, LastIndexOf gives -1,
                        // Remove(0, 0) keeps the whole string, and it is appended unchanged.
                        objIdentdataset.TotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];           // 0x8F

                        // MatNr: 150.XXXX...
                        objIdentdataset.TotalControlMatNr = "150." + objIdentdataset.DataSetVersion.Remove(0, objIdentdataset.DataSetVersion.LastIndexOf('-') + 1);  // MatNr über Dataset
                    }
                    catch
                    {
                        objIdentdataset.TotalControlDate = strNotAvailableString;
                        objIdentdataset.TotalControlMatNr = strNotAvailableString;
                    }

                    // *** Loader ***
                    objIdentdataset.LoaderVersion = objIniFileAccess.GetValue("IdentMem", "IdentB1", strNotAvailableString, mReplaceList);           // 0xB1
                    // Only the loader version is read; its material number, info and date are left
                    // empty.
                    objIdentdataset.LoaderMatNr = "";
                    objIdentdataset.LoaderInfo = "";
                    objIdentdataset.LoaderDate = "";

                    // *** Component Total Control ***
                    objIdentdataset.ComponentTotalControlVersion = objIniFileAccess.GetValue("IdentMem", "Ident8D", strNotAvailableString, mReplaceList); // 0x8D
                    // Copies the total control value, so this line must stay after that block; it
                    // also carries the not-available string when that block failed.
                    objIdentdataset.ComponentTotalControlMatNr = objIdentdataset.TotalControlMatNr;
                    objIdentdataset.ComponentTotalControlSerialNr = objIniFileAccess.GetValue("IdentMem", "Ident8C", strNotAvailableString, mReplaceList);       // 0x8C
                    
                    try
                    {
                        // Reads the same Ident8F part 0 as TotalControlDate, again in its own try
                        // so a failure only affects this field.
                        objIdentdataset.ComponentTotalControlDate = objIniFileAccess.GetValue("IdentMem", "Ident8F", strNotAvailableString, mReplaceList).Split(',')[0];     // 0x8F
                    }
                    catch
                    {
                        objIdentdataset.ComponentTotalControlDate = strNotAvailableString;
                    }
                    
                    // *** Component Transmission ***
                    objIdentdataset.ComponentTransmissionVersion = objIniFileAccess.GetValue("IdentMem", "IdentBA", strNotAvailableString, mReplaceList);        // 0xBA
                    // No key is read for the transmission material number; it stays empty.
                    objIdentdataset.ComponentTransmissionMatNr = "";
                    objIdentdataset.ComponentTransmissionSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentBB", strNotAvailableString, mReplaceList);       // 0xBB
                    
                    try
                    {
                        // Only the first comma part of IdentBC is kept; a value without commas is
                        // kept whole.
                        objIdentdataset.ComponentTransmissionDate = objIniFileAccess.GetValue("IdentMem", "IdentBC", strNotAvailableString, mReplaceList).Split(',')[0];     // 0xBC
                    }
                    catch
                    {
                        objIdentdataset.ComponentTransmissionDate = strNotAvailableString;
                    }
                    
                    // *** Component Gear Range Selector:
                    objIdentdataset.ComponentGearRangeSelectorVersion = objIniFileAccess.GetValue("IdentMem", "IdentB9", strNotAvailableString, mReplaceList);        // 0xB9
                    objIdentdataset.ComponentGearRangeSelectorMatNr = objIniFileAccess.GetValue("IdentMem", "IdentB6", strNotAvailableString, mReplaceList);         // 0xB6
                    // Unlike the other dates, this one is taken whole from IdentB8 without
                    // splitting on commas.
                    objIdentdataset.ComponentGearRangeSelectorDate = objIniFileAccess.GetValue("IdentMem", "IdentB8", strNotAvailableString, mReplaceList);          // 0xB8
                    objIdentdataset.ComponentGearRangeSelectorSerialNr = objIniFileAccess.GetValue("IdentMem", "IdentB7", strNotAvailableString, mReplaceList);      // 0xB7
                    
                    // Validity is set before the OEM block, so a failed OEM conversion still
                    // returns a valid dataset. In that case OEMid holds Constants.i32NotAvailable
                    // and OEM holds Constants.strNotAvailable, which are constants and not the
                    // strNotAvailableString field.
                    objIdentdataset.DataIsValid = true;

                    // *** OEM ID ***
                    try
                    {
                        // IdentBF is parsed as big-endian hex into an Int32 and then mapped by
                        // Helper.GetOEMiD; an exception from either call lands in the catch below.
                        objIdentdataset.OEMid = Converter.strHex2Int32(objIniFileAccess.GetValue("IdentMem", "IdentBF", strNotAvailableString, mReplaceList), Endian.big);     // 0xBF
                        objIdentdataset.OEM = Helper.GetOEMiD(objIdentdataset.OEMid);
                    }
                    catch
                    {
                        objIdentdataset.OEMid = Constants.i32NotAvailable;
                        objIdentdataset.OEM = Constants.strNotAvailable;
                    }
                    // These four OEM reads sit outside the inner try, so an exception here reaches
                    // the outer catch and replaces the whole dataset with the error one.
                    objIdentdataset.COMTotalControlOEM = objIniFileAccess.GetValue("IdentMem", "Ident91", strNotAvailableString, mReplaceList);                        // 0x91
                    objIdentdataset.HardwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9D", strNotAvailableString, mReplaceList);                        // 0x9D
                    objIdentdataset.SoftwareOEM = objIniFileAccess.GetValue("IdentMem", "Ident9E", strNotAvailableString, mReplaceList);                        // 0x9E
                    objIdentdataset.DataSetOEM = objIniFileAccess.GetValue("IdentMem", "Ident87", strNotAvailableString, mReplaceList);                          // 0x87

                    return objIdentdataset;
                }
                catch
                {
                    // Every caught failure ends here, and the error dataset is returned in place
                    // of the partly filled object.
                    return CreateErrorIdentData();
                }
            }
            /// <summary>
            /// This subroutine creates a error data IdentField
            /// </summary>
            private KWP_DIWA5_EcuIdentDataField CreateErrorIdentData()
            {
                // Sets each version, material number, info, date and serial string to
                // strNotAvailableString, DataIsValid to false and ErrorCode to ECUFileDataCorrupt.
                // OEMid, OEM and the four OEM strings are not assigned here, so they keep the
                // values a new KWP_DIWA5_EcuIdentDataField starts with.
                KWP_DIWA5_EcuIdentDataField objIdentdataset = new KWP_DIWA5_EcuIdentDataField();

                // this setting indicates that there was an error while loading the file
                objIdentdataset.ComponentGearRangeSelectorDate = strNotAvailableString;      // 0xB8
                objIdentdataset.ComponentGearRangeSelectorMatNr = strNotAvailableString;     // 0xB6
                objIdentdataset.ComponentGearRangeSelectorSerialNr = strNotAvailableString;  // 0xB7
                objIdentdataset.ComponentGearRangeSelectorVersion = strNotAvailableString;     // 0xB9
                objIdentdataset.ComponentTotalControlDate = strNotAvailableString;           // 0x8F
                objIdentdataset.ComponentTotalControlMatNr = strNotAvailableString;
                objIdentdataset.ComponentTotalControlSerialNr = strNotAvailableString;       // 0x8C
                objIdentdataset.ComponentTotalControlVersion = strNotAvailableString;          // 0x8D
                objIdentdataset.ComponentTransmissionDate = strNotAvailableString;             // 0xBC
                objIdentdataset.ComponentTransmissionMatNr = strNotAvailableString;
                objIdentdataset.ComponentTransmissionSerialNr = strNotAvailableString;       // 0xBB
                objIdentdataset.ComponentTransmissionVersion = strNotAvailableString;          // 0xBA
                objIdentdataset.DataSetDate = strNotAvailableString;                           // 0x8F
                objIdentdataset.DataSetInfo = strNotAvailableString;                         // 0xB2
                objIdentdataset.DataSetMatNr = strNotAvailableString;                          // 0xB4
                objIdentdataset.DataSetVersion = strNotAvailableString;                          // 0xB5
                objIdentdataset.HardwareDate = strNotAvailableString;                          // 0x8F
                objIdentdataset.HardwareInfo = strNotAvailableString;                        // 0xB3
                objIdentdataset.HardwareMatNr = strNotAvailableString;                         // 0x92
                objIdentdataset.HardwareVersion = strNotAvailableString;                         // 0x93
                objIdentdataset.LoaderDate = strNotAvailableString;
                objIdentdataset.LoaderInfo = strNotAvailableString;
                objIdentdataset.LoaderMatNr = strNotAvailableString;
                objIdentdataset.LoaderVersion = strNotAvailableString;                           // 0xB1
                objIdentdataset.SoftwareDate = strNotAvailableString;                          // 0x8F
                objIdentdataset.SoftwareInfo = strNotAvailableString;                        // 0xB0
                objIdentdataset.SoftwareMatNr = strNotAvailableString;                         // 0x94
                objIdentdataset.SoftwareVersion = strNotAvailableString;                         // 0x95
                objIdentdataset.TotalControlDate = strNotAvailableString;                    // 0x8F
                objIdentdataset.TotalControlInfo = strNotAvailableString;
                objIdentdataset.TotalControlMatNr = strNotAvailableString;
                objIdentdataset.TotalControlVersion = strNotAvailableString;                     // 0x8D
                // This flag is what separates this object from a read one, since ReadIdentdata
                // sets it to true.
                objIdentdataset.DataIsValid = false;
                objIdentdataset.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                return objIdentdataset;
            }


            /// <summary>
            /// This routine reads the IdentdataScaling        
            /// </summary>
            private KWP_DIWA5_EcuIdentScalingDataField ReadIdentDataScaling()
            {
                // The Scaling value must be the header tokens 5A 81, then a chain of records, then
                // a final FF, all as space-separated hex tokens. Each record becomes one
                // KWP_IdentDataScalingValue whose strValue comes from the matching IdentXX key.
                // Wrong framing, a non-positive length, a non-hex token, a record reading past the
                // array, or a comma part index out of range all return the error scaling dataset,
                // never a partial list.
                try
                {
                    String strIdentDataScalingString = "";
                    string[] Scalings;
                    int StringLength = 0;
                    // When the key is missing, the default "???" fails the FF check below, so the
                    // error dataset is returned.
                    strIdentDataScalingString = objIniFileAccess.GetValue("IdentMem", "Scaling", "???", mReplaceList);
                    // Trimming keeps a leading or trailing space from creating an empty first or
                    // last token that would fail the 5A or FF check.
                    strIdentDataScalingString = strIdentDataScalingString.Trim();
                    StringLength = strIdentDataScalingString.Split(' ').Length;
                    Scalings = new string[StringLength];
                    Scalings = strIdentDataScalingString.Split(' ');

                    // A fresh element is created at the top of each pass, so each list entry is a
                    // separate object.
                    KWP_IdentDataScalingValue cElement = new KWP_IdentDataScalingValue();
                    KWP_DIWA5_EcuIdentScalingDataField objIdentScaling = new KWP_DIWA5_EcuIdentScalingDataField();

                    objIdentScaling.ScalingList = new List<KWP_IdentDataScalingValue>();


                    // Records start after the two header tokens at positions 0 and 1.
                    int index = 2;
                    int intTemp = 0;
                    // Scaling must always finish with unique identifier 0xFF
                    if (Scalings[Scalings.Length - 1] != "FF")
                        return CreateErrorIdentDataScaling();
                    // Scaling must always start with {0x5A 0x81}
                    if (Scalings[0] != "5A" || Scalings[1] != "81")
                        return CreateErrorIdentDataScaling();

                    // These two values track runs of the same identifier in consecutive records.
                    string LastIdentifier = "";
                    int identifierCounter = 0;
                    // The list is a chain of records starting at token 2. Each record begins with
                    // its own length in tokens, which is also the step to the next record. For
                    // example, the record "03 92 0A" covers three tokens and moves index from 2 to
                    // 5. A length byte of 0 would keep index where it is, so such a record gives
                    // the error dataset.
                    do
                    {
                        cElement = new KWP_IdentDataScalingValue();
                        // A base-16 parse of an eight-digit token with the high bit set, such as
                        // FFFFFFFF, gives a negative number, which the check below also rejects.
                        intTemp = Convert.ToInt32(Scalings[index], 16);
                        if (intTemp <= 0)
                            return CreateErrorIdentDataScaling();
                        // strOffset stores the record length. Each token goes through int and X2
                        // formatting, which normalises width and case; for example, token "a"
                        // becomes "0A", so the key looked up below is "Ident0A".
                        cElement.strOffset = intTemp.ToString("X2");
                        cElement.strIdentifier = Convert.ToInt32(Scalings[index + 1], 16).ToString("X2");
                        cElement.strScalingSize1 = Convert.ToInt32(Scalings[index + 2], 16).ToString("X2");

                        // A length of 3 gives one size value, 4 gives two and 5 gives three;
                        // unused size slots hold a single space, and tokens past the fifth are
                        // skipped because index advances by the full length.
                        if (intTemp >= 4)
                            cElement.strScalingSize2 = Convert.ToInt32(Scalings[index + 3], 16).ToString("X2");
                        else
                            cElement.strScalingSize2 = " ";

                        if (intTemp >= 5)
                            cElement.strScalingSize3 = Convert.ToInt32(Scalings[index + 4], 16).ToString("X2");
                        else
                            cElement.strScalingSize3 = " ";

                        // Workaround to prevent second identifier from seaching the second target line...
                        if (LastIdentifier == cElement.strIdentifier)
                            identifierCounter += 1; // identifier is duplicated, take the next value of the line
                        else
                            identifierCounter = 0;

                        // Only consecutive repeats raise the counter: identifiers 92, 92, 93, 92
                        // get counters 0, 1, 0 and 0.
                        LastIdentifier = cElement.strIdentifier;

                        // This lookup defaults to an empty string. A value with no comma, or with
                        // its first comma at position 0, is kept whole. Otherwise the part chosen
                        // by identifierCounter is used; with counter 1 and "A,B,C" the value
                        // becomes "B". A counter beyond the last part throws, and the whole
                        // scaling becomes the error dataset.
                        string strIdentTemp = objIniFileAccess.GetValue("IdentMem", "Ident" + cElement.strIdentifier, "", mReplaceList);
                       if (strIdentTemp.IndexOf(',') >= 1)
                            strIdentTemp = strIdentTemp.Split(',')[identifierCounter];

                        cElement.strValue = strIdentTemp.Trim();
                        objIdentScaling.ScalingList.Add(cElement);

                        // The loop runs while index is before the final FF token. For "5A 81 03 92
                        // 0A 03 92 0B FF" (9 tokens), records start at 2 and 5, and index 8 ends
                        // the loop. A record whose length jumps past the FF also ends the loop
                        // without an error.
                        index += intTemp;
                    }
                    while (index < Scalings.Length - 1);

                    // This point is reached only after the whole chain has been read without a
                    // failure.
                    objIdentScaling.DataIsValid = true;
                    return objIdentScaling;
                }
                catch
                {
                    return CreateErrorIdentDataScaling();
                }
            }

            /// <summary>
            /// This subroutine creates a error data scaling string
            /// </summary>
            private KWP_DIWA5_EcuIdentScalingDataField CreateErrorIdentDataScaling()
            {
                // ScalingList is null here, not an empty list, so callers must check DataIsValid
                // before iterating it.
                KWP_DIWA5_EcuIdentScalingDataField objIdentDataset = new KWP_DIWA5_EcuIdentScalingDataField();
                objIdentDataset.DataIsValid = false;
                objIdentDataset.ScalingList = null;
                objIdentDataset.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                return objIdentDataset;
            }
        }
        #endregion
    }
}
