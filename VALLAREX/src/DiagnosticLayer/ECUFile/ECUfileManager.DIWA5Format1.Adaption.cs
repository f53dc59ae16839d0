/*
 * Reads the adaption data block named "DataBlock7" from a parameter file as a string and unpacks
 * it into a KWP_DIWA5_ECUAdaptionDataField holding shift adaption and brake adaption values.
 * ReadAdaptionData gets the block text through ParseIntelHexString and rejects it when it is empty
 * or shorter than 1024 characters. It then cuts fixed-width fields at fixed character offsets and
 * passes each to a Converter routine chosen by field type. Shift data fill 144 four-character
 * slots plus two runs of eight two-character fields, and brake data follow from slot 200. Any
 * exception becomes an invalid result with a corrupt-data error code, so callers must check
 * DataIsValid before touching the nested objects.
 */
using System;


using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;



namespace VALLAREX.DiagnosticLayer.ECUFile
{
  /// <summary>
  /// Diese Klasse implementiert alle Methoden, die benötigt werden, um die Steuergeräte-Parameterfiles zu lesen
  /// </summary>
	public partial class ECUfileManager:IECUFileManager
	{
    internal partial class ECUfileParserDIWA5Format1
    {
      #region Methoden zum Parsen der File: KWP2000, DIWA5, Format 1

      /// <summary>
      /// Diese Methode liest die ECU-AdaptionData-Block auf der Steuergeraete-ParameterDatei aus.
      /// </summary>
      /// <remarks>
      /// <b>Voraussetzungen:</b>
      /// Nicht definiert
      /// <b>Nachbedingungen:</b>
      /// Nicht definiert
      /// </remarks>
      /// <returns>
      /// Die Methode liefert die Werte in einer Struktur vom Type KWP_DIWA5_ECUAdaptionDataField zurück.
      /// </returns>
      private KWP_DIWA5_ECUAdaptionDataField ReadAdaptionData()
      {
        // The try covers everything from fetching the block text to the last conversion. A failure
        // in ParseIntelHexString, in a Substring call or in any Converter call therefore ends in
        // the catch below and never reaches the caller. DataIsValid is set to true only after the
        // last field, and the catch builds a fresh object, so a half-filled result is never
        // returned.
        try
        {
          // The result object is created before the length check, so the empty path and the
          // success path return this same instance. The assignments further down write into its
          // ShiftAdaption and BrakeAdaption members, so those nested objects must exist once the
          // constructor has run. If they do not, the first assignment throws and the call reports
          // corrupt data.
          KWP_DIWA5_ECUAdaptionDataField ecuAdaptionData = new KWP_DIWA5_ECUAdaptionDataField();
          // The block is looked up by the name "DataBlock7". Every offset below is a zero-based
          // character position in the string returned here.
          string file = ParseIntelHexString("DataBlock7");

          // The guard requires at least 1024 characters, which covers every read below. The
          // highest field starts at character 956 and ends at 959, so once this test passes no
          // Substring call can run past the end. A null result is not caught by the empty-string
          // comparison: its Length access throws, and the catch then reports ECUFileDataCorrupt
          // rather than ECUFileDataEmpty.
          if (file == "" || file.Length < 1 * 1024)
          {
            // On an empty or short block the nested adaption objects are set to null. A caller
            // that reads them without first testing DataIsValid will get a NullReferenceException.
            ecuAdaptionData.DataIsValid = false;
            ecuAdaptionData.BrakeAdaption = null;
            ecuAdaptionData.ShiftAdaption = null;
            // ECUFileDataEmpty marks a block that was too short to parse at all. A block whose
            // content fails to convert is marked ECUFileDataCorrupt by the catch below.
            ecuAdaptionData.ErrorCode = ErrorHandling.ECUFileDataEmpty;
            return ecuAdaptionData;
        }
          #region ADAPTION-SHIFT
          // Shift values are stored as consecutive 4-character slots, and slot n starts at
          // character n * 4. Each shift's eight engine torque classes 0 to 7 are grouped together,
          // and the shifts follow in the order 1-2, 2-1, 2-3, 3-2, 3-4, 4-3, so a value's slot is
          // shift position * 8 + torque class. Slots 0 to 47 hold the PAcorrect values, each
          // turned into a double by strAdaption2Double; class 0 of shift 1-2 reads characters 0 to
          // 3.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(0 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(1 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(2 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(3 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(4 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(5 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(6 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(7 * 4, 4));
          // Slots 8 to 15 hold the 2-1 values for torque classes 0 to 7. The pattern restarts at
          // class 0 every eight slots; for example, EngineTorqueClass5 here uses slot 13,
          // characters 52 to 55.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(8 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(9 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(10 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(11 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(12 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(13 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(14 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(15 * 4, 4));
          // Slots 16 to 23 hold the 2-3 PAcorrect values; torque class 4 reads slot 20, characters
          // 80 to 83.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(16 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(17 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(18 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(19 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(20 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(21 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(22 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(23 * 4, 4));
          // Slots 24 to 31 hold the 3-2 PAcorrect values. Shift 3-2 is also one of the two shifts
          // that get pressure curve entries further down.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(24 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(25 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(26 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(27 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(28 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(29 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(30 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(31 * 4, 4));
          // Slots 32 to 39 hold the 3-4 PAcorrect values; class 7 reads characters 156 to 159.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(32 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(33 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(34 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(35 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(36 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(37 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(38 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(39 * 4, 4));
          // Slots 40 to 47 close the PAcorrect run with the 4-3 values. Class 7 at slot 47 ends at
          // character 191, right before the PRcorrect run starts at character 192.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(40 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(41 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(42 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(43 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(44 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(45 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(46 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(47 * 4, 4));
          // The PRcorrect run repeats the same shift and torque-class grid 48 slots further on,
          // with the same strAdaption2Double conversion. Here slot = 48 + shift position * 8 +
          // torque class. For EngineTorqueClass3 with shift 2-3 that gives 48 + 2 * 8 + 3 = 67, so
          // characters 268 to 271 are read.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(48 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(49 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(50 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(51 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(52 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(53 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(54 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value =  Converter.strAdaption2Double(file.Substring(55 * 4, 4));
          // Slots 56 to 63 hold the 2-1 PRcorrect values, class 0 starting at character 224.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(56 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(57 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(58 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(59 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(60 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(61 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(62 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value =  Converter.strAdaption2Double(file.Substring(63 * 4, 4));
          // Slots 64 to 71 hold the 2-3 PRcorrect values, including the class 3 example traced
          // above at slot 67.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(64 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(65 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(66 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(67 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(68 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(69 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(70 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value =  Converter.strAdaption2Double(file.Substring(71 * 4, 4));
          // Slots 72 to 79 hold the 3-2 PRcorrect values, class 0 starting at character 288.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(72 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(73 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(74 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(75 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(76 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(77 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(78 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value =  Converter.strAdaption2Double(file.Substring(79 * 4, 4));
          // Slots 80 to 87 hold the 3-4 PRcorrect values, class 0 starting at character 320.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(80 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(81 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(82 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(83 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(84 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(85 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(86 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value =  Converter.strAdaption2Double(file.Substring(87 * 4, 4));
          // Slots 88 to 95 hold the 4-3 PRcorrect values; class 7 ends at character 383, just
          // before the counter run.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(88 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(89 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(90 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(91 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(92 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(93 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(94 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value =  Converter.strAdaption2Double(file.Substring(95 * 4, 4));
          // The adaption counters use the grid a third time from slot 96, but they are integers
          // read with strSS2Int32 instead of doubles. Here slot = 96 + shift position * 8 + torque
          // class, so class 0 of shift 1-2 starts at character 384.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(96 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(97 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(98 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(99 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(100 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(101 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(102 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value =   Converter.strSS2Int32(file.Substring(103 * 4, 4));
          // Slots 104 to 111 hold the 2-1 counters; class 2 reads characters 424 to 427.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(104 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(105 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(106 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(107 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(108 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(109 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(110 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value =   Converter.strSS2Int32(file.Substring(111 * 4, 4));
          // Slots 112 to 119 hold the 2-3 counters, class 0 starting at character 448.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(112 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(113 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(114 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(115 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(116 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(117 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(118 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value =   Converter.strSS2Int32(file.Substring(119 * 4, 4));
          // Slots 120 to 127 hold the 3-2 counters, class 0 starting at character 480.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(120 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(121 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(122 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(123 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(124 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(125 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(126 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value =   Converter.strSS2Int32(file.Substring(127 * 4, 4));
          // Slots 128 to 135 hold the 3-4 counters, class 0 starting at character 512.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(128 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(129 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(130 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(131 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(132 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(133 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(134 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value =   Converter.strSS2Int32(file.Substring(135 * 4, 4));
          // Slots 136 to 143 hold the 4-3 counters, and class 7 ends at character 575. Slots 144
          // to 191, characters 576 to 767, are not read by this method, so the next offset jumps
          // straight to slot 192.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(136 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(137 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(138 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(139 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(140 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(141 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(142 * 4, 4));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value =   Converter.strSS2Int32(file.Substring(143 * 4, 4));
          // PressureCurve fields are only two characters wide, half the slot width used above, and
          // are converted with strSC2Int32. The eight torque-class values for shift 3-2 are packed
          // into slots 192 to 195, and class n starts at 192 * 4 + n * 2. For example, class 5
          // reads characters 778 and 779.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 1 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 2 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 3 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 4 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 5 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 6 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value =  Converter.strSC2Int32(file.Substring(192 * 4 + 7 * 2, 2));
          // The 4-3 curve starts at slot 196, character 784, with the same two-character packing.
          // Class 7 reads characters 798 and 799, ending just before the brake data at character
          // 800. Only shifts 3-2 and 4-3 get curve values in this method.
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 1 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 2 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 3 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 4 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 5 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 6 * 2, 2));
          ecuAdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value =  Converter.strSC2Int32(file.Substring(196 * 4 + 7 * 2, 2));
          #endregion

          #region ADAPTION-BREMSE
          // Brake adaption starts at slot 200, character 800, and returns to the 4-character slot
          // width. Eight speed classes are read in three runs of eight: PAcorrect at slots 200 to
          // 207, PRcorrect at 208 to 215 and AdaptionCounter at 216 to 223. Unlike the shift
          // values, these are assigned directly to the speed-class properties, not to a nested
          // Value.
          ecuAdaptionData.BrakeAdaption.SpeedClass0.PAcorrect = Converter.strAdaption2Double(file.Substring(200 * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass1.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 1) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass2.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 2) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass3.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 3) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass4.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 4) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass5.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 5 ) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass6.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 6) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass7.PAcorrect = Converter.strAdaption2Double(file.Substring((200 + 7) * 4, 1 * 4));
          // PRcorrect for speed class n uses slot 208 + n, so speed class 3 reads characters 844
          // to 847. These values use strAdaption2Double, like the PAcorrect run before them.
          ecuAdaptionData.BrakeAdaption.SpeedClass0.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 8) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass1.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 9) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass2.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 10) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass3.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 11) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass4.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 12) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass5.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 13) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass6.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 14) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass7.PRcorrect = Converter.strAdaption2Double(file.Substring((200 + 15) * 4, 1 * 4));
          // The brake counters are integers read through strSS2Int32, like the shift adaption
          // counters. Speed class 0 is at slot 216, characters 864 to 867, and speed class 7 at
          // slot 223 ends at character 895.
          ecuAdaptionData.BrakeAdaption.SpeedClass0.AdaptionCounter = Converter.strSS2Int32(file.Substring((200+16)* 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass1.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 17) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass2.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 18) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass3.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 19) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass4.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 20) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass5.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 21) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass6.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 22) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.SpeedClass7.AdaptionCounter = Converter.strSS2Int32(file.Substring((200 + 23) * 4, 1 * 4));
          // The transmission slip values come from single slots that are not contiguous: the
          // retarder at slot 232 and first gear at 233, then second to fourth gear at 237, 238 and
          // 239. Slots 224 to 231 and 234 to 236 are skipped. All of them are integers from
          // strSS2Int32.
          ecuAdaptionData.BrakeAdaption.TransmissionSlipRetarder = Converter.strSS2Int32(file.Substring((200 + 32) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.TransmissionSlip1Gear = Converter.strSS2Int32(file.Substring((200 + 33) * 4, 1 * 4));
          // Second gear sits at slot 237, characters 948 to 951; third gear at slot 238 covers
          // characters 952 to 955.
          ecuAdaptionData.BrakeAdaption.TransmissionSlip2Gear = Converter.strSS2Int32(file.Substring((200 + 37) * 4, 1 * 4));
          ecuAdaptionData.BrakeAdaption.TransmissionSlip3Gear = Converter.strSS2Int32(file.Substring((200 + 38) * 4, 1 * 4));
          // Fourth gear at slot 239 is the last field read, characters 956 to 959. This is the
          // furthest position the 1024-character check at the top has to cover.
          ecuAdaptionData.BrakeAdaption.TransmissionSlip4Gear =  Converter.strSS2Int32(file.Substring((200 + 39) * 4, 1 * 4));
          #endregion
          // DataIsValid becomes true only here, after every conversion has returned. ErrorCode is
          // not assigned on this path.
          ecuAdaptionData.DataIsValid = true;
          return ecuAdaptionData;
        }
        catch
        {
          // The catch takes any exception, whether from ParseIntelHexString, a null block, a
          // missing nested object or a converter rejecting a field. It returns a new object rather
          // than the partly filled one, with null nested data and ECUFileDataCorrupt. The
          // exception itself is discarded, so the error code is the only trace of the cause left
          // for the caller.
          return new KWP_DIWA5_ECUAdaptionDataField()
          {
            DataIsValid = false,
            BrakeAdaption = null,
            ShiftAdaption = null,
            ErrorCode = ErrorHandling.ECUFileDataCorrupt
          };
        }
      }
      #endregion
    }
  }


	
}
