using VALLAREX.DiagnosticLayer.AdaptionData;

namespace VALLAREX.BasisApplicationLayer.Settings
{
    public partial class ZenririxDiagnosticToolsSetting
    {
        /// <summary>
        /// Limits and offsets of the adaption analysis of DIWA5 and DIWA3 (DIWAAdaptionAnalysis);
        /// each starts at its BasicLimits default. A value is rated Warning at or above its
        /// warning offset plus the warning limit, and Error at or above its error offset plus the
        /// error limit.
        /// </summary>
        public partial class DIWAAdaption
        {
            /// <summary>
            /// Warning limit of the shift PA adaption values.
            /// </summary>
            public double LimitShiftPAWarning { get; set; } = BasicLimits.LimitDIWAShiftPAWarning;

            /// <summary>
            /// Error limit of the shift PA adaption values.
            /// </summary>
            public double LimitShiftPAError { get; set; } = BasicLimits.LimitDIWAShiftPAError;

            /// <summary>
            /// Warning limit of the shift PR adaption values.
            /// </summary>
            public double LimitShiftPRWarning { get; set; } = BasicLimits.LimitDIWAShiftPRWarning;

            /// <summary>
            /// Error limit of the shift PR adaption values.
            /// </summary>
            public double LimitShiftPRError { get; set; } = BasicLimits.LimitDIWAShiftPRError;

            /// <summary>
            /// Warning limit of the brake PA adaption values.
            /// </summary>
            public double LimitBrakePAWarning { get; set; } = BasicLimits.LimitDIWABrakePAWarning;

            /// <summary>
            /// Error limit of the brake PA adaption values.
            /// </summary>
            public double LimitBrakePAError { get; set; } = BasicLimits.LimitDIWABrakePAError;

            /// <summary>
            /// Warning limit of the brake PR adaption values.
            /// </summary>
            public double LimitBrakePRWarning { get; set; } = BasicLimits.LimitDIWABrakePRWarning;

            /// <summary>
            /// Error limit of the brake PR adaption values.
            /// </summary>
            public double LimitBrakePRError { get; set; } = BasicLimits.LimitDIWABrakePRError;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 1/2 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/1 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 2/3 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/2 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 3/4 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PA 4/3 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 1/2 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/1 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 2/3 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/2 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 3/4 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 0.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 1.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 2.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 3.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 4.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 5.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 6.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of shift PR 4/3 in torque class 7.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 0.
            /// </summary>
            public double OffsetWarningBrake_PA_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 1.
            /// </summary>
            public double OffsetWarningBrake_PA_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 2.
            /// </summary>
            public double OffsetWarningBrake_PA_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 3.
            /// </summary>
            public double OffsetWarningBrake_PA_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 4.
            /// </summary>
            public double OffsetWarningBrake_PA_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 5.
            /// </summary>
            public double OffsetWarningBrake_PA_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 6.
            /// </summary>
            public double OffsetWarningBrake_PA_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PA in speed class 7.
            /// </summary>
            public double OffsetWarningBrake_PA_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 0.
            /// </summary>
            public double OffsetWarningBrake_PR_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 1.
            /// </summary>
            public double OffsetWarningBrake_PR_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 2.
            /// </summary>
            public double OffsetWarningBrake_PR_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 3.
            /// </summary>
            public double OffsetWarningBrake_PR_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 4.
            /// </summary>
            public double OffsetWarningBrake_PR_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 5.
            /// </summary>
            public double OffsetWarningBrake_PR_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 6.
            /// </summary>
            public double OffsetWarningBrake_PR_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Warning offset of brake PR in speed class 7.
            /// </summary>
            public double OffsetWarningBrake_PR_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 1/2 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/1 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 2/3 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/2 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 3/4 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PA 4/3 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 1/2 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 1.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 2.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 3.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 4.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 5.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 6.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/1 in torque class 7.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of shift PR 2/3 in torque class 0.
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 0.
            /// </summary>
            public double OffsetErrorBrake_PA_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 1.
            /// </summary>
            public double OffsetErrorBrake_PA_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 2.
            /// </summary>
            public double OffsetErrorBrake_PA_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 3.
            /// </summary>
            public double OffsetErrorBrake_PA_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 4.
            /// </summary>
            public double OffsetErrorBrake_PA_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 5.
            /// </summary>
            public double OffsetErrorBrake_PA_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 6.
            /// </summary>
            public double OffsetErrorBrake_PA_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PA in speed class 7.
            /// </summary>
            public double OffsetErrorBrake_PA_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 0.
            /// </summary>
            public double OffsetErrorBrake_PR_M_0 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 1.
            /// </summary>
            public double OffsetErrorBrake_PR_M_1 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 2.
            /// </summary>
            public double OffsetErrorBrake_PR_M_2 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 3.
            /// </summary>
            public double OffsetErrorBrake_PR_M_3 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 4.
            /// </summary>
            public double OffsetErrorBrake_PR_M_4 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 5.
            /// </summary>
            public double OffsetErrorBrake_PR_M_5 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 6.
            /// </summary>
            public double OffsetErrorBrake_PR_M_6 { get; set; } = BasicLimits.LimitDIWAOffset;

            /// <summary>
            /// Error offset of brake PR in speed class 7.
            /// </summary>
            public double OffsetErrorBrake_PR_M_7 { get; set; } = BasicLimits.LimitDIWAOffset;
        }
    }
}
