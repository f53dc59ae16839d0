/*
 * Decodes the adaption part of a DIWA 5H ECU file into a KWP_DIWA5H_ECUAdaptionDataField.
 * ReadAdaptionData takes the text of DataBlock7 from ParseIntelHexString and rejects it if it is
 * empty or shorter than 2047 characters. Otherwise it cuts fields out of the string at fixed
 * positions with Substring and passes each to one of three Converter methods. Three 360-character
 * shift tables come first (PAcorrect, PRcorrect, AdaptionCounter), then two pressure-curve rows at
 * 1440, then the brake and slip values between 1500 and 1659. Callers get either a fully decoded
 * object marked valid or an object marked invalid with an error code, never a partly filled one
 * marked valid.
 */
using System;
using System.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
namespace VALLAREX.DiagnosticLayer.ECUFile
{
    #region ECUfileManager

    public partial class ECUfileManager : IECUFileManager
    {
        #region InternalECUfileParserDIWA5HFormat1
        /// <summary>
        /// Parser for DIWA 5H data format
        /// </summary>
        internal partial class ECUfileParserDIWA5HFormat1
        {
            /// <summary>
            /// Reads out the content of DIWA 5H and put it into an object. 
            /// This is the adaption part of the SG-File which contains all ADP-Values as well as the fix
            /// brake adaption values.
            /// </summary>
            /// <returns>Parsed ECU data</returns>
            private KWP_DIWA5H_ECUAdaptionDataField ReadAdaptionData()
            {
                // The whole decode runs inside one try so that any exception lands in the catch
                // below and becomes an invalid result instead of reaching the caller. Such
                // exceptions include a Substring past the end of the string, a converter rejecting
                // its input, or a null sub-object in the result.
                try
                {
                    // The result object is created before the input is checked, so the empty-input
                    // path below can fill in its flags and return this same instance. All later
                    // assignments write into sub-objects that this constructor must already have
                    // created; the method itself never creates ShiftAdaption or BrakeAdaption.
                    KWP_DIWA5H_ECUAdaptionDataField data = new KWP_DIWA5H_ECUAdaptionDataField();

                    // ParseIntelHexString is called without qualification and is given only the
                    // block name, so the source data must already be loaded into this parser
                    // before ReadAdaptionData runs. Every later offset in this method counts
                    // characters from the start of the returned string.
                    string strADPData = ParseIntelHexString("DataBlock7");

                    // The length check is what makes the fixed offsets below safe to use. The
                    // highest character read is at index 1659 (the four characters starting at
                    // 1656), which is below the 2047 minimum, so no Substring call can run past
                    // the end once this check passes. If the string is null, the comparison with
                    // "" is false and reading Length throws, which the catch turns into an
                    // ECUFileDataCorrupt result instead of ECUFileDataEmpty.
                    if (strADPData == "" || strADPData.Length < 2047)
                    {
                        // Marks the result unusable before anything is decoded. None of the value
                        // fields are set on this path, so callers must test DataIsValid before
                        // reading any adaption value.
                        data.DataIsValid = false;
                        // Both sub-objects are cleared on the rejected path. A caller that reads a
                        // value without first checking DataIsValid will therefore fail on a null
                        // reference rather than get default numbers.
                        data.BrakeAdaption = null;
                        data.ShiftAdaption = null;
                        // Data that is missing or too short is reported as ECUFileDataEmpty. The
                        // catch uses ECUFileDataCorrupt, so callers can tell a short block apart
                        // from one that failed during decoding.
                        data.ErrorCode = ErrorHandling.ECUFileDataEmpty;

                        // Returns early so that no Substring call below ever runs on a string that
                        // failed the length check.
                        return data;
                    }

                    #region ShiftAdaption

                    #region Pressure

                    #region PressurePAcorrect

                    #region Shift1-2

                    // The PAcorrect table starts here and fills characters 0 to 359. The shift
                    // order is 1-2, 2-1, 2-3, 3-2, 3-4, 4-3, and each shift takes a 60-character
                    // row. Each row holds 15 four-character fields: positive classes 0-6 at
                    // indices 0-6, negative classes 0-6 at indices 7-13, and kickdown at index 14.
                    // The offset is shift*60 + index*4. For example, Shift2_1 negative class 3 is
                    // 60 + 10*4 = 100.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(0, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(4, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(8, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(12, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(16, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(20, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(24, 4));
                    // The negative-moment classes begin at index 7 of the row, so the first of
                    // them sits 7*4 = 28 characters into the Shift1_2 row, right after the seven
                    // positive classes at 0 to 24.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(28, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(32, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(36, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(40, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(44, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(48, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(52, 4));
                    // Kickdown is the fifteenth and last field of the row (index 14, 14*4 = 56).
                    // It ends at character 59, so the next shift row starts at exactly 60.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(56, 4));

                    #endregion Shift1-2

                    #region Shift2-1

                    // The Shift2_1 row is the second row of the PAcorrect table, so it starts at
                    // 1*60 = 60 and fills characters 60 to 119 in the same class order as the
                    // Shift1_2 row.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(60, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(64, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(68, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(72, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(76, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(80, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(84, 4));
                    // The negative class 0 of Shift2_1 is at 60 + 7*4 = 88. This is the same
                    // 28-character step from the row start as in every other row.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(88, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(92, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(96, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(100, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(104, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(108, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(112, 4));
                    // Kickdown of Shift2_1 is at 60 + 56 = 116 and ends at 119, which closes the
                    // second 60-character row.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(116, 4));

                    #endregion Shift2-1

                    #region Shift2-3

                    // The Shift2_3 row is the third row: 2*60 = 120, covering characters 120 to
                    // 179. A shift added or removed in the file format would move every later
                    // offset by 60 characters in all three tables.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(120, 4)); ;
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(124, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(128, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(132, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(136, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(140, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(144, 4));
                    // The negative class 0 of Shift2_3 is at 120 + 28 = 148.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(148, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(152, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(156, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(160, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(164, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(168, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(172, 4));
                    // Kickdown of Shift2_3 is at 120 + 56 = 176 and ends at 179.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(176, 4));

                    #endregion Shift2-3

                    #region Shift3-2

                    // The Shift3_2 row is the fourth row: 3*60 = 180, covering characters 180 to
                    // 239.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(180, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(184, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(188, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(192, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(196, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(200, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(204, 4));
                    // The negative class 0 of Shift3_2 is at 180 + 28 = 208. Its class 6 is at 180
                    // + 13*4 = 232, just before kickdown.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(208, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(212, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(216, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(220, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(224, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(228, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(232, 4));
                    // Kickdown of Shift3_2 is at 180 + 56 = 236 and ends at 239.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(236, 4));

                    #endregion Shift3-2

                    #region Shift3-4

                    // The Shift3_4 row is the fifth row: 4*60 = 240, covering characters 240 to
                    // 299.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(240, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(244, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(248, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(252, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(256, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(260, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(264, 4));
                    // The negative class 0 of Shift3_4 is at 240 + 28 = 268.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(268, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(272, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(276, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(280, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(284, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(288, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(292, 4));
                    // Kickdown of Shift3_4 is at 240 + 56 = 296 and ends at 299.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(296, 4));

                    #endregion Shift3-4

                    #region Shift4-3

                    // The Shift4_3 row is the sixth and last PAcorrect row: 5*60 = 300, covering
                    // characters 300 to 359.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(300, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(304, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(308, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(312, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(316, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(320, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(324, 4));
                    // The negative class 0 of Shift4_3 is at 300 + 28 = 328.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(328, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(332, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(336, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(340, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(344, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(348, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(352, 4));
                    // Kickdown of Shift4_3 is at 356 and ends at 359. This is the last PAcorrect
                    // character, and the table totals 6 shifts * 15 classes * 4 = 360 characters.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(356, 4));

                    #endregion Shift4-3

                    #endregion PressurePAcorrect

                    #region PressurePRcorrect

                    #region Shift1-2

                    // The PRcorrect table has the same layout as PAcorrect but starts at 360, so
                    // each offset is 360 + shift*60 + index*4. It goes through the same converter,
                    // strAdaption2Double. For example, Shift3_2 negative class 2 is 360 + 3*60 +
                    // 9*4 = 576.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(360, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(364, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(368, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(372, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(376, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(380, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(384, 4));
                    // The negative class 0 of the PRcorrect Shift1_2 row is at 360 + 28 = 388.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(388, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(392, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(396, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(400, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(404, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(408, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(412, 4));
                    // The kickdown of the first PRcorrect row is at 360 + 56 = 416 and ends at
                    // 419.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift1_2.Value = Converter.strAdaption2Double(strADPData.Substring(416, 4));

                    #endregion Shift1-2

                    #region Shift2-1

                    // The PRcorrect Shift2_1 row starts at 360 + 60 = 420 and covers 420 to 479.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(420, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(424, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(428, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(432, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(436, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(440, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(444, 4));
                    // The negative class 0 here is at 420 + 28 = 448.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(448, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(452, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(456, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(460, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(464, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(468, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(472, 4));
                    // Kickdown of the PRcorrect Shift2_1 row is at 420 + 56 = 476.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_1.Value = Converter.strAdaption2Double(strADPData.Substring(476, 4));

                    #endregion Shift2-1

                    #region Shift2-3

                    // The PRcorrect Shift2_3 row starts at 360 + 120 = 480 and covers 480 to 539.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(480, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(484, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(488, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(492, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(496, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(500, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(504, 4));
                    // The negative class 0 here is at 480 + 28 = 508.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(508, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(512, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(516, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(520, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(524, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(528, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(532, 4));
                    // Kickdown of the PRcorrect Shift2_3 row is at 480 + 56 = 536.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_3.Value = Converter.strAdaption2Double(strADPData.Substring(536, 4));

                    #endregion Shift2-3

                    #region Shift3-2

                    // The PRcorrect Shift3_2 row starts at 360 + 180 = 540 and covers 540 to 599.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(540, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(544, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(548, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(552, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(556, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(560, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(564, 4));
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(568, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(572, 4));
                    // This is the worked example from the start of the table: index 9 (negative
                    // class 2) gives 540 + 9*4 = 576.
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(576, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(580, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(584, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(588, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(592, 4));
                    // Kickdown of the PRcorrect Shift3_2 row is at 540 + 56 = 596.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_2.Value = Converter.strAdaption2Double(strADPData.Substring(596, 4));

                    #endregion Shift3-2

                    #region Shift3-4

                    // The PRcorrect Shift3_4 row starts at 360 + 240 = 600 and covers 600 to 659.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(600, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(604, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(608, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(612, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(616, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(620, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(624, 4));
                    // The negative class 0 here is at 600 + 28 = 628.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(628, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(632, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(636, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(640, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(644, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(648, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(652, 4));
                    // Kickdown of the PRcorrect Shift3_4 row is at 600 + 56 = 656.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_4.Value = Converter.strAdaption2Double(strADPData.Substring(656, 4));

                    #endregion Shift3-4

                    #region Shift4-3

                    // The PRcorrect Shift4_3 row starts at 360 + 300 = 660 and is the last
                    // PRcorrect row, covering 660 to 719.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(660, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(664, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(668, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(672, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(676, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(680, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(684, 4));
                    // The negative class 0 here is at 660 + 28 = 688.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(688, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(692, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(696, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(700, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(704, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(708, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(712, 4));
                    // Kickdown at 716 ends the PRcorrect table at character 719.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift4_3.Value = Converter.strAdaption2Double(strADPData.Substring(716, 4));

                    #endregion Shift4-3

                    #endregion PressurePRcorrect

                    #endregion Pressure

                    #region AdaptionCounter

                    #region Shift1-2

                    // The AdaptionCounter table starts at 720 and uses the same 6 by 15 grid of
                    // four-character fields: 720 + shift*60 + index*4. These fields go through
                    // strSS2Int32 instead of strAdaption2Double and are stored as integers. For
                    // example, Shift3_4 kickdown is 720 + 240 + 56 = 1016.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(720, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(724, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(728, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(732, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(736, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(740, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(744, 4));
                    // The negative class 0 of the AdaptionCounter Shift1_2 row is at 720 + 28 =
                    // 748.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(748, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(752, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(756, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(760, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(764, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(768, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(772, 4));
                    // Kickdown of the first AdaptionCounter row is at 720 + 56 = 776.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift1_2.Value = Converter.strSS2Int32(strADPData.Substring(776, 4));

                    #endregion Shift1-2

                    #region Shift2-1

                    // The AdaptionCounter Shift2_1 row starts at 720 + 60 = 780 and covers 780 to
                    // 839.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(780, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(784, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(788, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(792, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(796, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(800, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(804, 4));
                    // The negative class 0 here is at 780 + 28 = 808.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(808, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(812, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(816, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(820, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(824, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(828, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(832, 4));
                    // Kickdown of the AdaptionCounter Shift2_1 row is at 780 + 56 = 836.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_1.Value = Converter.strSS2Int32(strADPData.Substring(836, 4));

                    #endregion Shift2-1

                    #region Shift2-3

                    // The AdaptionCounter Shift2_3 row starts at 720 + 120 = 840 and covers 840 to
                    // 899.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(840, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(844, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(848, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(852, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(856, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(860, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(864, 4));
                    // The negative class 0 here is at 840 + 28 = 868.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(868, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(872, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(876, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(880, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(884, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(888, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(892, 4));
                    // Kickdown of the AdaptionCounter Shift2_3 row is at 840 + 56 = 896.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_3.Value = Converter.strSS2Int32(strADPData.Substring(896, 4));

                    #endregion Shift2-3

                    #region Shift3-2

                    // The AdaptionCounter Shift3_2 row starts at 720 + 180 = 900 and covers 900 to
                    // 959.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(900, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(904, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(908, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(912, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(916, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(920, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(924, 4));
                    // The negative class 0 here is at 900 + 28 = 928.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(928, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(932, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(936, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(940, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(944, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(948, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(952, 4));
                    // Kickdown of the AdaptionCounter Shift3_2 row is at 900 + 56 = 956.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_2.Value = Converter.strSS2Int32(strADPData.Substring(956, 4));

                    #endregion Shift3-2

                    #region shift3-4

                    // The AdaptionCounter Shift3_4 row starts at 720 + 240 = 960 and covers 960 to
                    // 1019.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(960, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(964, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(968, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(972, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(976, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(980, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(984, 4));
                    // The negative class 0 here is at 960 + 28 = 988.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(988, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(992, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(996, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(1000, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(1004, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(1008, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(1012, 4));
                    // This is the worked example from the start of the table: kickdown at 960 + 56
                    // = 1016.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_4.Value = Converter.strSS2Int32(strADPData.Substring(1016, 4));

                    #endregion shift3-4

                    #region shift4-3

                    // The AdaptionCounter Shift4_3 row starts at 720 + 300 = 1020 and is the last
                    // row of the three 360-character tables.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1020, 4));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1024, 4));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1028, 4));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1032, 4));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1036, 4));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1040, 4));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1044, 4));
                    // The negative class 0 here is at 1020 + 28 = 1048.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1048, 4));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1052, 4));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1056, 4));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1060, 4));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1064, 4));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1068, 4));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1072, 4));
                    // Kickdown at 1076 ends the AdaptionCounter table at character 1079.
                    // Characters 1080 to 1439 are not read by this method.
                    data.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift4_3.Value = Converter.strSS2Int32(strADPData.Substring(1076, 4));

                    #endregion shift4-3

                    #endregion AdaptionCounter

                    #region PressureCurve

                    #region shift3-2

                    // The pressure-curve values start at 1440 and only exist for Shift3_2 and
                    // Shift4_3. Each field is two characters wide instead of four and is converted
                    // with strSC2Int32. The offset is 1440 + row*30 + index*2, with the same
                    // 15-class order. For example, Shift4_3 negative class 4 is 1440 + 30 + 11*2 =
                    // 1492.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1440, 2));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1442, 2));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1444, 2));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1446, 2));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1448, 2));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1450, 2));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1452, 2));
                    // The negative class 0 of the Shift3_2 curve row is at 1440 + 7*2 = 1454,
                    // because each field here takes two characters.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1454, 2));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1456, 2));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1458, 2));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1460, 2));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1462, 2));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1464, 2));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1466, 2));
                    // Kickdown of the Shift3_2 curve row is at 1440 + 14*2 = 1468 and ends at
                    // 1469, so the next row begins at 1470.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift3_2.Value = Converter.strSC2Int32(strADPData.Substring(1468, 2));

                    #endregion shift3-2

                    #region shift4-3

                    // The Shift4_3 curve row starts 30 characters after the first (15 fields * 2)
                    // and covers 1470 to 1499.
                    data.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1470, 2));
                    data.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1472, 2));
                    data.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1474, 2));
                    data.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1476, 2));
                    data.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1478, 2));
                    data.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1480, 2));
                    data.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1482, 2));
                    // The negative class 0 of the Shift4_3 curve row is at 1470 + 14 = 1484.
                    data.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1484, 2));
                    data.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1486, 2));
                    data.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1488, 2));
                    data.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1490, 2));
                    data.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1492, 2));
                    data.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1494, 2));
                    data.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1496, 2));
                    // Kickdown at 1498 ends the pressure-curve rows at character 1499, directly
                    // before the brake values.
                    data.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift4_3.Value = Converter.strSC2Int32(strADPData.Substring(1498, 2));

                    #endregion shift4-3

                    #endregion PressureCurve

                    #endregion ShiftAdaption

                    #region BrakeAdaption

                    // The brake adaption values have their own grid: eight speed classes (0-6 and
                    // kickdown) of four characters each, giving 32 characters per group. The
                    // PAcorrect group covers 1500 to 1531 and is converted with
                    // strAdaption2Double, like the shift pressures. The offset is 1500 + class*4,
                    // so SpeedClass5 is at 1520.
                    data.BrakeAdaption.SpeedClass0.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1500, 4));
                    data.BrakeAdaption.SpeedClass1.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1504, 4));
                    data.BrakeAdaption.SpeedClass2.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1508, 4));
                    data.BrakeAdaption.SpeedClass3.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1512, 4));
                    data.BrakeAdaption.SpeedClass4.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1516, 4));
                    data.BrakeAdaption.SpeedClass5.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1520, 4));
                    data.BrakeAdaption.SpeedClass6.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1524, 4));
                    // The kickdown speed class is the eighth field at 1500 + 7*4 = 1528 and ends
                    // at 1531.
                    data.BrakeAdaption.SpeedClassKickDown.PAcorrect = Converter.strAdaption2Double(strADPData.Substring(1528, 4));

                    // The brake PRcorrect group follows directly at 1500 + 32 = 1532 and covers
                    // 1532 to 1563 in the same speed-class order.
                    data.BrakeAdaption.SpeedClass0.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1532, 4));
                    data.BrakeAdaption.SpeedClass1.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1536, 4));
                    data.BrakeAdaption.SpeedClass2.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1540, 4));
                    data.BrakeAdaption.SpeedClass3.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1544, 4));
                    data.BrakeAdaption.SpeedClass4.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1548, 4));
                    data.BrakeAdaption.SpeedClass5.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1552, 4));
                    data.BrakeAdaption.SpeedClass6.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1556, 4));
                    // Kickdown of the brake PRcorrect group is at 1532 + 28 = 1560 and ends at
                    // 1563.
                    data.BrakeAdaption.SpeedClassKickDown.PRcorrect = Converter.strAdaption2Double(strADPData.Substring(1560, 4));

                    // The brake AdaptionCounter group starts at 1532 + 32 = 1564. Like the shift
                    // counters, it is decoded with strSS2Int32 into integers and covers 1564 to
                    // 1595.
                    data.BrakeAdaption.SpeedClass0.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1564, 4));
                    data.BrakeAdaption.SpeedClass1.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1568, 4));
                    data.BrakeAdaption.SpeedClass2.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1572, 4));
                    data.BrakeAdaption.SpeedClass3.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1576, 4));
                    data.BrakeAdaption.SpeedClass4.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1580, 4));
                    data.BrakeAdaption.SpeedClass5.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1584, 4));
                    data.BrakeAdaption.SpeedClass6.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1588, 4));
                    // Kickdown of the brake counter group is at 1564 + 28 = 1592 and ends at 1595.
                    // Characters 1596 to 1627 are not read.
                    data.BrakeAdaption.SpeedClassKickDown.AdaptionCounter = Converter.strSS2Int32(strADPData.Substring(1592, 4));

                    // The five slip values are single four-character fields decoded with
                    // strSS2Int32. They are not evenly spaced: the retarder value is at 1628 and
                    // first gear follows at 1632.
                    data.BrakeAdaption.TransmissionSlipRetarder = Converter.strSS2Int32(strADPData.Substring(1628, 4));
                    // First gear is at 1632 to 1635. Characters 1636 to 1647 are not read before
                    // the second-gear value.
                    data.BrakeAdaption.TransmissionSlip1Gear = Converter.strSS2Int32(strADPData.Substring(1632, 4));
                    // Second gear is at 1648, 16 characters after first gear rather than 4.
                    data.BrakeAdaption.TransmissionSlip2Gear = Converter.strSS2Int32(strADPData.Substring(1648, 4));
                    // Third gear is at 1648 + 4 = 1652.
                    data.BrakeAdaption.TransmissionSlip3Gear = Converter.strSS2Int32(strADPData.Substring(1652, 4));
                    // Fourth gear is at 1656 to 1659. This is the highest character index read
                    // anywhere in this method and stays within the 2047 minimum checked above.
                    data.BrakeAdaption.TransmissionSlip4Gear = Converter.strSS2Int32(strADPData.Substring(1656, 4));

                    #endregion BrakeAdaption

                    // DataIsValid is set only after every assignment above has succeeded, so a
                    // true flag means that all shift, curve, brake and slip fields were decoded.
                    // ErrorCode is not assigned on this path and keeps whatever value the
                    // constructor gave it.
                    data.DataIsValid = true;
                    // The same instance created at the top is returned. Its sub-objects are the
                    // ones the constructor supplied, now filled with decoded values.
                    return data;
                }
                catch (Exception)
                {
                    // Any exception, whether from Substring, a converter, or a null sub-object,
                    // discards the partly filled data object and returns a fresh invalid one with
                    // both sub-objects cleared and ErrorCode set to ECUFileDataCorrupt. The
                    // exception itself is not kept, so the caller sees only the error code, not
                    // which field failed.
                    return new KWP_DIWA5H_ECUAdaptionDataField() { DataIsValid = false, BrakeAdaption = null, ShiftAdaption = null, ErrorCode = ErrorHandling.ECUFileDataCorrupt };
                }
            }
        }

        #endregion InternalECUfileParserDIWA5HFormat1
    }

    #endregion ECUfileManager
}
