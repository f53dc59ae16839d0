/*
 * Checks how DIWAAdaptionManager rates DIWA5, DIWA3 E310/E200 and DIWA5H adaption data against the
 * limits in the shared settings. The Diwa5 and Diwa3 helpers build valid records in which only
 * shift PA 1-2 of torque class 0 and brake PR of speed class 1 are set. AssertRated then checks
 * the status of each of these values and of the whole record. Each test switches on the settings
 * it needs through AllSettings before it asks a new manager for an analysis.
 */
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using Xunit;

namespace VALLAREX.Tests.Analysis
{
    /// <summary>
    /// Default limits: warning 5, error 10, offsets 0. DIWA5/DIWA3 rate only the values the
    /// settings switch on; DIWA5H rates brake PR 1-6 by default.
    /// </summary>
    [Collection("basis")]
    public class AdaptionTests : AnalysisTest
    {
        /// <summary>
        /// Only two values are set and DataIsValid is true; every other value stays as the
        /// constructor leaves it, and AssertRated expects such an untouched value (Shift_PA_2_1_M0)
        /// to be OK.
        /// </summary>
        private static KWP_DIWA5_ECUAdaptionDataField Diwa5(double shiftPA12M0, double brakePRM1)
        {
            KWP_DIWA5_ECUAdaptionDataField data = new KWP_DIWA5_ECUAdaptionDataField();
            data.DataIsValid = true;
            data.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = shiftPA12M0;
            data.BrakeAdaption.SpeedClass1.PRcorrect = brakePRM1;
            return data;
        }

        /// <summary>
        /// The constraint lets E310 and E200 records go through one helper, which returns the
        /// caller's own type; the fixed 7 and 12 match Diwa5(7, 12), so all three records must give
        /// the same rating.
        /// </summary>
        private static T Diwa3<T>(T data) where T : KWP_DIWA3_E310_ECUAdaptionDataField
        {
            data.DataIsValid = true;
            data.ShiftAdaption.EngineTorqueClass0.PressurePAcorrect.Shift1_2.Value = 7;
            data.BrakeAdaption.SpeedClass1.PRcorrect = 12;
            return data;
        }

        /// <summary>
        /// With the default limits, 7 lies at or above warning 5 but below error 10, so it is a
        /// Warning; 12 reaches error 10, so it is an Error; the record then carries the Error.
        /// </summary>
        private static void AssertRated(DIWAAdaptionAnalysis analysis)
        {
            Assert.True(analysis.DataIsValid);
            Assert.Equal(DIWAAdaptionStatus.Warning, analysis.Shift_PA_1_2_M0.Status);
            Assert.Equal(DIWAAdaptionStatus.Error, analysis.Brake_PR_M1.Status);
            Assert.Equal(DIWAAdaptionStatus.OK, analysis.Shift_PA_2_1_M0.Status);
            Assert.Equal(DIWAAdaptionStatus.Error, analysis.Status);
        }

        [Fact]
        public void Diwa5AndDiwa3AdaptionDataAreRatedAgainstTheSettings()
        {
            // Both flags are needed, because DIWA5 and DIWA3 rate only the values their settings
            // switch on.
            AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_0 = true;
            AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_1 = true;
            DIWAAdaptionManager manager = new DIWAAdaptionManager();

            AssertRated(manager.GetDIWAAdaptionAnalysis(Diwa5(7, 12)));
            AssertRated(manager.GetDIWAAdaptionAnalysis(Diwa3(new KWP_DIWA3_E310_ECUAdaptionDataField())));
            AssertRated(manager.GetDIWAAdaptionAnalysis(Diwa3(new KWP_DIWA3_E200_ECUAdaptionDataField())));

            // A new record whose DataIsValid was never set gives NotAvailable as the overall
            // status.
            DIWAAdaptionAnalysis invalid = manager.GetDIWAAdaptionAnalysis(new KWP_DIWA5_ECUAdaptionDataField());
            Assert.False(invalid.DataIsValid);
            Assert.Equal(DIWAAdaptionStatus.NotAvailable, invalid.Status);
        }

        [Fact]
        public void Diwa5HybridAdaptionDataAreRatedWithBrakePANotAvailable()
        {
            KWP_DIWA5H_ECUAdaptionDataField data = new KWP_DIWA5H_ECUAdaptionDataField();
            data.DataIsValid = true;
            // No flag is set here: brake PR 7 is still rated a Warning, because DIWA5H rates brake
            // PR by default.
            data.BrakeAdaption.SpeedClass1.PRcorrect = 7;
            data.BrakeAdaption.SpeedClass0.PAcorrect = 50;

            DIWA5HybridAdaptionAnalysis analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(data);
            Assert.True(analysis.DataIsValid);
            Assert.Equal(DIWAAdaptionStatus.Warning, analysis.Brake_PR_M1.Status);
            // Brake PA 50 is far above the error limit but is reported NotAvailable, and the
            // overall status stays at the Warning from brake PR.
            Assert.Equal(DIWAAdaptionStatus.NotAvailable, analysis.Brake_PA_M0.Status);
            Assert.Equal(DIWAAdaptionStatus.Warning, analysis.Status);
        }

        /// <summary>
        /// Warning starts at 5 plus the warning offset and error at 10 plus the error offset: with
        /// offsets 3 and 0, 7.9 lies below 8 and is OK; with offsets 3 and 1, 10 reaches 8 but not
        /// 11, so it is a Warning; -20 lies below every limit and is OK.
        /// </summary>
        [Theory]
        [InlineData(4.9, 0, 0, DIWAAdaptionStatus.OK)]
        [InlineData(5, 0, 0, DIWAAdaptionStatus.Warning)]
        [InlineData(10, 0, 0, DIWAAdaptionStatus.Error)]
        [InlineData(7.9, 3, 0, DIWAAdaptionStatus.OK)]
        [InlineData(10, 3, 1, DIWAAdaptionStatus.Warning)]
        [InlineData(-20, 0, 0, DIWAAdaptionStatus.OK)]
        public void ValueIsRatedAtOrAboveItsOffsetPlusLimit(double value, double offsetWarning, double offsetError, DIWAAdaptionStatus expected)
        {
            AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_0 = true;
            AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_0 = offsetWarning;
            AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_0 = offsetError;

            DIWAAdaptionAnalysis analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(Diwa5(value, 0));
            Assert.Equal(expected, analysis.Shift_PA_1_2_M0.Status);
            Assert.Equal(expected, analysis.Status);
        }
    }
}
