/*
 * Copies an adaption readout held in a KWP_DIWA3_E310_ECUAdaptionDataField into a
 * DIWAAdaptionAnalysis, then passes that object to GetAdaptionAnalysis for further processing.
 * Shift values are read for six shift transitions (1_2, 2_1, 2_3, 3_2, 3_4, 4_3) across torque
 * classes 0 to 7. Brake values are read across speed classes 0 to 7, and five transmission slip
 * values are copied once each. The copy runs only when the source reports DataIsValid, and the
 * result's flag is raised only after GetAdaptionAnalysis returns. Any exception along the way is
 * swallowed and replaced by a newly constructed analysis, so a partly filled result never reaches
 * the caller.
 */
using System.Windows;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData {
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager {
       /// <summary>
       /// Returns a filled and flagged analysis when the input is valid, and a default-constructed
       /// one otherwise. It never throws to the caller: the bare catch turns every failure,
       /// including a null argument, into the same new DIWAAdaptionAnalysis() that invalid input
       /// produces. So the return value alone cannot show whether the read failed or the data was
       /// invalid.
       /// </summary>
       public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA3_E310_ECUAdaptionDataField AdaptionData) {
           // The try covers every member access below. Chains such as
           // AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3 dereference
           // several objects, and a null at any step raises an exception that lands in the catch
           // instead of reaching the caller.
           try {
               // Guards the whole mapping. When the source says its data is not valid, no nested
               // structure is read and control drops to the default return after this block.
               if (AdaptionData.DataIsValid) {
                   // Created for each call and returned only on the success path. If any later
                   // line throws, this instance is abandoned along with whatever was already
                   // written into it.
                   DIWAAdaptionAnalysis result = new DIWAAdaptionAnalysis();
                   // Shift PA corrections for transition 1_2, torque classes 0 to 7. The source's
                   // Value is written into the result field's own Value, so each result field
                   // object must already exist on a new instance; a null one would throw and
                   // divert the call to the catch. The M0..M7 suffix matches
                   // EngineTorqueClass0..7, so for example Shift_PA_1_2_M4 receives
                   // EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value.
                   result.Shift_PA_1_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value;
                   result.Shift_PA_1_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value;

                   // PA mapping for transition 2_1. Each block reads one ShiftX_Y member across
                   // all eight torque classes, and the digit pair in the result name matches the
                   // source member it reads.
                   result.Shift_PA_2_1_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value;
                   result.Shift_PA_2_1_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value;

                   // PA corrections for 2_3. The order of the blocks does not affect the result,
                   // because each line writes a distinct result field and reads only from the
                   // source.
                   result.Shift_PA_2_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value;
                   result.Shift_PA_2_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value;

                   // PA corrections for 3_2. This transition and 4_3 are the only two whose
                   // PressureCurve values are also copied further down.
                   result.Shift_PA_3_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value;
                   result.Shift_PA_3_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value;

                   // PA corrections for 3_4, across the same eight torque classes.
                   result.Shift_PA_3_4_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value;
                   result.Shift_PA_3_4_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value;

                   // PA corrections for 4_3. This completes the six transitions, giving 48 PA
                   // values (6 transitions × 8 classes).
                   result.Shift_PA_4_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value;
                   result.Shift_PA_4_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value;

                   // PR corrections start here and mirror the PA blocks one for one, reading
                   // PressurePRcorrect instead of PressurePAcorrect. Adding a transition or class
                   // means changing the PA, PR and counter groups alike, or the three tables fall
                   // out of step.
                   result.Shift_PR_1_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value;
                   result.Shift_PR_1_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value;

                   // PR corrections for 2_1, with the same torque-class suffix rule as the PA
                   // blocks.
                   result.Shift_PR_2_1_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value;
                   result.Shift_PR_2_1_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value;

                   // PR corrections for 2_3.
                   result.Shift_PR_2_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value;
                   result.Shift_PR_2_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value;

                   // PR corrections for 3_2.
                   result.Shift_PR_3_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value;
                   result.Shift_PR_3_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value;

                   // PR corrections for 3_4.
                   result.Shift_PR_3_4_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value;
                   result.Shift_PR_3_4_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value;

                   // PR corrections for 4_3. Together with the PA blocks, this makes 96 pressure
                   // correction values taken from ShiftAdaption.
                   result.Shift_PR_4_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value;
                   result.Shift_PR_4_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value;

                   // Brake PA corrections. Unlike the shift values, the source is read directly
                   // (PAcorrect has no .Value) and is indexed by SpeedClass, yet it still lands in
                   // the result field's Value. Here the M suffix stands for the speed-class index,
                   // so Brake_PA_M6 comes from SpeedClass6.
                   result.Brake_PA_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PAcorrect;
                   result.Brake_PA_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PAcorrect;
                   result.Brake_PA_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PAcorrect;
                   result.Brake_PA_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PAcorrect;
                   result.Brake_PA_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PAcorrect;
                   result.Brake_PA_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PAcorrect;
                   result.Brake_PA_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PAcorrect;
                   result.Brake_PA_M7.Value = AdaptionData.BrakeAdaption.SpeedClass7.PAcorrect;

                   // Brake PR corrections, using the same speed-class indexing and the same write
                   // into Value as the PA block above.
                   result.Brake_PR_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PRcorrect;
                   result.Brake_PR_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PRcorrect;
                   result.Brake_PR_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PRcorrect;
                   result.Brake_PR_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PRcorrect;
                   result.Brake_PR_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PRcorrect;
                   result.Brake_PR_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PRcorrect;
                   result.Brake_PR_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PRcorrect;
                   result.Brake_PR_M7.Value = AdaptionData.BrakeAdaption.SpeedClass7.PRcorrect;
                   
                   // Adaption counters for transition 1_2. These result fields are assigned whole,
                   // with no .Value on the left, so they are plain values rather than the wrapper
                   // objects used for the pressure corrections. The source side is still unwrapped
                   // through .Value.
                   result.ShiftCounter_1_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value;
                   result.ShiftCounter_1_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value;

                   // Counters for 2_1, with the torque-class suffix as in the pressure blocks.
                   result.ShiftCounter_2_1_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value;
                   result.ShiftCounter_2_1_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value;

                   // Counters for 2_3.
                   result.ShiftCounter_2_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value;
                   result.ShiftCounter_2_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value;

                   // Counters for 3_2.
                   result.ShiftCounter_3_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value;
                   result.ShiftCounter_3_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value;

                   // Counters for 3_4.
                   result.ShiftCounter_3_4_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value;
                   result.ShiftCounter_3_4_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value;

                   // Counters for 4_3. With the blocks above this gives 48 shift counters, one for
                   // each PA/PR pair.
                   result.ShiftCounter_4_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value;
                   result.ShiftCounter_4_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value;

                   // Brake counters for each speed class. They are read straight from
                   // AdaptionCounter with no .Value unwrap and assigned whole, like the shift
                   // counters.
                   result.BrakeCounter_M0 = AdaptionData.BrakeAdaption.SpeedClass0.AdaptionCounter;
                   result.BrakeCounter_M1 = AdaptionData.BrakeAdaption.SpeedClass1.AdaptionCounter;
                   result.BrakeCounter_M2 = AdaptionData.BrakeAdaption.SpeedClass2.AdaptionCounter;
                   result.BrakeCounter_M3 = AdaptionData.BrakeAdaption.SpeedClass3.AdaptionCounter;
                   result.BrakeCounter_M4 = AdaptionData.BrakeAdaption.SpeedClass4.AdaptionCounter;
                   result.BrakeCounter_M5 = AdaptionData.BrakeAdaption.SpeedClass5.AdaptionCounter;
                   result.BrakeCounter_M6 = AdaptionData.BrakeAdaption.SpeedClass6.AdaptionCounter;
                   result.BrakeCounter_M7 = AdaptionData.BrakeAdaption.SpeedClass7.AdaptionCounter;

                   // Pressure curve values are copied only for the 3_2 and 4_3 transitions; no
                   // other transition has a PressureCurve copy in this mapping. Like the counters,
                   // they are assigned whole from the source's Value.
                   result.ShiftPressureCurve_3_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value;
                   result.ShiftPressureCurve_3_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value;

                   // Pressure curve values for 4_3 across the eight torque classes, indexed the
                   // same way as the 3_2 block.
                   result.ShiftPressureCurve_4_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value;
                   result.ShiftPressureCurve_4_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value;

                   // Transmission slip is stored per gear rather than per class: four gear values
                   // plus one for the retarder. All come from BrakeAdaption and are assigned
                   // directly.
                   result.TransmissionSlip_Gear1 = AdaptionData.BrakeAdaption.TransmissionSlip1Gear;
                   result.TransmissionSlip_Gear2 = AdaptionData.BrakeAdaption.TransmissionSlip2Gear;
                   result.TransmissionSlip_Gear3 = AdaptionData.BrakeAdaption.TransmissionSlip3Gear;
                   result.TransmissionSlip_Gear4 = AdaptionData.BrakeAdaption.TransmissionSlip4Gear;
                   // The retarder slip has no gear number, so it goes into its own named field and
                   // not into the Gear1..Gear4 series.
                   result.TransmissionSlip_GearRetarder = AdaptionData.BrakeAdaption.TransmissionSlipRetarder;

                   // Every raw field must be written before this call, because the call receives
                   // the filled object. Its return value replaces result, so the caller gets
                   // whatever instance it hands back, whether the same object or a different one.
                   result = GetAdaptionAnalysis(result);
                   // Set only after GetAdaptionAnalysis returns, so the flag lands on the instance
                   // actually returned. Setting it before the call would be lost if that call
                   // returned a different object. No other path in this method sets the flag.
                   result.DataIsValid = true;
                   // The success path, and the only place a flagged analysis leaves this method.
                   return result;
               }
               // Invalid-input path: returns a new analysis that this method neither fills nor
               // flags, built the same way as the failure result in the catch.
               return new DIWAAdaptionAnalysis();
           }
           catch {
               // Bare catch. Any exception, whether from a null in the source chains, a missing
               // result field object, or inside GetAdaptionAnalysis, is discarded together with
               // the partly filled result, and a new default analysis is returned. No exception
               // detail is kept.
               return new DIWAAdaptionAnalysis();
           }
        }
    }
}
