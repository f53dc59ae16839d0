/*
 * Reads the adaption block of an ECU file and unpacks it into a
 * KWP_DIWA3_E310_ECUAdaptionDataField. ReadAdaptionData gets the block's text from
 * ParseIntelHexString under the key "DataBlock7" and rejects it when it is empty or shorter than
 * 1024 characters. It then copies fixed-position substrings into the shift part and the brake part
 * of the result through three converter methods. The shift tables are filled first, then the brake
 * classes and the transmission slip values. DataIsValid is set true only after every field has
 * been written, and any exception on the way returns a fresh result marked invalid with both parts
 * null.
 */
#region Using

using System;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

#endregion

namespace VALLAREX.DiagnosticLayer.ECUFile
    {
    /// <summary>
    ///     ECUfileManager - read the ECU file and create the _ecuFile
    /// </summary>
	public partial class ECUfileManager : IECUFileManager
		{
        /// <summary>
        ///     class for read and write of the Test-Engine-File for the DIWA3 Communication Protocol
        /// </summary>
        internal partial class ECUfileParserDIWA3E310Format1
			{
            /// <summary>
            /// read all adaption data
            /// </summary>
			private KWP_DIWA3_E310_ECUAdaptionDataField ReadAdaptionData()
				{
				// ReadAdaptionData builds its result in one pass over a single string. Every field
				// has a hard-coded character offset and width, so the method has no loop or table,
				// and the literal offsets in each line are the layout. The whole body sits inside
				// try, so an exception raised there, whether from the parse, a Substring or a
				// converter, ends in the catch and does not reach the caller. The caller therefore
				// gets a result object in every such case and must read DataIsValid to tell
				// success from failure.
				try
					{

					// The object is created before the block is read so the early-return path can
					// fill and return it. The writes below reach through
					// newAdaptionData.ShiftAdaption and BrakeAdaption without creating those
					// parts, so they depend on this constructor having built the nested objects;
					// if it had not, the first write would throw and the catch would return an
					// invalid result.
					KWP_DIWA3_E310_ECUAdaptionDataField newAdaptionData = new KWP_DIWA3_E310_ECUAdaptionDataField ();
					// Every read after this point takes characters from strValue by position,
					// counting from index 0 of the returned string.
					string strValue = ParseIntelHexString ("DataBlock7");
					// The 1024-character minimum covers every Substring below. The farthest read
					// is TransmissionSlip4Gear at 956 with width 4, ending at index 959, so any
					// string that passes this test is long enough for all reads, and characters
					// 960 to 1023 are never read. A 1000-character string is rejected here even
					// though it would cover every read. If strValue were null, the == "" test
					// would be false and .Length would throw, so that case goes to the catch and
					// comes back with ErrorCode left at its default.
					if (strValue == "" || strValue.Length < 1024)
						{
						// On short data both parts are set to null rather than left in place, so a
						// caller that reads ShiftAdaption or BrakeAdaption without first checking
						// DataIsValid meets null.
						newAdaptionData.DataIsValid = false;
						newAdaptionData.BrakeAdaption = null;
						newAdaptionData.ShiftAdaption = null;
						// Only this early-return path sets a specific ErrorCode; the catch path
						// and the success path leave ErrorCode as the constructor set it, so
						// ECUFileDataEmpty marks the empty or short block case.
						newAdaptionData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
						// Returning here skips every read below, so a result with ECUFileDataEmpty
						// means no field was converted at all.
						return newAdaptionData;
						}
                                        
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (0, 4));
					// The shift adaption values are packed as three 192-character tables back to
					// back: PAcorrect at 0–191, PRcorrect at 192–383 and AdaptionCounter at
					// 384–575. Inside each table the shifts run in the order 1_2, 2_1, 2_3, 3_2,
					// 3_4, 4_3, with 32 characters per shift, and inside a shift the eight torque
					// classes 0–7 take 4 characters each. A field's offset is therefore table*192
					// + shift*32 + class*4; here class 1 of Shift1_2 in the first table is 0 + 0 +
					// 4 = 4.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (4, 4));
					// Class 2 of Shift1_2 is 0 + 0 + 2*4 = 8; each line moves 4 characters, one
					// torque class, forward.
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (8, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (12, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (16, 4));
					// Class 5 of this run is 0 + 0 + 5*4 = 20, matching the Substring start.
					// Because the offsets are literals, a changed value here reads another class's
					// characters without raising any error.
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (20, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (24, 4));
					// Class 7 ends the Shift1_2 run at characters 28–31; the next shift, Shift2_1,
					// starts at 1*32 = 32.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (28, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (32, 4));
					// The Shift2_1 run is 0 + 1*32 + class*4, so class 1 starts at 36.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (36, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (40, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (44, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (48, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (52, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (56, 4));
					// Class 7 of Shift2_1 covers 60–63, one character before Shift2_3's base of
					// 64.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (60, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (64, 4));
					// Shift2_3 is shift index 2, so its eight classes start at 2*32 = 64, then 68
					// and on to 92.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (68, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (72, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (76, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (80, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (84, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (88, 4));
					// Shift2_3 ends at 92–95; the next 4-character slot, 96, begins Shift3_2.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (92, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (96, 4));
					// Shift3_2 is shift index 3, base 96, so class 1 is at 96 + 4 = 100.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (100, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (104, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (108, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (112, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (116, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (120, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (124, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (128, 4));
					// Shift3_4 is shift index 4, base 4*32 = 128, so class 1 is at 132.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (132, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (136, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (140, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (144, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (148, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (152, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (156, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (160, 4));
					// Shift4_3 is shift index 5 and the last in the PAcorrect table, base 160; its
					// class 7 at 188–191 holds the table's last characters.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (164, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (168, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (172, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (176, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (180, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (184, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (188, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (192, 4));
					// PRcorrect is table 1, so each field sits 192 characters after the matching
					// PAcorrect field: class 1 of Shift1_2 is 192 + 4 = 196, against 4 in the
					// first table. Both tables read 4-character fields with strAdaption2Double, so
					// their values come out in the same form.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (196, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (200, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (204, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (208, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (212, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (216, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (220, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (224, 4));
					// Shift2_1 of PRcorrect is 192 + 32 + class*4, so class 1 is at 228.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (228, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (232, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (236, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (240, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (244, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (248, 4));
					// Class 7 of PRcorrect Shift2_1 is 192 + 32 + 28 = 252.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (252, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (256, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (260, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (264, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (268, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (272, 4));
					// Worked case: class 5 of PRcorrect Shift2_3 is 192 + 2*32 + 5*4 = 276.
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (276, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (280, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (284, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (288, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (292, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (296, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (300, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (304, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (308, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (312, 4));
					// Class 7 of PRcorrect Shift3_2 is 192 + 96 + 28 = 316, matching the Substring
					// start.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (316, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (320, 4));
					// Shift3_4 of PRcorrect has base 192 + 4*32 = 320, so class 1 is at 324.
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (324, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (328, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (332, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (336, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (340, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (344, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (348, 4));
					// ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (352, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (356, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (360, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (364, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (368, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (372, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (376, 4));
					// Class 7 of Shift4_3 at 380–383 closes the PRcorrect table; the counter table
					// starts at 384.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (380, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (384, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (388, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (392, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (396, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (400, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (404, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (408, 4));
					// The Shift1_2 counters end at 412–415; the Shift2_1 counters begin at 384 +
					// 32 = 416.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (412, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (416, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (420, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (424, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (428, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (432, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (436, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (440, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (444, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (448, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (452, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (456, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (460, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (464, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (468, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (472, 4));
					// Class 7 of the Shift2_3 counter is 384 + 64 + 28 = 476.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (476, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (480, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (484, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (488, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (492, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (496, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (500, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (504, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (508, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (512, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (516, 4));
					// Worked case: class 2 of the Shift3_4 counter is 384 + 4*32 + 2*4 = 520.
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (520, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (524, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (528, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (532, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (536, 4));
					// Class 7 of the Shift3_4 counter is 384 + 128 + 28 = 540; the Shift4_3
					// counters start at 544.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (540, 4));
					// ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (544, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (548, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (552, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (556, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (560, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (564, 4));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (568, 4));
					// Class 7 of Shift4_3 at 572–575 is the last shift-table field; characters 576
					// to 767 are skipped and reading resumes at 768.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (572, 4));
					// ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (768, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (770, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (772, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (774, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (776, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (778, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (780, 2));
					// Class 7 of Shift3_2 is at 768 + 14 = 782, the last 2-character slot before
					// Shift4_3 at 784.
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (782, 2));

					// Shift4_3 follows at 784, so each class is at 784 + class*2; class 3 is 784 +
					// 6 = 790, and class 7 at 798–799 ends this run at 800, where the brake data
					// begins.
					newAdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (784, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (786, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (788, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (790, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (792, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (794, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (796, 2));
					newAdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value = BasisApplicationLayer.Converter.Converter.strSC2Int32 (strValue.Substring (798, 2));

									
					// BrakeAdaption
					// Brake Speed Adaption
					newAdaptionData.BrakeAdaption.SpeedClass0.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (800, 4));
					// Brake adaption uses eight speed classes with one value each, so each field
					// is 800 + class*4 with no shift dimension: class 1 at 804, class 7 at 828.
					// These pressures use the same converter and width as the shift PAcorrect
					// table.
					newAdaptionData.BrakeAdaption.SpeedClass1.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (804, 4));
					newAdaptionData.BrakeAdaption.SpeedClass2.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (808, 4));
					newAdaptionData.BrakeAdaption.SpeedClass3.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (812, 4));
					newAdaptionData.BrakeAdaption.SpeedClass4.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (816, 4));
					newAdaptionData.BrakeAdaption.SpeedClass5.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (820, 4));
					newAdaptionData.BrakeAdaption.SpeedClass6.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (824, 4));
					// Speed class 7 at 828 ends the brake PAcorrect block at character 831.
					newAdaptionData.BrakeAdaption.SpeedClass7.PAcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (828, 4));
					// retarder BrakePressure PRcorrect
					newAdaptionData.BrakeAdaption.SpeedClass0.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (832, 4));
					// PRcorrect follows the PAcorrect block directly, one 32-character block
					// later: 832 + class*4, so class 1 is at 836.
					newAdaptionData.BrakeAdaption.SpeedClass1.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (836, 4));
					newAdaptionData.BrakeAdaption.SpeedClass2.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (840, 4));
					newAdaptionData.BrakeAdaption.SpeedClass3.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (844, 4));
					newAdaptionData.BrakeAdaption.SpeedClass4.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (848, 4));
					newAdaptionData.BrakeAdaption.SpeedClass5.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (852, 4));
					newAdaptionData.BrakeAdaption.SpeedClass6.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (856, 4));
					// Speed class 7 of PRcorrect sits at 860–863; the brake counters follow at
					// 864.
					newAdaptionData.BrakeAdaption.SpeedClass7.PRcorrect = BasisApplicationLayer.Converter.Converter.strAdaption2Double (strValue.Substring (860, 4));
					// Adaption Counter Brake Retarder und Brake
					newAdaptionData.BrakeAdaption.SpeedClass0.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (864, 4));
					// The brake counters form a third 32-character block at 864 + class*4, read as
					// integers with strSS2Int32 like the shift counters; class 7 ends at 895, and
					// characters 896 to 927 are not read.
					newAdaptionData.BrakeAdaption.SpeedClass1.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (868, 4));
					newAdaptionData.BrakeAdaption.SpeedClass2.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (872, 4));
					newAdaptionData.BrakeAdaption.SpeedClass3.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (876, 4));
					newAdaptionData.BrakeAdaption.SpeedClass4.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (880, 4));
					newAdaptionData.BrakeAdaption.SpeedClass5.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (884, 4));
					newAdaptionData.BrakeAdaption.SpeedClass6.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (888, 4));
					newAdaptionData.BrakeAdaption.SpeedClass7.AdaptionCounter = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (892, 4));

					// Transmission slip
					newAdaptionData.BrakeAdaption.TransmissionSlipRetarder = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (928, 4));
					// The slip values are single 4-character fields rather than class tables, and
					// their offsets are not contiguous: the retarder value at 928 and first gear
					// at 932 are adjacent, then 936 to 947 are skipped, and second, third and
					// fourth gear sit at 948, 952 and 956. Each goes through strSS2Int32.
					newAdaptionData.BrakeAdaption.TransmissionSlip1Gear = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (932, 4));
					newAdaptionData.BrakeAdaption.TransmissionSlip2Gear = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (948, 4));
					newAdaptionData.BrakeAdaption.TransmissionSlip3Gear = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (952, 4));
					// This read ends farthest into the string, at 956 + 4 = 960, which is why the
					// 1024-character check before the reads is enough for every Substring in the
					// method.
					newAdaptionData.BrakeAdaption.TransmissionSlip4Gear = BasisApplicationLayer.Converter.Converter.strSS2Int32 (strValue.Substring (956, 4));

					// DataIsValid becomes true only here, after every assignment has finished. If
					// any converter or Substring call above throws, execution jumps to the catch
					// and the partly filled newAdaptionData is dropped, so a result with
					// DataIsValid true has had every field in this method written.
					newAdaptionData.DataIsValid = true;
					// On success ErrorCode is not touched, so it keeps whatever value the
					// constructor gave it.
					return newAdaptionData;
					}
				catch
					{
					// The catch takes any exception raised in the try and answers with a new
					// object rather than the half-filled one, marked invalid with both parts null.
					// Unlike the short-data path it leaves ErrorCode at its default, and the
					// exception itself is not passed on to the caller.
					return new KWP_DIWA3_E310_ECUAdaptionDataField {DataIsValid = false, BrakeAdaption = null, ShiftAdaption = null};
					}
				}

			}
		}
	}
