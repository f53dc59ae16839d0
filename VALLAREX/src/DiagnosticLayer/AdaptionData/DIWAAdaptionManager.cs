/*
 * Turns a KWP_DIWA5_ECUAdaptionDataField into a DIWAAdaptionAnalysis object meant for display.
 * GetDIWAAdaptionAnalysis first checks the source's DataIsValid flag. It then copies every shift
 * and brake adaption value into a new analysis object: pressure corrections, counters, pressure
 * curves and slip values, each paired by shift and class index. Next it hands the filled object to
 * GetAdaptionAnalysis and marks the returned object as valid. Invalid input and any exception both
 * end in a freshly constructed analysis object; only the exception path writes to the log through
 * StaticLog.
 */
using System;
using System.Linq;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// This class encapsulates a functionality for the creation of the displayed adaption data.
    /// </summary>
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager
    {
        private DIWAAdaptionAnalysis MyData = new DIWAAdaptionAnalysis();

        /// <summary>
        /// Creates a new instance of the DIWAAdaptionManager class.
        /// </summary>
        public DIWAAdaptionManager()
        {

        }

        #region IDIWAAdaptionManager implementation

        /// <summary>
        /// Gets the DIWA adaption analysis object from the given adaption data.
        /// </summary>
        /// <param name="AdaptionData">The given adaption data</param>
        /// <returns>
        /// I: Object of DIWAAdaptionAnalysis.
        /// II: Empty object of DIWAAdaptionAnalysis, if the provided adaption is invalid.
        /// </returns>
        public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5_ECUAdaptionDataField AdaptionData)
        {
            // All 189 copies and the follow-up call sit inside one try block. A null anywhere
            // along a source path, such as ShiftAdaption, EngineTorqueClass3 or PressurePRcorrect,
            // aborts the whole mapping. The half-filled ReturnValue is then dropped and the caller
            // receives only the fresh object built in the catch, never a partial result.
            try
            {
                // The source's DataIsValid flag is the only gate; when it is false the method
                // returns a new DIWAAdaptionAnalysis without logging anything. A null AdaptionData
                // is not tested separately: reading DataIsValid on it throws a
                // NullReferenceException, which lands in the catch below and is logged.
                if (AdaptionData.DataIsValid)
                {
                    // A new analysis object is built on every call, so two calls with different
                    // adaption data never share or overwrite each other's results. Its constructor
                    // must already create the holder members that the following lines write into
                    // through .Value. A null holder would throw here and send the whole call to
                    // the catch, returning an empty analysis instead.
                    DIWAAdaptionAnalysis ReturnValue = new DIWAAdaptionAnalysis();

                    #region The initialization part
                    // These are the PA pressure corrections for the 1_2 shift, one per engine
                    // torque class. The naming rule for the shift part of this region is that
                    // target Shift_<kind>_<from>_<to>_M<n> takes source
                    // EngineTorqueClass<n>.Pressure<kind>correct.Shift<from>_<to>. For example,
                    // Shift_PA_1_2_M4 reads EngineTorqueClass4.PressurePAcorrect.Shift1_2. Only
                    // the inner Value is transferred, so the holder objects inside ReturnValue
                    // stay in place and are not swapped for the source's holders.
                    ReturnValue.Shift_PA_1_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PA_1_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift1_2.Value;
                    // In the 2_1 block of PA corrections the shift index is reversed compared with
                    // the block above. The torque class index still runs from 0 to 7 and pairs
                    // M<n> with EngineTorqueClass<n>, so Shift_PA_2_1_M0 comes from
                    // EngineTorqueClass0 and Shift_PA_2_1_M7 from EngineTorqueClass7.
                    ReturnValue.Shift_PA_2_1_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PA_2_1_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_1.Value;
                    // These are the 2_3 PA corrections. Each block has eight lines, one per torque
                    // class, and the blocks follow the order 1_2, 2_1, 2_3, 3_2, 3_4, 4_3. The PR
                    // and counter sections below use the same order, so a line added out of place,
                    // or a missed pairing, is easy to spot when the sections are compared side by
                    // side.
                    ReturnValue.Shift_PA_2_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PA_2_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift2_3.Value;
                    // These are the 3_2 PA corrections; for example, Shift_PA_3_2_M6 is filled
                    // from EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value. A mistyped class
                    // index here would silently put one class's value under another class's name,
                    // because nothing later in this method checks that each pairing is right.
                    ReturnValue.Shift_PA_3_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PA_3_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_2.Value;
                    // These are the 3_4 PA corrections, eight values for torque classes 0 through
                    // 7, read from PressurePAcorrect.Shift3_4 on each class.
                    ReturnValue.Shift_PA_3_4_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PA_3_4_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift3_4.Value;
                    // These are the 4_3 PA corrections. This is the last of the six PA blocks,
                    // giving 6 shifts times 8 torque classes = 48 PA values in total.
                    ReturnValue.Shift_PA_4_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePAcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PA_4_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePAcorrect.Shift4_3.Value;
                    // The PR corrections follow the same layout as the PA ones but read
                    // PressurePRcorrect instead of PressurePAcorrect. For instance,
                    // Shift_PR_1_2_M3 takes EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value.
                    // As with PA, only Value is copied into the holder that already exists on
                    // ReturnValue.
                    ReturnValue.Shift_PR_1_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift1_2.Value;
                    ReturnValue.Shift_PR_1_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift1_2.Value;
                    // These are the 2_1 PR corrections for torque classes 0 to 7, in the same
                    // class order as the 2_1 PA block above.
                    ReturnValue.Shift_PR_2_1_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_1.Value;
                    ReturnValue.Shift_PR_2_1_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_1.Value;
                    // These are the 2_3 PR corrections; for example, Shift_PR_2_3_M2 pairs with
                    // EngineTorqueClass2.PressurePRcorrect.Shift2_3.
                    ReturnValue.Shift_PR_2_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift2_3.Value;
                    ReturnValue.Shift_PR_2_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift2_3.Value;
                    // These are the 3_2 PR corrections. The 3_2 and 4_3 shifts are also the only
                    // two whose pressure curve values are copied further down.
                    ReturnValue.Shift_PR_3_2_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_2.Value;
                    ReturnValue.Shift_PR_3_2_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_2.Value;
                    // These are the 3_4 PR corrections: eight values, one per torque class.
                    ReturnValue.Shift_PR_3_4_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift3_4.Value;
                    ReturnValue.Shift_PR_3_4_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift3_4.Value;
                    // The 4_3 PR corrections close the shift correction part. That makes 48 PR
                    // values, matching the 48 PA values above, one for each shift and torque class
                    // pair.
                    ReturnValue.Shift_PR_4_3_M0.Value = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M1.Value = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M2.Value = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M3.Value = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M4.Value = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M5.Value = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M6.Value = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressurePRcorrect.Shift4_3.Value;
                    ReturnValue.Shift_PR_4_3_M7.Value = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressurePRcorrect.Shift4_3.Value;
                    // Brake values are indexed by speed class, not torque class: Brake_PA_M<n>
                    // takes BrakeAdaption.SpeedClass<n>.PAcorrect, so Brake_PA_M2 comes from
                    // SpeedClass2. The source member is read directly without .Value, while the
                    // target is still written through its Value holder.
                    ReturnValue.Brake_PA_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PAcorrect;
                    ReturnValue.Brake_PA_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PAcorrect;
                    ReturnValue.Brake_PA_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PAcorrect;
                    ReturnValue.Brake_PA_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PAcorrect;
                    ReturnValue.Brake_PA_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PAcorrect;
                    ReturnValue.Brake_PA_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PAcorrect;
                    ReturnValue.Brake_PA_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PAcorrect;
                    ReturnValue.Brake_PA_M7.Value = AdaptionData.BrakeAdaption.SpeedClass7.PAcorrect;
                    // The PR brake corrections per speed class use the same pattern; for example,
                    // Brake_PR_M5 reads SpeedClass5.PRcorrect. Together with the block above, this
                    // gives eight PA and eight PR brake values.
                    ReturnValue.Brake_PR_M0.Value = AdaptionData.BrakeAdaption.SpeedClass0.PRcorrect;
                    ReturnValue.Brake_PR_M1.Value = AdaptionData.BrakeAdaption.SpeedClass1.PRcorrect;
                    ReturnValue.Brake_PR_M2.Value = AdaptionData.BrakeAdaption.SpeedClass2.PRcorrect;
                    ReturnValue.Brake_PR_M3.Value = AdaptionData.BrakeAdaption.SpeedClass3.PRcorrect;
                    ReturnValue.Brake_PR_M4.Value = AdaptionData.BrakeAdaption.SpeedClass4.PRcorrect;
                    ReturnValue.Brake_PR_M5.Value = AdaptionData.BrakeAdaption.SpeedClass5.PRcorrect;
                    ReturnValue.Brake_PR_M6.Value = AdaptionData.BrakeAdaption.SpeedClass6.PRcorrect;
                    ReturnValue.Brake_PR_M7.Value = AdaptionData.BrakeAdaption.SpeedClass7.PRcorrect;
                    // Adaption counters are stored differently from the pressures. The target
                    // member is assigned directly, not through .Value, while the source is still
                    // read through .Value. ShiftCounter_1_2_M<n> comes from
                    // EngineTorqueClass<n>.AdaptionCounter.Shift1_2, so ShiftCounter_1_2_M0 is
                    // read from EngineTorqueClass0.
                    ReturnValue.ShiftCounter_1_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift1_2.Value;
                    ReturnValue.ShiftCounter_1_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift1_2.Value;
                    // These are the 2_1 counters for torque classes 0 to 7, assigned directly like
                    // the block above.
                    ReturnValue.ShiftCounter_2_1_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_1.Value;
                    ReturnValue.ShiftCounter_2_1_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_1.Value;
                    // These are the 2_3 counters; for example, ShiftCounter_2_3_M7 reads
                    // EngineTorqueClass7.AdaptionCounter.Shift2_3.Value.
                    ReturnValue.ShiftCounter_2_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift2_3.Value;
                    ReturnValue.ShiftCounter_2_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift2_3.Value;
                    // These are the 3_2 counters, one per torque class, in the same class order as
                    // the PA and PR blocks.
                    ReturnValue.ShiftCounter_3_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_2.Value;
                    ReturnValue.ShiftCounter_3_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_2.Value;
                    // These are the 3_4 counters, eight values from AdaptionCounter.Shift3_4 on
                    // each torque class.
                    ReturnValue.ShiftCounter_3_4_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift3_4.Value;
                    ReturnValue.ShiftCounter_3_4_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift3_4.Value;
                    // These are the 4_3 counters. With the five blocks above, this gives 48 shift
                    // counters, one per shift and torque class, in the same order as the PA and PR
                    // values.
                    ReturnValue.ShiftCounter_4_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.AdaptionCounter.Shift4_3.Value;
                    ReturnValue.ShiftCounter_4_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.AdaptionCounter.Shift4_3.Value;
                    // These are the brake counters, one per speed class. Each is assigned directly
                    // from SpeedClass<n>.AdaptionCounter, with no .Value on either side.
                    ReturnValue.BrakeCounter_M0 = AdaptionData.BrakeAdaption.SpeedClass0.AdaptionCounter;
                    ReturnValue.BrakeCounter_M1 = AdaptionData.BrakeAdaption.SpeedClass1.AdaptionCounter;
                    ReturnValue.BrakeCounter_M2 = AdaptionData.BrakeAdaption.SpeedClass2.AdaptionCounter;
                    ReturnValue.BrakeCounter_M3 = AdaptionData.BrakeAdaption.SpeedClass3.AdaptionCounter;
                    ReturnValue.BrakeCounter_M4 = AdaptionData.BrakeAdaption.SpeedClass4.AdaptionCounter;
                    ReturnValue.BrakeCounter_M5 = AdaptionData.BrakeAdaption.SpeedClass5.AdaptionCounter;
                    ReturnValue.BrakeCounter_M6 = AdaptionData.BrakeAdaption.SpeedClass6.AdaptionCounter;
                    ReturnValue.BrakeCounter_M7 = AdaptionData.BrakeAdaption.SpeedClass7.AdaptionCounter;
                    // Pressure curve values are copied only for the 3_2 and 4_3 shifts, eight
                    // torque classes each, 16 in total. They are plain assignments from
                    // PressureCurve.Shift3_2.Value and PressureCurve.Shift4_3.Value, without a
                    // target holder.
                    ReturnValue.ShiftPressureCurve_3_2_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift3_2.Value;
                    ReturnValue.ShiftPressureCurve_3_2_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift3_2.Value;
                    // This is the 4_3 pressure curve per torque class; for example,
                    // ShiftPressureCurve_4_3_M1 is
                    // EngineTorqueClass1.PressureCurve.Shift4_3.Value.
                    ReturnValue.ShiftPressureCurve_4_3_M0 = AdaptionData.ShiftAdaption.EngineTorqueClass0.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M1 = AdaptionData.ShiftAdaption.EngineTorqueClass1.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M2 = AdaptionData.ShiftAdaption.EngineTorqueClass2.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M3 = AdaptionData.ShiftAdaption.EngineTorqueClass3.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M4 = AdaptionData.ShiftAdaption.EngineTorqueClass4.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M5 = AdaptionData.ShiftAdaption.EngineTorqueClass5.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M6 = AdaptionData.ShiftAdaption.EngineTorqueClass6.PressureCurve.Shift4_3.Value;
                    ReturnValue.ShiftPressureCurve_4_3_M7 = AdaptionData.ShiftAdaption.EngineTorqueClass7.PressureCurve.Shift4_3.Value;
                    // Transmission slip is a single value per gear rather than one per class.
                    // There are values for gears 1 to 4 plus a separate retarder value, all taken
                    // directly from the BrakeAdaption part of the source.
                    ReturnValue.TransmissionSlip_Gear1 = AdaptionData.BrakeAdaption.TransmissionSlip1Gear;
                    ReturnValue.TransmissionSlip_Gear2 = AdaptionData.BrakeAdaption.TransmissionSlip2Gear;
                    ReturnValue.TransmissionSlip_Gear3 = AdaptionData.BrakeAdaption.TransmissionSlip3Gear;
                    ReturnValue.TransmissionSlip_Gear4 = AdaptionData.BrakeAdaption.TransmissionSlip4Gear;
                    // The retarder slip is the last of the 189 copied values. Everything up to
                    // this point only transfers data; nothing is computed or checked.
                    ReturnValue.TransmissionSlip_GearRetarder = AdaptionData.BrakeAdaption.TransmissionSlipRetarder;
                    #endregion

                    // The object is passed to GetAdaptionAnalysis only after every raw value is in
                    // place, because that call receives the filled object. Its return value
                    // replaces ReturnValue, so the method hands back whatever instance that call
                    // returns. If the call returned null, the next line would throw and divert to
                    // the catch.
                    ReturnValue = GetAdaptionAnalysis(ReturnValue);
                    // DataIsValid is set after the call, so the returned object is marked valid
                    // whatever GetAdaptionAnalysis left in that flag. The fallback objects
                    // returned on the other paths never get this assignment here.
                    ReturnValue.DataIsValid = true;
                    // This return is reached only when all the copies and the GetAdaptionAnalysis
                    // call finished without an exception.
                    return ReturnValue;
                }
                else
                    return new DIWAAdaptionAnalysis();
            }
            catch (Exception ex)
            {
                // Any exception from the copies or from GetAdaptionAnalysis is written to the log.
                // The exception is not rethrown, so a caller cannot tell a failure from invalid
                // input by the return value alone.
                StaticLog.Write(ex);
                // This is the same fallback as the invalid-data branch: a newly constructed
                // analysis with none of the copied values, so the caller gets a non-null object on
                // every path.
                return new DIWAAdaptionAnalysis();
            }
        }

        #endregion
    }
}
