/*
 * Reads the adaption block of a fixed-length update file into a
 * KWP_DIWA3_E310_ECUAdaptionDataField. ReadAdaptionData fetches the raw "Block7" string through
 * GetRawData and rejects it when it is empty or shorter than 1024 characters. Otherwise it cuts
 * fixed hex character offsets out of the string and hands each slice to a Converter method. The
 * first part holds shift corrections, counters and pressure-curve entries for eight engine torque
 * classes; the second holds brake values for eight speed classes plus five transmission-slip
 * values. DataIsValid is set true only after the last read. Any exception along the way is
 * swallowed and replaced by a fresh invalid result whose two adaption parts are null.
 */
using System;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using System.Linq;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region ECU files parser

        #region DIWA3_E310
        internal partial class ECUfileParserDIWA3E310Format2
        {

            /// <summary>
            /// Method to read the Basic Setting ECU adaption data from an update file preformatted in a fixed length format.
            /// </summary>
            /// <returns>ECU adaption data field filled from the update file</returns>
            private KWP_DIWA3_E310_ECUAdaptionDataField ReadAdaptionData()
            {
                // Everything from fetching the block to the last conversion sits in this try. A
                // throw from GetRawData, from Substring, from any Converter call or from a null
                // sub-object of the output ends in the catch below and does not reach the caller.
                try
                {
                    // This instance is returned on both the short-block path and the success path.
                    // The writes further down need its ShiftAdaption and BrakeAdaption members,
                    // and their nested class objects, to be non-null already; if any of them is
                    // null, the first write to it throws into the catch.
                    KWP_DIWA3_E310_ECUAdaptionDataField output = new KWP_DIWA3_E310_ECUAdaptionDataField();

                    // The block arrives as a string, and every offset below is a character index
                    // into it, written in hex; 0x0000100, for example, is character 256.
                    string strVal = GetRawData("Block7");
                    // The furthest character read is 0x3BF (959), so any string that passes this
                    // check is long enough for every Substring call below. A null string does not
                    // equal the empty string, so strVal.Length throws and control goes to the
                    // catch instead of this branch, which leaves ErrorCode unset.
                    if (strVal == "" || strVal.Length < 1024) //memory block size      
                    {
                        // The early exit marks the data invalid, sets both adaption parts to null
                        // and tags the result with ECUFileDataEmpty. This is the only path in the
                        // method that assigns ErrorCode.
                        output.DataIsValid = false;
                        output.BrakeAdaption = null;
                        output.ShiftAdaption = null;
                        output.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return output;
                    }

                    #region Shift Adaptation
                    //Shift Handling   
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000000, 4));
                    // The shift part is three 192-character groups of 4-character fields: PA
                    // corrections from 0x000, PR corrections from 0x0C0 and adaption counters from
                    // 0x180. Inside a group, offset = base + shift slot × 0x20 + torque class × 4,
                    // with slots in the order 1_2, 2_1, 2_3, 3_2, 3_4, 4_3. For EngineTorqueClass1
                    // Shift1_2 that is 0x000 + 0 × 0x20 + 1 × 4 = 0x004.
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000004, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000008, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000000C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000010, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000014, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000018, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000001C, 4));
                    // Slot 1 (Shift2_1) starts 0x20 characters on, after the eight Shift1_2
                    // entries. EngineTorqueClass0 therefore lands at 0x020 and class 7 at 0x020 +
                    // 7 × 4 = 0x03C.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000020, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000024, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000028, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x000002C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000030, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000034, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x0000038, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x000003C, 4));
                    // Slot 2 (Shift2_3) begins at 0x40. Each slot holds eight contiguous entries,
                    // so one torque class step adds 4 to the offset and one shift slot step adds
                    // 0x20.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000040, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000044, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000048, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000004C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000050, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000054, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000058, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000005C, 4));
                    // Slot 3 (Shift3_2) covers 0x060–0x07F.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000060, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000064, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000068, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000006C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000070, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000074, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000078, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000007C, 4));
                    // Slot 4 (Shift3_4) covers 0x080–0x09F.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000080, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000084, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000088, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x000008C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000090, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000094, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000098, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x000009C, 4));
                    // Slot 5 (Shift4_3) is the last PA slot, 0x0A0–0x0BF; its class 7 entry ends
                    // exactly where the PR group begins.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000A0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000A4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000A8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000AC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000B0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000B4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000B8, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x00000BC, 4));
                    // The PR group repeats the PA layout from base 0x0C0, which is 6 slots × 8
                    // classes × 4 characters = 192. These slices also go through
                    // strAdaption2Double.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000C0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000C4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000C8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000CC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000D0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000D4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000D8, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strVal.Substring(0x00000DC, 4));
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000E0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000E4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000E8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000EC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000F0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000F4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000F8, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strVal.Substring(0x00000FC, 4));
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000100, 4));
                    // Worked example: EngineTorqueClass1 Shift2_3 is 0x0C0 + 2 × 0x20 + 1 × 4 =
                    // 0x104.
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000104, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000108, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000010C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000110, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000114, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000118, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000011C, 4));
                    // PR slot 3 (Shift3_2) starts at 0x0C0 + 3 × 0x20 = 0x120.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000120, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000124, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000128, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000012C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000130, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000134, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x0000138, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strVal.Substring(0x000013C, 4));
                    // PR slot 4: EngineTorqueClass0 Shift3_4 is 0x0C0 + 4 × 0x20 = 0x140.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000140, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000144, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000148, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x000014C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000150, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000154, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x0000158, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strVal.Substring(0x000015C, 4));
                    // PR Shift4_3 fills 0x160–0x17F and closes the group.
                    output.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000160, 4));
                    output.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000164, 4));
                    output.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000168, 4));
                    output.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000016C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000170, 4));
                    output.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000174, 4));
                    output.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x0000178, 4));
                    output.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strVal.Substring(0x000017C, 4));
                    // The counter group starts at 0x180 (2 × 192 = 384) and uses the same slot and
                    // class arithmetic. Each 4-character slice goes to strSS2Int32 instead of
                    // strAdaption2Double and is stored in an AdaptionCounter entry.
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000180, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000184, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000188, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x000018C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000190, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000194, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x0000198, 4));
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strVal.Substring(0x000019C, 4));
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001A0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001A4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001A8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001AC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001B0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001B4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001B8, 4));
                    // EngineTorqueClass7 Shift2_1 counter: 0x180 + 1 × 0x20 + 7 × 4 = 0x1BC.
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strVal.Substring(0x00001BC, 4));
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001C0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001C4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001C8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001CC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001D0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001D4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001D8, 4));
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strVal.Substring(0x00001DC, 4));
                    // Counter slot 3 (Shift3_2) starts at 0x180 + 3 × 0x20 = 0x1E0.
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001E0, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001E4, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001E8, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001EC, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001F0, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001F4, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001F8, 4));
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strVal.Substring(0x00001FC, 4));
                    // Counter slot 4 (Shift3_4), class 0: 0x180 + 4 × 0x20 = 0x200.
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000200, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000204, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000208, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x000020C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000210, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000214, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x0000218, 4));
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strVal.Substring(0x000021C, 4));
                    // The last counter slot spans 0x220–0x23F, which ends the 576 characters of
                    // 4-character shift fields.
                    output.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000220, 4));
                    output.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000224, 4));
                    output.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000228, 4));
                    output.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x000022C, 4));
                    output.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000230, 4));
                    output.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000234, 4));
                    output.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x0000238, 4));
                    output.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strVal.Substring(0x000023C, 4));
                    // The pressure curve is read from 0x300, so this method does not read
                    // characters 0x240–0x2FF. Fields here are 2 characters wide and go to
                    // strSC2Int32. Only Shift3_2 (slot 0) and Shift4_3 (slot 1) are filled, giving
                    // offset = 0x300 + slot × 0x10 + class × 2; EngineTorqueClass0 Shift3_2 is
                    // 0x300.
                    output.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x00000300, 2));
                    output.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x00000302, 2));
                    output.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x00000304, 2));
                    output.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x00000306, 2));
                    output.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x00000308, 2));
                    output.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x0000030A, 2));
                    output.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x0000030C, 2));
                    output.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strVal.Substring(0x0000030E, 2));
                    // Shift4_3 curve entries start 16 characters on, at 0x310; EngineTorqueClass5
                    // lands at 0x310 + 5 × 2 = 0x31A.
                    output.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x00000310, 2));
                    output.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x00000312, 2));
                    output.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x00000314, 2));
                    output.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x00000316, 2));
                    output.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x00000318, 2));
                    output.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x0000031A, 2));
                    output.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x0000031C, 2));
                    // This 2-character field at 0x31E is the last shift value; the brake part
                    // starts directly after it at 0x320.
                    output.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strVal.Substring(0x0000031E, 2));
                    #endregion

                    #region Brake Adaption

                    //Brake Handling
                    output.BrakeAdaption.SpeedClass0.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000320, 4));
                    // Brake values sit at 0x320 + group × 0x20 + speed class × 4, with the groups
                    // in the order PA correction, PR correction, counters; SpeedClass1 PA is 0x320
                    // + 4 = 0x324. Unlike the shift entries, these are assigned to the SpeedClass
                    // properties directly and not through a .Value member.
                    output.BrakeAdaption.SpeedClass1.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000324, 4));
                    output.BrakeAdaption.SpeedClass2.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000328, 4));
                    output.BrakeAdaption.SpeedClass3.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x0000032C, 4));
                    output.BrakeAdaption.SpeedClass4.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000330, 4));
                    output.BrakeAdaption.SpeedClass5.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000334, 4));
                    output.BrakeAdaption.SpeedClass6.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000338, 4));
                    output.BrakeAdaption.SpeedClass7.PAcorrect = Converter.strAdaption2Double(strVal.Substring(0x0000033C, 4));
                    // The PR correction group starts at 0x340, which is 0x320 plus eight
                    // 4-character PA entries.
                    output.BrakeAdaption.SpeedClass0.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000340, 4));
                    output.BrakeAdaption.SpeedClass1.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000344, 4));
                    output.BrakeAdaption.SpeedClass2.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000348, 4));
                    output.BrakeAdaption.SpeedClass3.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x0000034C, 4));
                    output.BrakeAdaption.SpeedClass4.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000350, 4));
                    output.BrakeAdaption.SpeedClass5.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000354, 4));
                    output.BrakeAdaption.SpeedClass6.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x00000358, 4));
                    output.BrakeAdaption.SpeedClass7.PRcorrect = Converter.strAdaption2Double(strVal.Substring(0x0000035C, 4));
                    // The counter group starts at 0x360 and is converted with strSS2Int32, like
                    // the shift counters.
                    output.BrakeAdaption.SpeedClass0.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000360, 4));
                    output.BrakeAdaption.SpeedClass1.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000364, 4));
                    output.BrakeAdaption.SpeedClass2.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000368, 4));
                    output.BrakeAdaption.SpeedClass3.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x0000036C, 4));
                    output.BrakeAdaption.SpeedClass4.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000370, 4));
                    output.BrakeAdaption.SpeedClass5.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000374, 4));
                    output.BrakeAdaption.SpeedClass6.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x00000378, 4));
                    output.BrakeAdaption.SpeedClass7.AdaptionCounter = Converter.strSS2Int32(strVal.Substring(0x0000037C, 4));
                    // The slip values start at 0x3A0. The counters end at 0x37F, so characters
                    // 0x380–0x39F are not read. All five slip values go through strSS2Int32.
                    output.BrakeAdaption.TransmissionSlipRetarder = Converter.strSS2Int32(strVal.Substring(0x000003a0, 4));
                    output.BrakeAdaption.TransmissionSlip1Gear = Converter.strSS2Int32(strVal.Substring(0x000003a4, 4));
                    // The 2nd-gear slip is at 0x3B4, not 0x3A8, so characters 0x3A8–0x3B3 between
                    // 1st and 2nd gear are not read. The remaining gears follow every 4
                    // characters.
                    output.BrakeAdaption.TransmissionSlip2Gear = Converter.strSS2Int32(strVal.Substring(0x000003b4, 4));
                    output.BrakeAdaption.TransmissionSlip3Gear = Converter.strSS2Int32(strVal.Substring(0x000003b8, 4));
                    // This slice ends at 0x3C0 (960), the furthest point read; the last part of
                    // the 1024-character minimum, 0x3C0–0x3FF, is not read.
                    output.BrakeAdaption.TransmissionSlip4Gear = Converter.strSS2Int32(strVal.Substring(0x000003bc, 4));

                    #endregion

                    // This line is reached only when every slice converted without throwing, so a
                    // true DataIsValid means every field above was assigned from the block.
                    output.DataIsValid = true;

                    // The same object created at the top is returned, now holding every converted
                    // value.
                    return output;
                }
                catch
                {
                    // Any exception, including a null block or a converter rejecting a slice,
                    // discards the partly filled output and builds a new one here.
                    KWP_DIWA3_E310_ECUAdaptionDataField output = new KWP_DIWA3_E310_ECUAdaptionDataField();
                    // ErrorCode is not assigned on this path, so the result keeps whatever value
                    // the constructor gives it; that is how it differs from the ECUFileDataEmpty
                    // early return. Both failure paths set DataIsValid false and both adaption
                    // parts to null.
                    output.DataIsValid = false;
                    output.BrakeAdaption = null;
                    output.ShiftAdaption = null;
                    return output;
                }
            }


        }
        #endregion
        #endregion
    }
}
