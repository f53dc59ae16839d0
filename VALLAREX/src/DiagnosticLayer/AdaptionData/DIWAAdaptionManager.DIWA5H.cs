/*
 * Converts one set of DIWA5H adaption data into a DIWA5HybridAdaptionAnalysis by copying each
 * source value into a field whose name encodes where it came from. The shift part is a grid of six
 * shifts (1-2, 2-1, 2-3, 3-2, 3-4, 4-3) by fifteen torque classes: seven positive, one kickdown
 * and seven negative. That grid is copied for PA corrections, PR corrections and adaption
 * counters, and for pressure curves only on the 3-2 and 4-3 shifts. Brake corrections and counters
 * come from eight speed classes, and transmission slip comes from four gears plus the retarder.
 * The filled object is passed through GetAdaptionAnalysis, marked valid and returned; invalid
 * input, a null argument or any exception yields a freshly constructed analysis instead, and
 * exceptions are logged first.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager
    {
        /// <summary>
        /// Versucht die DIWA Adaption Daten in die Benutzerrelevanten
        /// Daten umzurechnen. Bei Änderungen muss ebenfalls die "PresentInject"
        /// Methode angepasst werden!
        /// </summary>
        /// <param name="AdaptionData">DiwA Adaption Daten</param>
        /// <returns></returns>
        public DIWA5HybridAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5H_ECUAdaptionDataField AdaptionData)
        {
            // Every step runs inside this block, including the validity check. A null AdaptionData
            // (reading its DataIsValid throws) or a null sub-object anywhere along a source path
            // therefore ends in the catch below instead of reaching the caller.
            try
            {
                // Wenn die vorhandenen Adaption Daten in Ordnung sind
                // dann werden sie in ein zur Analyse geeignetes Objekt
                // umgewandelt. Das neue Objekt wird direkt wieder @return
                if (AdaptionData.DataIsValid == true)
                {
                    // A new target is built on every call and only leaves the method on the valid
                    // path, so no instance is shared between calls. The PA, PR and brake targets
                    // below are written through .Value, so each of those holder members must
                    // already exist after construction. If one were null, its assignment would
                    // throw and the catch would hand back a default object instead.
                    DIWA5HybridAdaptionAnalysis NewAnalysis = new DIWA5HybridAdaptionAnalysis();

                    // SHIFT PA 1 - 2

                    NewAnalysis.Shift_PA_1_2_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    // Positive torque classes are read in ascending order from 0 to 6. The target
                    // name encodes the pressure kind, the shift, the class index and the sign. For
                    // example, Shift_PA_1_2_M1_PM receives PressurePAcorrect.Shift1_2 of
                    // EngineTorqueClass1PositiveMoment. No assignment depends on another, so the
                    // order of these lines does not affect the result.
                    NewAnalysis.Shift_PA_1_2_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    // Each torque class is a separate source object. A null entry for one class
                    // only fails when its line is reached, but it still aborts the whole
                    // conversion through the catch.
                    NewAnalysis.Shift_PA_1_2_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift1_2.Value;
                    // The kickdown class has neither an index nor a sign, so its target gets the
                    // suffix M_KD and sits between the positive and the negative group. Each shift
                    // block therefore carries fifteen values: seven positive, one kickdown and
                    // seven negative.
                    NewAnalysis.Shift_PA_1_2_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift1_2.Value;

                    // Negative classes are read from members spelled NegativMoment and written to
                    // targets ending in _NM. Class 0 to 6 maps one to one onto M0 to M6, just like
                    // the positive half.
                    NewAnalysis.Shift_PA_1_2_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PA_1_2_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift1_2.Value;
                    // Class 6 negative closes the 1-2 PA block. At this point fifteen PA values
                    // exist for this shift, which is the same count that each following shift
                    // block writes.
                    NewAnalysis.Shift_PA_1_2_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift1_2.Value;

                    // SHIFT PA 2 - 1

                    NewAnalysis.Shift_PA_2_1_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    // This block uses the same torque-class grid as the 1-2 block but reads the
                    // Shift2_1 member of each PressurePAcorrect. For example, class 1 positive
                    // lands in Shift_PA_2_1_M1_PM.
                    NewAnalysis.Shift_PA_2_1_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_1.Value;
                    // Downshift blocks keep a kickdown slot just as upshift blocks do. A new shift
                    // block needs all fifteen slots to match the layout of the others.
                    NewAnalysis.Shift_PA_2_1_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_1.Value;

                    // This is the negative-moment half of the 2-1 PA block, covering classes 0
                    // through 6 in the same order as the positive half.
                    NewAnalysis.Shift_PA_2_1_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PA_2_1_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_1.Value;

                    // SHIFT PA 2 - 3

                    NewAnalysis.Shift_PA_2_3_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    // Only the Shift member differs from the previous blocks: Shift2_3 here,
                    // matching the 2_3 in each target name. When a block is copied, the source and
                    // target shift must both be changed. The compiler would not flag a crossed
                    // pair as long as the types line up, and one shift's value would then silently
                    // land in another shift's field.
                    NewAnalysis.Shift_PA_2_3_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift2_3.Value;
                    // The same EngineTorqueClassKickDown member serves all six shifts and every
                    // section (PA, PR, counters, curves). Only the Shift member and the correction
                    // path read from it change between these uses.
                    NewAnalysis.Shift_PA_2_3_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift2_3.Value;

                    // Negative torque classes for the 2-3 shift. Class n negative goes to
                    // Shift_PA_2_3_Mn_NM for n from 0 to 6.
                    NewAnalysis.Shift_PA_2_3_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PA_2_3_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift2_3.Value;

                    // SHIFT PA 3 - 2

                    NewAnalysis.Shift_PA_3_2_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    // The 3-2 block reads Shift3_2 from the same torque-class objects used above.
                    // For example, class 3 positive PA for 3-2 is
                    // EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_2.Value, and it
                    // goes into Shift_PA_3_2_M3_PM.
                    NewAnalysis.Shift_PA_3_2_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_2.Value;
                    // Kickdown PA correction for the 3-2 shift. It is stored under M_KD and has no
                    // numeric class index.
                    NewAnalysis.Shift_PA_3_2_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_2.Value;

                    // Negative half of the 3-2 PA block. It uses the same seven-class order as
                    // every other negative group.
                    NewAnalysis.Shift_PA_3_2_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PA_3_2_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_2.Value;

                    // SHIFT PA 3 - 4

                    NewAnalysis.Shift_PA_3_4_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    // The 3-4 block repeats the layout with Shift3_4. Together with 1-2 and 2-3,
                    // this completes the three upshift PA blocks.
                    NewAnalysis.Shift_PA_3_4_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift3_4.Value;
                    // Kickdown slot for 3-4. It is the eighth entry of the block, placed after
                    // positive class 6.
                    NewAnalysis.Shift_PA_3_4_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift3_4.Value;

                    // Negative classes 0 to 6 for the 3-4 shift.
                    NewAnalysis.Shift_PA_3_4_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PA_3_4_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift3_4.Value;

                    // SHIFT PA 4 - 3

                    NewAnalysis.Shift_PA_4_3_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    // The 4-3 block is the last PA block. After its fifteen lines every pair of
                    // the six shifts and fifteen torque classes has a PA target.
                    NewAnalysis.Shift_PA_4_3_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePAcorrect.Shift4_3.Value;
                    // Kickdown PA correction for the 4-3 shift.
                    NewAnalysis.Shift_PA_4_3_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePAcorrect.Shift4_3.Value;

                    // Negative-moment PA values for 4-3. Like the other blocks, they run from
                    // class 0 to class 6.
                    NewAnalysis.Shift_PA_4_3_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PA_4_3_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePAcorrect.Shift4_3.Value;
                    // With this line the PA section is complete: six shifts times fifteen classes
                    // gives ninety values.
                    NewAnalysis.Shift_PA_4_3_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePAcorrect.Shift4_3.Value;

                    // SHIFT PR 1 - 2

                    NewAnalysis.Shift_PR_1_2_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    // The PR section repeats the PA layout one for one but reads PressurePRcorrect
                    // instead of PressurePAcorrect, and its targets start with Shift_PR. The two
                    // sections are independent: a PA value never feeds a PR field. A change to the
                    // PA grid (adding a shift or a class) has to be made here as well to keep both
                    // grids the same shape.
                    NewAnalysis.Shift_PR_1_2_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift1_2.Value;
                    // Kickdown PR value for 1-2. It is stored under M_KD, just as in the PA
                    // section.
                    NewAnalysis.Shift_PR_1_2_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift1_2.Value;

                    // Negative PR classes for 1-2. For example, class 2 negative is read from
                    // EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift1_2.
                    NewAnalysis.Shift_PR_1_2_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift1_2.Value;
                    NewAnalysis.Shift_PR_1_2_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift1_2.Value;

                    // SHIFT PR 2 - 1

                    NewAnalysis.Shift_PR_2_1_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    // PR values for the 2-1 downshift. The torque-class objects are the same as
                    // for PA; only the PR correction path is read.
                    NewAnalysis.Shift_PR_2_1_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_1.Value;
                    // Kickdown PR correction for 2-1.
                    NewAnalysis.Shift_PR_2_1_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_1.Value;

                    // Negative-moment PR values for the 2-1 shift, classes 0 to 6.
                    NewAnalysis.Shift_PR_2_1_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_1.Value;
                    NewAnalysis.Shift_PR_2_1_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_1.Value;

                    // SHIFT PR 2 - 3

                    NewAnalysis.Shift_PR_2_3_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    // PR block for the 2-3 upshift. The source shift member and the target name
                    // must both say 2_3 / Shift2_3 for the values to line up.
                    NewAnalysis.Shift_PR_2_3_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift2_3.Value;

                    // Negative PR classes for the 2-3 shift.
                    NewAnalysis.Shift_PR_2_3_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift2_3.Value;
                    NewAnalysis.Shift_PR_2_3_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift2_3.Value;

                    // SHIFT PR 3 - 2

                    NewAnalysis.Shift_PR_3_2_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    // PR block for the 3-2 shift. This is one of the two shifts that later also
                    // get pressure curves, but the PR copy here does not depend on those.
                    NewAnalysis.Shift_PR_3_2_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_2.Value;
                    // Kickdown PR correction for 3-2.
                    NewAnalysis.Shift_PR_3_2_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_2.Value;

                    // Negative-moment PR values for 3-2, in class order 0 to 6.
                    NewAnalysis.Shift_PR_3_2_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_2.Value;
                    NewAnalysis.Shift_PR_3_2_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_2.Value;

                    // SHIFT PR 3 - 4

                    NewAnalysis.Shift_PR_3_4_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    // PR block for the 3-4 upshift, read through Shift3_4.
                    NewAnalysis.Shift_PR_3_4_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift3_4.Value;

                    // Negative PR classes for the 3-4 shift.
                    NewAnalysis.Shift_PR_3_4_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift3_4.Value;
                    NewAnalysis.Shift_PR_3_4_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift3_4.Value;

                    // SHIFT PR 4 - 3

                    NewAnalysis.Shift_PR_4_3_M0_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    // The 4-3 PR block is the last PR block. After its fifteen lines the PR grid
                    // matches the PA grid in size.
                    NewAnalysis.Shift_PR_4_3_M1_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M2_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M3_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M4_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M5_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M6_PM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M_KD.Value = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressurePRcorrect.Shift4_3.Value;

                    // Negative-moment PR values for the 4-3 shift.
                    NewAnalysis.Shift_PR_4_3_M0_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M1_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M2_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M3_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M4_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    NewAnalysis.Shift_PR_4_3_M5_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressurePRcorrect.Shift4_3.Value;
                    // Last PR value. PR also ends at ninety entries, mirroring PA.
                    NewAnalysis.Shift_PR_4_3_M6_NM.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressurePRcorrect.Shift4_3.Value;

                    // BREMSE
                    NewAnalysis.Brake_PA_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PAcorrect;
                    // Brake corrections come from speed classes rather than torque classes.
                    // PAcorrect is read directly, with no .Value step, unlike the shift
                    // corrections, but the target is still written through .Value. Although the
                    // source is organised by speed, the target names use the M0 to M7 scheme.
                    // SpeedClass n goes to Brake_PA_Mn.
                    NewAnalysis.Brake_PA_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PAcorrect;
                    NewAnalysis.Brake_PA_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PAcorrect;
                    NewAnalysis.Brake_PA_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PAcorrect;
                    NewAnalysis.Brake_PA_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PAcorrect;
                    NewAnalysis.Brake_PA_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PAcorrect;
                    NewAnalysis.Brake_PA_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PAcorrect;
                    // SpeedClassKickDown has no number of its own and is stored as the eighth
                    // slot, M7. The brake targets therefore run M0 to M7, whereas the shift grids
                    // store kickdown under the separate suffix M_KD.
                    NewAnalysis.Brake_PA_M7.Value = AdaptionData.BrakeAdaption.SpeedClassKickDown.PAcorrect;

                    // PR brake corrections use the same eight speed classes and the same mapping
                    // as the PA brake values above. SpeedClass3.PRcorrect, for example, goes to
                    // Brake_PR_M3.
                    NewAnalysis.Brake_PR_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PRcorrect;
                    NewAnalysis.Brake_PR_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PRcorrect;
                    NewAnalysis.Brake_PR_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PRcorrect;
                    NewAnalysis.Brake_PR_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PRcorrect;
                    NewAnalysis.Brake_PR_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PRcorrect;
                    NewAnalysis.Brake_PR_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PRcorrect;
                    NewAnalysis.Brake_PR_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PRcorrect;
                    // The kickdown speed class again fills slot M7, this time for PR.
                    NewAnalysis.Brake_PR_M7.Value = AdaptionData.BrakeAdaption.SpeedClassKickDown.PRcorrect;



                    // Aktualisierung der Adaptionszähler für Schaltvorgänge im Analyseobjekt

                    NewAnalysis.ShiftCounter_1_2_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    // Counters are assigned to the analysis members directly, not through .Value
                    // as the PA and PR targets are, so these members hold the counter value
                    // itself. The source is still read through AdaptionCounter.<shift>.Value on
                    // the same torque-class objects. The counter grid has the same six-shift,
                    // fifteen-class layout as the correction grids.
                    NewAnalysis.ShiftCounter_1_2_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift1_2.Value;
                    // Kickdown counter for the 1-2 shift. It is read from the shared
                    // EngineTorqueClassKickDown member.
                    NewAnalysis.ShiftCounter_1_2_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift1_2.Value;

                    // Negative-moment counters for 1-2, classes 0 to 6.
                    NewAnalysis.ShiftCounter_1_2_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift1_2.Value;
                    NewAnalysis.ShiftCounter_1_2_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift1_2.Value;

                    // Counters for the 2-1 shift. Class n positive from Shift2_1 goes to
                    // ShiftCounter_2_1_Mn_PM.
                    NewAnalysis.ShiftCounter_2_1_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_1.Value;
                    // Kickdown counter for 2-1.
                    NewAnalysis.ShiftCounter_2_1_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_1.Value;

                    // Negative-moment counters for 2-1.
                    NewAnalysis.ShiftCounter_2_1_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_1.Value;
                    NewAnalysis.ShiftCounter_2_1_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_1.Value;

                    // Counters for the 2-3 shift, read through AdaptionCounter.Shift2_3.
                    NewAnalysis.ShiftCounter_2_3_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift2_3.Value;

                    // Negative-moment counters for 2-3.
                    NewAnalysis.ShiftCounter_2_3_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift2_3.Value;
                    NewAnalysis.ShiftCounter_2_3_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift2_3.Value;

                    // Counters for the 3-2 shift. They sit beside the PA and PR values for the
                    // same shift and torque class.
                    NewAnalysis.ShiftCounter_3_2_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_2.Value;

                    // Negative-moment counters for 3-2.
                    NewAnalysis.ShiftCounter_3_2_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_2.Value;
                    NewAnalysis.ShiftCounter_3_2_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_2.Value;

                    // Counters for the 3-4 shift, positive classes first.
                    NewAnalysis.ShiftCounter_3_4_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift3_4.Value;

                    // Negative-moment counters for 3-4.
                    NewAnalysis.ShiftCounter_3_4_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift3_4.Value;
                    NewAnalysis.ShiftCounter_3_4_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift3_4.Value;

                    // Counters for the 4-3 shift, the last block of the counter grid.
                    NewAnalysis.ShiftCounter_4_3_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.AdaptionCounter.Shift4_3.Value;

                    // Negative-moment counters for 4-3, classes 0 to 6.
                    NewAnalysis.ShiftCounter_4_3_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.AdaptionCounter.Shift4_3.Value;
                    NewAnalysis.ShiftCounter_4_3_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.AdaptionCounter.Shift4_3.Value;
                    // The shift-counter grid ends here at ninety entries, with the same layout as
                    // the PA and PR sections.
                    NewAnalysis.ShiftCounter_4_3_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.AdaptionCounter.Shift4_3.Value;

                    // Aktualisierung der Adaptionszähler für Bremsvorgänge im Analyseobjekt
                    NewAnalysis.BrakeCounter_M0 = AdaptionData.BrakeAdaption.SpeedClass0.AdaptionCounter;
                    // Brake counters are one value per speed class. Like the brake corrections,
                    // they are read without a .Value step on the source, and like the shift
                    // counters, they are assigned directly to the target member.
                    NewAnalysis.BrakeCounter_M1 = AdaptionData.BrakeAdaption.SpeedClass1.AdaptionCounter;
                    NewAnalysis.BrakeCounter_M2 = AdaptionData.BrakeAdaption.SpeedClass2.AdaptionCounter;
                    NewAnalysis.BrakeCounter_M3 = AdaptionData.BrakeAdaption.SpeedClass3.AdaptionCounter;
                    NewAnalysis.BrakeCounter_M4 = AdaptionData.BrakeAdaption.SpeedClass4.AdaptionCounter;
                    NewAnalysis.BrakeCounter_M5 = AdaptionData.BrakeAdaption.SpeedClass5.AdaptionCounter;
                    NewAnalysis.BrakeCounter_M6 = AdaptionData.BrakeAdaption.SpeedClass6.AdaptionCounter;
                    // The kickdown speed class again takes slot M7, matching Brake_PA_M7 and
                    // Brake_PR_M7.
                    NewAnalysis.BrakeCounter_M7 = AdaptionData.BrakeAdaption.SpeedClassKickDown.AdaptionCounter;

                    // Datenwerte für Druckverläufe bei Schaltvorgängen

                    NewAnalysis.ShiftPressureCurve_3_2_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift3_2.Value;
                    // This method copies pressure curves only for the 3-2 and 4-3 shifts, in two
                    // fifteen-entry blocks read from PressureCurve.<shift>.Value. The curves of
                    // the other four shifts are not transferred. Like the counters, each curve is
                    // assigned directly to the target member rather than through .Value.
                    NewAnalysis.ShiftPressureCurve_3_2_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift3_2.Value;
                    // Kickdown pressure curve for 3-2, stored under M_KD.
                    NewAnalysis.ShiftPressureCurve_3_2_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift3_2.Value;

                    // Negative-moment pressure curves for 3-2, classes 0 to 6.
                    NewAnalysis.ShiftPressureCurve_3_2_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift3_2.Value;
                    NewAnalysis.ShiftPressureCurve_3_2_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift3_2.Value;

                    // Second and last curve block: the 4-3 shift, read through
                    // PressureCurve.Shift4_3 with the same fifteen-class layout.
                    NewAnalysis.ShiftPressureCurve_4_3_M0_PM = AdaptionData.ShiftAdaption.EngineTorqueClass0PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M1_PM = AdaptionData.ShiftAdaption.EngineTorqueClass1PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M2_PM = AdaptionData.ShiftAdaption.EngineTorqueClass2PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M3_PM = AdaptionData.ShiftAdaption.EngineTorqueClass3PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M4_PM = AdaptionData.ShiftAdaption.EngineTorqueClass4PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M5_PM = AdaptionData.ShiftAdaption.EngineTorqueClass5PositiveMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M6_PM = AdaptionData.ShiftAdaption.EngineTorqueClass6PositiveMoment.PressureCurve.Shift4_3.Value;
                    // Kickdown pressure curve for 4-3.
                    NewAnalysis.ShiftPressureCurve_4_3_M_KD = AdaptionData.ShiftAdaption.EngineTorqueClassKickDown.PressureCurve.Shift4_3.Value;

                    // Negative-moment pressure curves for 4-3. After this line, thirty curve
                    // values have been copied.
                    NewAnalysis.ShiftPressureCurve_4_3_M0_NM = AdaptionData.ShiftAdaption.EngineTorqueClass0NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M1_NM = AdaptionData.ShiftAdaption.EngineTorqueClass1NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M2_NM = AdaptionData.ShiftAdaption.EngineTorqueClass2NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M3_NM = AdaptionData.ShiftAdaption.EngineTorqueClass3NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M4_NM = AdaptionData.ShiftAdaption.EngineTorqueClass4NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M5_NM = AdaptionData.ShiftAdaption.EngineTorqueClass5NegativMoment.PressureCurve.Shift4_3.Value;
                    NewAnalysis.ShiftPressureCurve_4_3_M6_NM = AdaptionData.ShiftAdaption.EngineTorqueClass6NegativMoment.PressureCurve.Shift4_3.Value;

                    // TransmissionSlip
                    NewAnalysis.TransmissionSlip_Gear1 = AdaptionData.BrakeAdaption.TransmissionSlip1Gear;
                    // Transmission slip is read from BrakeAdaption, not ShiftAdaption. There is
                    // one value per gear from 1 to 4 plus one for the retarder, and no torque or
                    // speed class. Each value is assigned directly, without .Value on either side.
                    NewAnalysis.TransmissionSlip_Gear2 = AdaptionData.BrakeAdaption.TransmissionSlip2Gear;
                    NewAnalysis.TransmissionSlip_Gear3 = AdaptionData.BrakeAdaption.TransmissionSlip3Gear;
                    NewAnalysis.TransmissionSlip_Gear4 = AdaptionData.BrakeAdaption.TransmissionSlip4Gear;
                    // The retarder slip is the fifth and last slip value. It is the final copy
                    // before analysis.
                    NewAnalysis.TransmissionSlip_GearRetarder = AdaptionData.BrakeAdaption.TransmissionSlipRetarder;
                    
                    // Analysierung der aktualisierten Anlaysebit-Objektes
                    NewAnalysis = GetAdaptionAnalysis(NewAnalysis);
                    // NewAnalysis was rebound to whatever GetAdaptionAnalysis returned, so this
                    // flag is set on that result, not necessarily on the instance filled above.
                    // Because the flag is set after the call, the returned object reports valid
                    // whatever that call set. If the call returned null, this line throws and the
                    // catch returns a default object.
                    NewAnalysis.DataIsValid = true;

                    // This is the only return that carries copied data. It is reached only when
                    // the input was flagged valid and every read, every write and
                    // GetAdaptionAnalysis succeeded. Both this path and the fallbacks return a
                    // non-null object, so callers have to use DataIsValid to tell the outcomes
                    // apart.
                    return NewAnalysis;

                }

                // Sollte es doch mal nicht klappen werden default Werte
                // "DataIsValid" steht automatisch auf FALSE wenn neue Instanz erzeugt wird!
                return new DIWA5HybridAdaptionAnalysis();

            }
            catch (Exception ex)
            {
                // Exceptions of any type end up here: a null argument, a null intermediate object
                // such as ShiftAdaption or a torque-class entry, a null target holder, or a
                // failure inside GetAdaptionAnalysis. The exception is written to the log before
                // the fallback is built, and nothing is rethrown.
                StaticLog.Write(ex);
                // The fallback is a brand-new instance, not the partly filled NewAnalysis. A
                // failure halfway through copying therefore never produces an analysis that mixes
                // copied and default values. This matches the result for input flagged invalid, so
                // the caller sees the same shape of object in both cases.
                return new DIWA5HybridAdaptionAnalysis();
            }
        }
    }
}
