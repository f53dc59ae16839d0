/*
 * Turns the adaption block of a DIWA3 E200 ECU file into a filled
 * KWP_DIWA3_E200_ECUAdaptionDataField. The block is fetched as one text string under the key
 * E200ADAPTION. The parser method cuts that string at fixed character offsets and hands each piece
 * to a converter in VALLAREX.BasisApplicationLayer.Converter.Converter. The results go into the
 * shift adaption tables (engine torque classes 0 to 7 for each shift direction) and the brake
 * adaption values (speed classes 0 to 7 plus transmission slip values). The result object carries
 * its own validity flag and error code, and there are three outcomes: a filled result marked
 * valid, an empty-data result, or a corrupt-data result after an exception has been logged.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Xml.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        #region EcuFileHandling

        internal partial class ECUfileParserDIWA3E200Format1
        {
            /// <summary>
            /// Builds the adaption result in a single pass over the text returned for E200ADAPTION.
            /// Exceptions raised in the try body never reach the caller. A short or empty string
            /// gives DataIsValid false with ECUFileDataEmpty, and any exception during cutting or
            /// conversion gives DataIsValid false with ECUFileDataCorrupt. Only a run that reaches
            /// the end sets DataIsValid true. Both failure results set ShiftAdaption and
            /// BrakeAdaption to null, so callers must test DataIsValid or ErrorCode before reading
            /// the sub-objects.
            /// </summary>
            private KWP_DIWA3_E200_ECUAdaptionDataField ReadAdaptionData()
            {
                // Every write below goes through values.ShiftAdaption and values.BrakeAdaption and
                // their nested class objects, so this constructor has to create all of them. If
                // any of them is null, the NullReferenceException is caught below and the call
                // reports ECUFileDataCorrupt instead of returning data.
                KWP_DIWA3_E200_ECUAdaptionDataField values = new KWP_DIWA3_E200_ECUAdaptionDataField();

                // The whole parse sits in one try block. An exception from any single cut or
                // converter call therefore stops the entire result, instead of leaving a
                // half-filled object that could still be marked valid.
                try
                {
                    // ParseIntelHexString is a member of the enclosing parser. Its output is used
                    // here only as a string indexed by character position, with every field at a
                    // fixed offset and a fixed width of 2 or 4 characters. Moving or resizing any
                    // field means changing its offset here and keeping the minimum length check in
                    // step.
                    String Adaption = ParseIntelHexString("E200ADAPTION");

                    // The deepest piece read below ends at character 972 (offset 968 plus width
                    // 4), so a minimum of 1024 characters means no Substring call can run past the
                    // end. A 1000-character string would be long enough for every piece but is
                    // still rejected here as empty data. An empty string also fails the length
                    // test and gets the same result. A null string does not equal "" and fails on
                    // Length, so it goes to the catch and is reported as corrupt, not empty.
                    if (Adaption == "" || Adaption.Length < 1024)
                    {
                        // Both sub-objects are cleared along with the flag, so a caller cannot
                        // mistake default-constructed tables for data read from the file.
                        values.DataIsValid = false;
                        values.BrakeAdaption = null;
                        values.ShiftAdaption = null;
                        // ECUFileDataEmpty separates a missing or too-short block from one that
                        // was long enough but failed to convert. The catch below reports that
                        // second case as ECUFileDataCorrupt.
                        values.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        // Returning here skips every converter call, so short input is never
                        // partly parsed.
                        return values;
                    }

                    // The first 192 characters hold the PressurePAcorrect values: 48 fields of 4
                    // characters each. They are grouped by shift direction in the order Shift1_2,
                    // Shift2_1, Shift2_3, Shift3_2, Shift3_4, Shift4_3, and within each group by
                    // engine torque class 0 to 7. The offset is direction index times 32 plus
                    // class times 4. For example, class 6 of Shift2_3 (direction index 2) starts
                    // at 2*32 + 6*4 = 88, which matches the piece used for it. Each piece goes
                    // through strAdaption2Double into that cell's Value.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(0, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(4, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(8, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(12, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(16, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(20, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(24, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(28, 4));

                    // The Shift2_1 group starts 32 characters after Shift1_2, because eight
                    // 4-character class fields come before it. It covers offsets 32 to 60.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(32, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(36, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(40, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(44, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(48, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(52, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(56, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(60, 4));

                    // Shift2_3 group, offsets 64 to 92, with the same class-times-4 step inside
                    // the group.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(64, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(68, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(72, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(76, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(80, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(84, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(88, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(92, 4));

                    // Shift3_2 group, offsets 96 to 124; class 0 of each group always falls on a
                    // multiple of 32.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(96, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(100, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(104, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(108, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(112, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(116, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(120, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(124, 4));

                    // Shift3_4 group, offsets 128 to 156.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(128, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(132, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(136, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(140, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(144, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(148, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(152, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(156, 4));

                    // Shift4_3 group, offsets 160 to 188. The last PressurePAcorrect field ends at
                    // character 192, where the PressurePRcorrect block starts with no gap.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(160, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(164, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(168, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(172, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(176, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(180, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(184, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(188, 4));


                    // PressurePRcorrect repeats the PressurePAcorrect layout moved 192 characters
                    // on. It uses the same direction order, the same class order, the same
                    // 4-character width and the same strAdaption2Double conversion. The offset is
                    // 192 + direction index * 32 + class * 4. For class 5 of Shift3_4 (direction
                    // index 4), that gives 192 + 128 + 20 = 340.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(192, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(196, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(200, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(204, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(208, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(212, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(216, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(220, 4));

                    // Shift2_1 group of the PressurePRcorrect block, offsets 224 to 252.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(224, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(228, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(232, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(236, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(240, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(244, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(248, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(252, 4));

                    // Shift2_3 group of the PressurePRcorrect block, offsets 256 to 284.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(256, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(260, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(264, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(268, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(272, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(276, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(280, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(284, 4));

                    // Shift3_2 group of the PressurePRcorrect block, offsets 288 to 316.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(288, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(292, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(296, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(300, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(304, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(308, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(312, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(316, 4));

                    // Shift3_4 group of the PressurePRcorrect block, offsets 320 to 348.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(320, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(324, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(328, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(332, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(336, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(340, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(344, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(348, 4));

                    // Shift4_3 group of the PressurePRcorrect block, offsets 352 to 380. The block
                    // ends at character 384, where the counters begin.
                    values.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(352, 4));
                    values.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(356, 4));
                    values.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(360, 4));
                    values.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(364, 4));
                    values.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(368, 4));
                    values.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(372, 4));
                    values.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(376, 4));
                    values.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(380, 4));

                    // AdaptionCounter uses the same direction-by-class layout, starting at 384.
                    // Its pieces go through strSS2Int32 instead of strAdaption2Double, so swapping
                    // one converter for the other changes how every cell in this block is read.
                    // The offset is 384 + direction index * 32 + class * 4. Class 2 of Shift3_2
                    // (direction index 3) gives 384 + 96 + 8 = 488.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(384, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(388, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(392, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(396, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(400, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(404, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(408, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(412, 4));

                    // Shift2_1 counters, offsets 416 to 444.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(416, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(420, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(424, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(428, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(432, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(436, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(440, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(444, 4));

                    // Shift2_3 counters, offsets 448 to 476.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(448, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(452, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(456, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(460, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(464, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(468, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(472, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(476, 4));
                    
                    // Shift3_2 counters, offsets 480 to 508.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(480, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(484, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(488, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(492, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(496, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(500, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(504, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(508, 4));

                    // Shift3_4 counters, offsets 512 to 540.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(512, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(516, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(520, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(524, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(528, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(532, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(536, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(540, 4));

                    // Shift4_3 counters, offsets 544 to 572. The last counter ends at 576, and
                    // characters 576 to 767 are not read by this method.
                    values.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(544, 4));
                    values.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(548, 4));
                    values.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(552, 4));
                    values.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(556, 4));
                    values.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(560, 4));
                    values.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(564, 4));
                    values.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(568, 4));
                    values.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(572, 4));

                    // PressureCurve fields are 2 characters wide and converted with strSC2Int32.
                    // Only the Shift3_2 and Shift4_3 entries are filled, and no other member of
                    // PressureCurve is written here. The offset is 768 + group * 16 + class * 2,
                    // with group 0 for Shift3_2 and group 1 for Shift4_3. Class 3 of Shift4_3
                    // gives 768 + 16 + 6 = 790.
                    values.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(768, 2));
                    values.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(770, 2));
                    values.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(772, 2));
                    values.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(774, 2));
                    values.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(776, 2));
                    values.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(778, 2));
                    values.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(780, 2));
                    values.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(782, 2));

                    // The Shift4_3 curve values follow directly at offsets 784 to 798. They end at
                    // character 800, where the brake adaption block starts.
                    values.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(784, 2));
                    values.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(786, 2));
                    values.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(788, 2));
                    values.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(790, 2));
                    values.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(792, 2));
                    values.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(794, 2));
                    values.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(796, 2));
                    values.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strSC2Int32(Adaption.Substring(798, 2));

                    // Brake adaption is indexed by speed class 0 to 7, and each value is assigned
                    // straight to a member of the class object, not through a Value property as in
                    // the shift tables. The counters come first: eight 4-character fields at 800 +
                    // class * 4 (offsets 800 to 828), converted with strSS2Int32. Characters 832
                    // to 863 are then skipped.
                    values.BrakeAdaption.SpeedClass0.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(800, 4));
                    values.BrakeAdaption.SpeedClass1.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(804, 4));
                    values.BrakeAdaption.SpeedClass2.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(808, 4));
                    values.BrakeAdaption.SpeedClass3.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(812, 4));
                    values.BrakeAdaption.SpeedClass4.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(816, 4));
                    values.BrakeAdaption.SpeedClass5.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(820, 4));
                    values.BrakeAdaption.SpeedClass6.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(824, 4));
                    values.BrakeAdaption.SpeedClass7.AdaptionCounter = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(828, 4));

                    // PAcorrect per speed class is read at 864 + class * 4 (offsets 864 to 892).
                    // It uses the same strAdaption2Double conversion as the shift pressure
                    // corrections. Class 4, for example, reads characters 880 to 883.
                    values.BrakeAdaption.SpeedClass0.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(864, 4));
                    values.BrakeAdaption.SpeedClass1.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(868, 4));
                    values.BrakeAdaption.SpeedClass2.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(872, 4));
                    values.BrakeAdaption.SpeedClass3.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(876, 4));
                    values.BrakeAdaption.SpeedClass4.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(880, 4));
                    values.BrakeAdaption.SpeedClass5.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(884, 4));
                    values.BrakeAdaption.SpeedClass6.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(888, 4));
                    values.BrakeAdaption.SpeedClass7.PAcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(892, 4));

                    // PRcorrect per speed class follows at 896 + class * 4 (offsets 896 to 924).
                    // The block ends at character 928, and characters 928 to 939 are not read.
                    values.BrakeAdaption.SpeedClass0.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(896, 4));
                    values.BrakeAdaption.SpeedClass1.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(900, 4));
                    values.BrakeAdaption.SpeedClass2.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(904, 4));
                    values.BrakeAdaption.SpeedClass3.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(908, 4));
                    values.BrakeAdaption.SpeedClass4.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(912, 4));
                    values.BrakeAdaption.SpeedClass5.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(916, 4));
                    values.BrakeAdaption.SpeedClass6.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(920, 4));
                    values.BrakeAdaption.SpeedClass7.PRcorrect = VALLAREX.BasisApplicationLayer.Converter.Converter.strAdaption2Double(Adaption.Substring(924, 4));

                    // TransmissionSlipRetarder is a single 4-character field at offset 940,
                    // converted with strSS2Int32 like the counters.
                    values.BrakeAdaption.TransmissionSlipRetarder = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(940, 4));

                    // TransmissionSlip1Gear comes right after it at offset 944. Characters 948 to
                    // 959 are then skipped before the remaining gears.
                    values.BrakeAdaption.TransmissionSlip1Gear = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(944, 4));



                    // The remaining gear slips sit side by side at offsets 960, 964 and 968. The
                    // last character this method reads is therefore at index 971, inside the
                    // 1024-character minimum checked above.
                    values.BrakeAdaption.TransmissionSlip2Gear = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(960, 4));
                    values.BrakeAdaption.TransmissionSlip3Gear = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(964, 4));
                    values.BrakeAdaption.TransmissionSlip4Gear = VALLAREX.BasisApplicationLayer.Converter.Converter.strSS2Int32(Adaption.Substring(968, 4));
                    
                    // Valid is set only after every field has been written, so an exception on any
                    // earlier line never reaches this point. ErrorCode is not assigned on this
                    // path and keeps whatever value the constructor gave it.
                    values.DataIsValid = true;
                    // The returned object is the one filled above, with both sub-objects present
                    // and every read field converted.
                    return values;
                }
                catch (Exception ex)
                {
                    // The exception is logged through StaticLog and then handled here. Callers
                    // learn of the failure only through DataIsValid and ErrorCode.
                    VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
                    // A fresh object replaces the partly filled one, so none of the values
                    // converted before the failure reach the caller.
                    values = new KWP_DIWA3_E200_ECUAdaptionDataField();
                    values.DataIsValid = false;
                    values.BrakeAdaption = null;
                    values.ShiftAdaption = null;
                    // ECUFileDataCorrupt covers every exception from the try block. That includes
                    // a null string from ParseIntelHexString, a converter throwing on a piece, and
                    // a null sub-object in the result.
                    values.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    return values;
                }
            }
        }
        #endregion
    }
}
