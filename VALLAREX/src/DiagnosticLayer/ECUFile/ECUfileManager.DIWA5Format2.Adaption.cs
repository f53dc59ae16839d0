/*
 * Turns the raw "Block7" text of a DIWA 5 format 2 ECU file into a KWP_DIWA5_ECUAdaptionDataField
 * through the parser's ReadAdaptionData method. The method gets the block from GetRawData and
 * rejects it when it is shorter than 1024 characters. It then cuts fixed-width slices at
 * hard-coded character offsets and passes each slice to strAdaption2Double, strSS2Int32 or
 * strSC2Int32, depending on the field. Shift-adaption values fill a grid of eight engine torque
 * classes by up to six shifts. Brake-adaption values fill rows of eight speed classes, followed by
 * five single slip values. Any exception discards the half-filled result, so callers get either a
 * record with DataIsValid true or one with DataIsValid false and both sub-records null.
 */
using System;
using System.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile {
    public partial class ECUfileManager : IECUFileManager {
        #region ECU File Parser DIWA 5 Format 2
        internal partial class ECUfileParserDIWA5Format2 {
            /// <summary>
            /// Reads adaption data from the ECU file.
            /// </summary>
            /// <returns>Returns a structure of ECUAdaptionDataField containing adaptation data; DataIsValid is false and ErrorCode is set if block7 is empty, too short or corrupt.</returns>
            private KWP_DIWA5_ECUAdaptionDataField ReadAdaptionData() {
                // The try covers the fetch as well as every slice. A throw from GetRawData, from a
                // Converter routine or from a null member on a write path therefore ends in the
                // catch below and does not escape to the caller.
                try {
                    // The writes below go straight through ShiftAdaption, BrakeAdaption and their
                    // nested class members without creating them. They rely on this constructor
                    // having built the whole tree. A null anywhere on a write path throws, and the
                    // catch reports it as ECUFileDataCorrupt.
                    KWP_DIWA5_ECUAdaptionDataField ecuAdaption = new KWP_DIWA5_ECUAdaptionDataField();
                    // Read data block 7 of the ECU file
                    string block7 = GetRawData("Block7");
                    // The last slice read below ends at offset 0x3C0, which is 960 characters, so
                    // any block of at least 1024 characters keeps every Substring call in range. A
                    // null block is not caught here: the comparison with "" is false and the
                    // Length access throws, so null reaches the catch and is reported as corrupt
                    // rather than empty. A block of 1000 characters is reported as empty even
                    // though it holds data.
                    if (block7 == "" || block7.Length < 1024) { // Error code: ECU file data empty
                        // Both sub-records are explicitly null on this path, so a caller must test
                        // DataIsValid before reading ShiftAdaption or BrakeAdaption.
                        ecuAdaption.DataIsValid = false;
                        ecuAdaption.BrakeAdaption = null;
                        ecuAdaption.ShiftAdaption = null;
                        ecuAdaption.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        // Returning here means no Converter routine runs for a short or empty
                        // block, and the catch is not involved.
                        return ecuAdaption;
                    }

                    #region Read shift adaption data
                    // Each shift-adaption slice sits at character offset base + shiftIndex × 0x20
                    // + torqueClass × 4. Shifts are ordered 1_2, 2_1, 2_3, 3_2, 3_4, 4_3, with
                    // torque classes 0 to 7 inside each shift. PressurePAcorrect has base 0x000
                    // and covers 0x000 to 0x0BF (6 × 8 × 4 = 192 characters). Example: torque
                    // class 3 of Shift2_3 is 0x000 + 2 × 0x20 + 3 × 4 = 0x04C. Each four-character
                    // slice becomes a double through strAdaption2Double and is stored in the
                    // entry's Value property.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x000, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x004, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x008, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x00C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x010, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x014, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x018, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x01C, 4));

                    // Shift2_1 starts at 0x020, one block of 8 × 4 characters after Shift1_2. The
                    // same 0x20 step separates every later shift block. Range: 0x020 to 0x03F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x020, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x024, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x028, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x02C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x030, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x034, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x038, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x03C, 4));

                    // Shift2_3 block of PressurePAcorrect, characters 0x040 to 0x05F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x040, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x044, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x048, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x04C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x050, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x054, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x058, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x05C, 4));

                    // Shift3_2 block of PressurePAcorrect, characters 0x060 to 0x07F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x060, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x064, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x068, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x06C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x070, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x074, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x078, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x07C, 4));

                    // Shift3_4 block of PressurePAcorrect, characters 0x080 to 0x09F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x080, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x084, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x088, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x08C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x090, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x094, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x098, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x09C, 4));

                    // Shift4_3 block, characters 0x0A0 to 0x0BF. This is the last
                    // PressurePAcorrect block; the next group starts directly after it with no
                    // gap.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0A0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0A4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0A8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0AC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0B0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0B4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0B8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x0BC, 4));

                    // PressurePRcorrect repeats the PressurePAcorrect layout and converter with
                    // base 0x0C0, so it covers 0x0C0 to 0x17F. Its Shift1_2 block is 0x0C0 to
                    // 0x0DF. Example: torque class 5 of Shift3_2 is 0x0C0 + 3 × 0x20 + 5 × 4 =
                    // 0x134.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0C0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0C4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0C8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0CC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0D0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0D4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0D8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(block7.Substring(0x0DC, 4));

                    // Shift2_1 block of PressurePRcorrect, characters 0x0E0 to 0x0FF.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0E0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0E4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0E8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0EC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0F0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0F4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0F8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(block7.Substring(0x0FC, 4));

                    // Shift2_3 block of PressurePRcorrect, characters 0x100 to 0x11F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x100, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x104, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x108, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x10C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x110, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x114, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x118, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(block7.Substring(0x11C, 4));

                    // Shift3_2 block of PressurePRcorrect, characters 0x120 to 0x13F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x120, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x124, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x128, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x12C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x130, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x134, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x138, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(block7.Substring(0x13C, 4));

                    // Shift3_4 block of PressurePRcorrect, characters 0x140 to 0x15F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x140, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x144, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x148, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x14C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x150, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x154, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x158, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(block7.Substring(0x15C, 4));

                    // Shift4_3 block of PressurePRcorrect, characters 0x160 to 0x17F, ending where
                    // the counter grid begins.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x160, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x164, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x168, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x16C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x170, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x174, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x178, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(block7.Substring(0x17C, 4));

                    // AdaptionCounter uses the same grid with base 0x180 and covers 0x180 to
                    // 0x23F. Unlike the pressure groups, it converts each four-character slice to
                    // an integer with strSS2Int32. Its Shift1_2 block is 0x180 to 0x19F. Example:
                    // torque class 7 of Shift4_3 is 0x180 + 5 × 0x20 + 7 × 4 = 0x23C.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x180, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x184, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x188, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x18C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x190, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x194, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x198, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(block7.Substring(0x19C, 4));

                    // Shift2_1 counters, characters 0x1A0 to 0x1BF.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1A0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1A4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1A8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1AC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1B0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1B4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1B8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(block7.Substring(0x1BC, 4));

                    // Shift2_3 counters, characters 0x1C0 to 0x1DF.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1C0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1C4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1C8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1CC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1D0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1D4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1D8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(block7.Substring(0x1DC, 4));

                    // Shift3_2 counters, characters 0x1E0 to 0x1FF.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1E0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1E4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1E8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1EC, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1F0, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1F4, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1F8, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(block7.Substring(0x1FC, 4));

                    // Shift3_4 counters, characters 0x200 to 0x21F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x200, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x204, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x208, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x20C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x210, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x214, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x218, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(block7.Substring(0x21C, 4));

                    // Shift4_3 counters, characters 0x220 to 0x23F. Characters from 0x240 up to
                    // 0x2FF are not read by this method.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x220, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x224, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x228, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x22C, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x230, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x234, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x238, 4));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(block7.Substring(0x23C, 4));

                    // PressureCurve is stored only for Shift3_2 and Shift4_3 and uses
                    // two-character slices. Its offset is 0x300 + torqueClass × 2, plus 0x10 for
                    // Shift4_3, and each slice goes through strSC2Int32. Example: torque class 6
                    // of Shift4_3 is 0x300 + 0x10 + 6 × 2 = 0x31C. The Shift3_2 row covers 0x300
                    // to 0x30F.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x300, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x302, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x304, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x306, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x308, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x30A, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x30C, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(block7.Substring(0x30E, 2));

                    // Shift4_3 curve row, characters 0x310 to 0x31F, ending exactly where the
                    // brake data begins.
                    ecuAdaption.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x310, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x312, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x314, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x316, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x318, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x31A, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x31C, 2));
                    ecuAdaption.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(block7.Substring(0x31E, 2));
                    #endregion

                    #region Read brake adaption data
                    // Brake adaption is indexed by speed class 0 to 7 with a four-character stride
                    // and one eight-entry row per quantity. PAcorrect starts at 0x320, PRcorrect
                    // at 0x340 and AdaptionCounter at 0x360. Unlike the shift entries, these
                    // members are assigned directly rather than through a Value property. This row
                    // converts with strAdaption2Double and covers 0x320 to 0x33F.
                    ecuAdaption.BrakeAdaption.SpeedClass0.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x320, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass1.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x324, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass2.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x328, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass3.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x32C, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass4.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x330, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass5.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x334, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass6.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x338, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass7.PAcorrect = Converter.strAdaption2Double(block7.Substring(0x33C, 4));

                    // PRcorrect row, characters 0x340 to 0x35F, again converted to doubles.
                    // Example: speed class 3 is 0x340 + 3 × 4 = 0x34C.
                    ecuAdaption.BrakeAdaption.SpeedClass0.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x340, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass1.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x344, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass2.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x348, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass3.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x34C, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass4.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x350, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass5.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x354, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass6.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x358, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass7.PRcorrect = Converter.strAdaption2Double(block7.Substring(0x35C, 4));

                    // Counter row, characters 0x360 to 0x37F, converted with strSS2Int32 like the
                    // shift counters. Characters 0x380 to 0x39F are skipped before the slip
                    // values.
                    ecuAdaption.BrakeAdaption.SpeedClass0.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x360, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass1.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x364, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass2.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x368, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass3.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x36C, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass4.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x370, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass5.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x374, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass6.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x378, 4));
                    ecuAdaption.BrakeAdaption.SpeedClass7.AdaptionCounter = Converter.strSS2Int32(block7.Substring(0x37C, 4));

                    // The slip values are single four-character fields at fixed offsets rather
                    // than a row indexed by class, and all are converted with strSS2Int32.
                    // TransmissionSlipRetarder occupies 0x3A0 to 0x3A3.
                    ecuAdaption.BrakeAdaption.TransmissionSlipRetarder = Converter.strSS2Int32(block7.Substring(0x3A0, 4));
                    // TransmissionSlip1Gear follows directly at 0x3A4.
                    ecuAdaption.BrakeAdaption.TransmissionSlip1Gear    = Converter.strSS2Int32(block7.Substring(0x3A4, 4));
                    // Characters 0x3A8 to 0x3B3 are not read, so TransmissionSlip2Gear starts at
                    // 0x3B4 rather than directly after TransmissionSlip1Gear.
                    ecuAdaption.BrakeAdaption.TransmissionSlip2Gear    = Converter.strSS2Int32(block7.Substring(0x3B4, 4));
                    ecuAdaption.BrakeAdaption.TransmissionSlip3Gear    = Converter.strSS2Int32(block7.Substring(0x3B8, 4));
                    // TransmissionSlip4Gear ends at 0x3C0, the highest offset touched; this is the
                    // 960-character bound that the 1024 check above keeps in range.
                    ecuAdaption.BrakeAdaption.TransmissionSlip4Gear    = Converter.strSS2Int32(block7.Substring(0x3BC, 4));
                    #endregion
                    // Only reached when every slice converted without throwing. ErrorCode is not
                    // assigned on this path, so it keeps whatever value the constructor gave it.
                    ecuAdaption.DataIsValid = true;
                    return ecuAdaption;
                } catch {
                    // Builds a new record instead of returning ecuAdaption, so values written
                    // before the failure are dropped and the caller never sees a partly filled
                    // record. Every exception type lands here, including failures from GetRawData,
                    // a null block, a null member or a Converter routine, and all are reported
                    // with the same ECUFileDataCorrupt code.
                    return new KWP_DIWA5_ECUAdaptionDataField() {
                        DataIsValid = false,
                        BrakeAdaption = null,
                        ShiftAdaption = null,
                        ErrorCode = ErrorHandling.ECUFileDataCorrupt
                    };
                }
            }
        }
        #endregion
    }
}
