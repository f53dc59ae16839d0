/*
 * Unpacks the text block named "Block7" into a KWP_DIWA5H_ECUAdaptionDataField for the DIWA-5H
 * format 2 parser. It cuts slices at fixed character offsets and passes each slice to a Converter
 * routine. The slices fill three shift-adaption tables (PressurePAcorrect, PressurePRcorrect,
 * AdaptionCounter) for six shift directions, two PressureCurve tables, and the brake-adaption and
 * transmission-slip values. Each shift table row holds seven positive-moment classes, then seven
 * negative-moment classes, then a kick-down class, always in that order. The caller always gets an
 * object back, never an exception. A short or empty block, and any exception raised while parsing,
 * both yield DataIsValid false, null sub-objects and an ErrorCode that tells the two cases apart.
 */
using System;
using System.Windows;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;



namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager
    {
        ///************************************************************
        ///               Parser for ECU files DIWA-5H-Format-2       *
        ///************************************************************
        internal partial class ECUfileParserDIWA5HFormat2
        {



            /// <summary>
            /// Builds the adaption data in one straight pass with no loops. Every field sits at a
            /// hard-coded offset, so the Substring arguments below are the only definition of the
            /// block layout; if the layout changes, they must be edited together. For the
            /// four-character shift fields, offset = section base + shift index × 60 + slot × 4.
            /// Shifts run 1_2, 2_1, 2_3, 3_2, 3_4, 4_3 (index 0 to 5). Slots run positive classes
            /// 0–6 (slots 0–6), negative classes 0–6 (slots 7–13) and kick-down (slot 14).
            /// </summary>
            private KWP_DIWA5H_ECUAdaptionDataField ReadAdaptionData()
            {
                // Everything, including the block fetch and the length check, sits inside the try.
                // An exception from GetRawData, Substring, a Converter call or a null member chain
                // therefore ends in the catch below and never reaches the caller.
                try
                {
                    // The assignments further down write into ret.ShiftAdaption, ret.BrakeAdaption
                    // and their nested class objects without creating any of them. They rely on
                    // these members being non-null once this object exists. A null anywhere along
                    // one of those chains throws NullReferenceException, and the method then
                    // returns the ECUFileDataCorrupt result instead of a filled one.
                    KWP_DIWA5H_ECUAdaptionDataField ret = new KWP_DIWA5H_ECUAdaptionDataField();

                    // Every offset below is a character index into this one string, as Substring
                    // counts it. If the string is null, the == "" test is false and the Length
                    // access throws, so the catch reports ECUFileDataCorrupt rather than
                    // ECUFileDataEmpty.
                    string rawData = GetRawData("Block7");

                    // The last slice read starts at 1656 and ends at index 1659. Any string that
                    // passes this check is therefore long enough for every Substring below. A
                    // string of 2046 characters or fewer is reported as empty even if it holds all
                    // the fields read here.
                    if (rawData == "" || rawData.Length < 2047)
                    {
                        // The empty case returns at once with no table filled. Callers can tell it
                        // apart from a parse failure only by ErrorCode, since both results carry
                        // DataIsValid false and null ShiftAdaption and BrakeAdaption.
                        ret.DataIsValid = false;
                        // With both sub-objects null, a caller that ignores DataIsValid and
                        // dereferences them throws instead of reading default values.
                        ret.BrakeAdaption = null;
                        ret.ShiftAdaption = null;
                        // ECUFileDataEmpty marks the length-check path; the catch uses
                        // ECUFileDataCorrupt for every other failure.
                        ret.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return ret;
                    }

                    // Section one spans characters 0 to 359: PressurePAcorrect for all six shifts,
                    // four characters per value, each passed to Converter.strAdaption2Double.
                    // Shift1_2 is shift index 0 and takes the first 60 characters. Its slots 0–6,
                    // at offsets 0 to 24, are the positive-moment classes 0 to 6.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(0, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(4, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(8, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(12, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(16, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(20, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(24, 4));

                    // Slots 7–13 of the Shift1_2 row hold the negative-moment classes 0 to 6.
                    // Class n sits at 28 + 4n, so class 3 is at 28 + 12 = 40.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(28, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(32, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(36, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(40, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(44, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(48, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(52, 4));

                    // Slot 14, offset 14 × 4 = 56, is the kick-down class. It closes the
                    // 60-character Shift1_2 row, so the next row starts at 60.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(56, 4));

                    // The Shift2_1 row of PressurePAcorrect has base 1 × 60 = 60. Its positive
                    // classes 0 to 6 occupy offsets 60 to 84, four characters apart.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(60, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(64, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(68, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(72, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(76, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(80, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(84, 4));

                    // The negative classes of Shift2_1 start at 60 + 7 × 4 = 88. Class 6 lands at
                    // 88 + 6 × 4 = 112.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(88, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(92, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(96, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(100, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(104, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(108, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(112, 4));

                    // The kick-down class of Shift2_1 is at 60 + 14 × 4 = 116. It is the last four
                    // characters before the Shift2_3 row at 120.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(116, 4));

                    // The Shift2_3 row has base 2 × 60 = 120. Positive class 4, for example, is at
                    // 120 + 4 × 4 = 136.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(120, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(124, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(128, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(132, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(136, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(140, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(144, 4));

                    // The negative classes of Shift2_3 begin at 120 + 28 = 148 and end with class
                    // 6 at 172.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(148, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(152, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(156, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(160, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(164, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(168, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(172, 4));

                    // The kick-down class of Shift2_3 is at 120 + 56 = 176, ending at 179 just
                    // before the Shift3_2 row.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(176, 4));

                    // The Shift3_2 row has base 3 × 60 = 180. Its positive classes run from 180 to
                    // 204.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(180, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(184, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(188, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(192, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(196, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(200, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(204, 4));

                    // The negative classes of Shift3_2 start at 180 + 28 = 208. Class 2 is at 208
                    // + 8 = 216.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(208, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(212, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(216, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(220, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(224, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(228, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(232, 4));

                    // The kick-down class of Shift3_2 is at 180 + 56 = 236.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(236, 4));

                    // The Shift3_4 row has base 4 × 60 = 240. Its positive classes run from 240 to
                    // 264.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(240, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(244, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(248, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(252, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(256, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(260, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(264, 4));

                    // The negative classes of Shift3_4 start at 240 + 28 = 268 and reach class 6
                    // at 292.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(268, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(272, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(276, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(280, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(284, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(288, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(292, 4));

                    // The kick-down class of Shift3_4 is at 240 + 56 = 296.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(296, 4));

                    // The Shift4_3 row has base 5 × 60 = 300. It is the last row of the
                    // PressurePAcorrect section.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(300, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(304, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(308, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(312, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(316, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(320, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(324, 4));

                    // The negative classes of Shift4_3 start at 300 + 28 = 328. Class 5 is at 328
                    // + 20 = 348.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(328, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(332, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(336, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(340, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(344, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(348, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(352, 4));

                    // The kick-down class of Shift4_3 at 356 is the section's final value. It
                    // covers 356 to 359, so section one ends exactly at 6 × 60 = 360 characters.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(356, 4));

                    // Section two, PressurePRcorrect, starts at 360 and repeats section one's
                    // shift order and slot layout. Every PR offset is therefore the matching PA
                    // offset plus 360. Positive class 0 of Shift1_2 mirrors PA offset 0.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(360, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(364, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(368, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(372, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(376, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(380, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(384, 4));

                    // The negative classes of the PR Shift1_2 row begin at 360 + 28 = 388.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(388, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(392, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(396, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(400, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(404, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(408, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(412, 4));

                    // The kick-down class of the PR Shift1_2 row is at 360 + 56 = 416.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(rawData.Substring(416, 4));

                    // The PR Shift2_1 row has base 360 + 60 = 420. Its positive classes run from
                    // 420 to 444.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(420, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(424, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(428, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(432, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(436, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(440, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(444, 4));

                    // The negative classes of PR Shift2_1 start at 420 + 28 = 448.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(448, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(452, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(456, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(460, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(464, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(468, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(472, 4));

                    // The kick-down class of PR Shift2_1 is at 420 + 56 = 476.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(rawData.Substring(476, 4));

                    // The PR Shift2_3 row has base 360 + 2 × 60 = 480. Its positive classes run
                    // from 480 to 504.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(480, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(484, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(488, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(492, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(496, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(500, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(504, 4));

                    // The negative classes of PR Shift2_3 start at 480 + 28 = 508. As a worked
                    // case, negative class 2 is at 360 + 2 × 60 + (7 + 2) × 4 = 516.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(508, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(512, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(516, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(520, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(524, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(528, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(532, 4));

                    // The kick-down class of PR Shift2_3 is at 480 + 56 = 536.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(rawData.Substring(536, 4));

                    // The PR Shift3_2 row has base 360 + 3 × 60 = 540. Its positive classes run
                    // from 540 to 564.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(540, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(544, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(548, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(552, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(556, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(560, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(564, 4));

                    // The negative classes of PR Shift3_2 start at 540 + 28 = 568.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(568, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(572, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(576, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(580, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(584, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(588, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(592, 4));

                    // The kick-down class of PR Shift3_2 is at 540 + 56 = 596.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(rawData.Substring(596, 4));

                    // The PR Shift3_4 row has base 360 + 4 × 60 = 600. Its positive classes run
                    // from 600 to 624.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(600, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(604, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(608, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(612, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(616, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(620, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(624, 4));

                    // The negative classes of PR Shift3_4 start at 600 + 28 = 628.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(628, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(632, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(636, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(640, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(644, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(648, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(652, 4));

                    // The kick-down class of PR Shift3_4 is at 600 + 56 = 656.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(rawData.Substring(656, 4));

                    // The PR Shift4_3 row has base 360 + 5 × 60 = 660, the last row of section
                    // two.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(660, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(664, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(668, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(672, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(676, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(680, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(684, 4));

                    // The negative classes of PR Shift4_3 start at 660 + 28 = 688 and end with
                    // class 6 at 712.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(688, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(692, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(696, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(700, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(704, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(708, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(712, 4));

                    // The kick-down class of PR Shift4_3 at 716 ends section two at character 719,
                    // so the counters begin at 720.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(rawData.Substring(716, 4));

                    // Section three, AdaptionCounter, starts at 720 and keeps the same
                    // four-character width, shift order and slot layout. Its slices go through
                    // Converter.strSS2Int32 instead of strAdaption2Double. The Shift1_2 positive
                    // classes run from 720 to 744.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(720, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(724, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(728, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(732, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(736, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(740, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(744, 4));

                    // The negative classes of the counter Shift1_2 row start at 720 + 28 = 748.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(748, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(752, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(756, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(760, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(764, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(768, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(772, 4));

                    // The kick-down counter for Shift1_2 is at 720 + 56 = 776.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(rawData.Substring(776, 4));

                    // The counter Shift2_1 row has base 720 + 60 = 780. Its positive classes run
                    // from 780 to 804.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(780, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(784, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(788, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(792, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(796, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(800, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(804, 4));

                    // The negative classes of counter Shift2_1 start at 780 + 28 = 808.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(808, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(812, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(816, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(820, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(824, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(828, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(832, 4));

                    // The kick-down counter for Shift2_1 is at 780 + 56 = 836.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(rawData.Substring(836, 4));

                    // The counter Shift2_3 row has base 720 + 120 = 840. Its positive classes run
                    // from 840 to 864.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(840, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(844, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(848, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(852, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(856, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(860, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(864, 4));

                    // The negative classes of counter Shift2_3 start at 840 + 28 = 868.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(868, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(872, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(876, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(880, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(884, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(888, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(892, 4));

                    // The kick-down counter for Shift2_3 is at 840 + 56 = 896.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(rawData.Substring(896, 4));

                    // The counter Shift3_2 row has base 720 + 180 = 900. Its positive classes run
                    // from 900 to 924.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(900, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(904, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(908, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(912, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(916, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(920, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(924, 4));

                    // The negative classes of counter Shift3_2 start at 900 + 28 = 928.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(928, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(932, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(936, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(940, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(944, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(948, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(952, 4));

                    // The kick-down counter for Shift3_2 is at 900 + 56 = 956.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(rawData.Substring(956, 4));

                    // The counter Shift3_4 row has base 720 + 240 = 960. Its positive classes run
                    // from 960 to 984.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(960, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(964, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(968, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(972, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(976, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(980, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(984, 4));

                    // The negative classes of counter Shift3_4 start at 960 + 28 = 988. As a
                    // worked case, class 6 is at 720 + 4 × 60 + 13 × 4 = 1012.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(988, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(992, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(996, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(1000, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(1004, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(1008, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(1012, 4));

                    // The kick-down counter for Shift3_4 is at 960 + 56 = 1016.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(rawData.Substring(1016, 4));

                    // The counter Shift4_3 row has base 720 + 300 = 1020, the last row of section
                    // three.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1020, 4));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1024, 4));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1028, 4));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1032, 4));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1036, 4));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1040, 4));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1044, 4));

                    // The negative classes of counter Shift4_3 start at 1020 + 28 = 1048.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1048, 4));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1052, 4));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1056, 4));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1060, 4));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1064, 4));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1068, 4));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1072, 4));

                    // The kick-down counter for Shift4_3 at 1076 ends section three at character
                    // 1079. This method reads nothing from 1080 to 1439, so content there has no
                    // effect on the result.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(rawData.Substring(1076, 4));

                    // PressureCurve uses two-character slices passed to Converter.strSC2Int32, and
                    // it is filled only for Shift3_2 and Shift4_3. This method assigns no
                    // PressureCurve entry for the other four shifts. Each row is 15 slots × 2 = 30
                    // characters, so the Shift3_2 row spans 1440 to 1469, with its positive
                    // classes at 1440 to 1452.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1440, 2));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1442, 2));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1444, 2));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1446, 2));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1448, 2));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1450, 2));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1452, 2));

                    // The negative classes of the Shift3_2 curve start at 1440 + 7 × 2 = 1454.
                    // Class n sits at 1454 + 2n.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1454, 2));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1456, 2));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1458, 2));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1460, 2));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1462, 2));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1464, 2));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1466, 2));

                    // The kick-down entry of the Shift3_2 curve is at 1440 + 14 × 2 = 1468, the
                    // last two characters of its row.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(rawData.Substring(1468, 2));

                    // The Shift4_3 curve row follows directly at 1470. Its positive classes run
                    // from 1470 to 1482.
                    ret.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1470, 2));
                    ret.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1472, 2));
                    ret.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1474, 2));
                    ret.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1476, 2));
                    ret.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1478, 2));
                    ret.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1480, 2));
                    ret.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1482, 2));

                    // The negative classes of the Shift4_3 curve start at 1470 + 14 = 1484. Class
                    // 5, for example, is at 1470 + 12 × 2 = 1494.
                    ret.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1484, 2));
                    ret.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1486, 2));
                    ret.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1488, 2));
                    ret.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1490, 2));
                    ret.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1492, 2));
                    ret.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1494, 2));
                    ret.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1496, 2));

                    // The kick-down entry at 1498 ends the curve rows at 1499. The brake data
                    // begins immediately after, at 1500.
                    ret.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(rawData.Substring(1498, 2));

                    // Brake adaption is indexed by speed class instead of shift and moment. Each
                    // group has eight entries (classes 0–6, then kick-down) of four characters, so
                    // each group is 32 characters. Unlike the shift tables, values are written
                    // straight to the properties rather than through a .Value member. The
                    // PAcorrect group spans 1500 to 1531.
                    ret.BrakeAdaption.SpeedClass0.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1500, 4));
                    ret.BrakeAdaption.SpeedClass1.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1504, 4));
                    ret.BrakeAdaption.SpeedClass2.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1508, 4));
                    ret.BrakeAdaption.SpeedClass3.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1512, 4));
                    ret.BrakeAdaption.SpeedClass4.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1516, 4));
                    ret.BrakeAdaption.SpeedClass5.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1520, 4));
                    ret.BrakeAdaption.SpeedClass6.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1524, 4));
                    ret.BrakeAdaption.SpeedClassKickDown.PAcorrect = Converter.strAdaption2Double(rawData.Substring(1528, 4));

                    // The PRcorrect group follows at 1500 + 32 = 1532. Speed class n sits at 1532
                    // + 4n, so class 3 is at 1544 and kick-down is at 1560.
                    ret.BrakeAdaption.SpeedClass0.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1532, 4));
                    ret.BrakeAdaption.SpeedClass1.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1536, 4));
                    ret.BrakeAdaption.SpeedClass2.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1540, 4));
                    ret.BrakeAdaption.SpeedClass3.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1544, 4));
                    ret.BrakeAdaption.SpeedClass4.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1548, 4));
                    ret.BrakeAdaption.SpeedClass5.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1552, 4));
                    ret.BrakeAdaption.SpeedClass6.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1556, 4));
                    ret.BrakeAdaption.SpeedClassKickDown.PRcorrect = Converter.strAdaption2Double(rawData.Substring(1560, 4));

                    // The brake AdaptionCounter group starts at 1500 + 64 = 1564 and uses
                    // Converter.strSS2Int32 like the shift counters. It ends at 1595.
                    ret.BrakeAdaption.SpeedClass0.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1564, 4));
                    ret.BrakeAdaption.SpeedClass1.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1568, 4));
                    ret.BrakeAdaption.SpeedClass2.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1572, 4));
                    ret.BrakeAdaption.SpeedClass3.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1576, 4));
                    ret.BrakeAdaption.SpeedClass4.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1580, 4));
                    ret.BrakeAdaption.SpeedClass5.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1584, 4));
                    ret.BrakeAdaption.SpeedClass6.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1588, 4));
                    ret.BrakeAdaption.SpeedClassKickDown.AdaptionCounter = Converter.strSS2Int32(rawData.Substring(1592, 4));

                    // Characters 1596 to 1627 are skipped before the retarder slip value at 1628.
                    // A second gap, 1636 to 1647, lies between the first-gear and second-gear
                    // values. The fourth-gear slice ends at 1659, the highest index any read
                    // touches.
                    ret.BrakeAdaption.TransmissionSlipRetarder = Converter.strSS2Int32(rawData.Substring(1628, 4));
                    ret.BrakeAdaption.TransmissionSlip1Gear = Converter.strSS2Int32(rawData.Substring(1632, 4));
                    ret.BrakeAdaption.TransmissionSlip2Gear = Converter.strSS2Int32(rawData.Substring(1648, 4));
                    ret.BrakeAdaption.TransmissionSlip3Gear = Converter.strSS2Int32(rawData.Substring(1652, 4));
                    ret.BrakeAdaption.TransmissionSlip4Gear = Converter.strSS2Int32(rawData.Substring(1656, 4));

                    // Reached only after every slice and conversion above has succeeded. ErrorCode
                    // is not set on this path, so it keeps whatever value the new object started
                    // with.
                    ret.DataIsValid = true;

                    // The returned object holds every value assigned above. Shift-table members
                    // that no line here touches, such as the PressureCurve entries of other
                    // shifts, are left as they were created.
                    return ret;
                }
                catch (Exception)
                {
                    // A fresh object is built because the partly filled ret from the try block is
                    // out of scope here. No half-parsed values reach the caller. Any exception
                    // lands here, whether an ArgumentOutOfRangeException from Substring, a null
                    // member chain, or whatever a Converter call throws.
                    KWP_DIWA5H_ECUAdaptionDataField ret = new KWP_DIWA5H_ECUAdaptionDataField();
                    ret.DataIsValid = false;
                    ret.BrakeAdaption = null;
                    ret.ShiftAdaption = null;
                    // ECUFileDataCorrupt separates this path from the length check's
                    // ECUFileDataEmpty. The exception itself is discarded, so the result does not
                    // say which field or offset failed.
                    ret.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    return ret;
                }
            }

        }
    }
}
