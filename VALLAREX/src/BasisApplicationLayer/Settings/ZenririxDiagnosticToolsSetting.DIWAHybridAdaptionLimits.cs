/*
 * Stores one nested block of numeric settings: eight Limit values, plus long runs of Offset
 * values. Both are split into Warning and Error, Brake and Shift, and PA and PR. Every member is a
 * public auto-implemented double with no logic, so each value stays 0.0 until assigned and accepts
 * any double, including negative values, NaN and infinities. The offsets are grouped by Warning or
 * Error, then Brake or Shift, then PA or PR, and for Shift by a pair of digits such as 1_2. Each
 * Warning group lists PM_0 to PM_6, one KD, then NM_0 to NM_6. The class only holds these numbers
 * and does no comparison or combination of them itself.
 */
namespace VALLAREX.BasisApplicationLayer.Settings
{
    public partial class ZenririxDiagnosticToolsSetting
    {


        #region Config DIWAHybridAdaption
        public partial class DIWAHybridAdaption
        {
            /// <summary>
            /// The four Shift limits come as Warning and Error pairs, PA first and then PR. Nothing
            /// here enforces an order between a Warning value and its Error partner. For example,
            /// LimitShiftPAWarning = 5 with LimitShiftPAError = 3 is stored exactly as given.
            /// </summary>
            public double LimitShiftPAWarning { get; set; }
            public double LimitShiftPAError { get; set; }
            public double LimitShiftPRWarning { get; set; }
            public double LimitShiftPRError { get; set; }
            /// <summary>
            /// The Brake limits list PR before PA, the reverse of the Shift limits above. Reading
            /// them in declaration order does not give the same PA/PR sequence as the Shift limits,
            /// so refer to each one by its full name.
            /// </summary>
            public double LimitBrakePRWarning { get; set; }
            public double LimitBrakePRError { get; set; }
            /// <summary>
            /// Like every member here, this is a plain double. If NaN is stored, every &lt;, &gt;,
            /// &lt;= or &gt;= comparison against it evaluates to false, so a threshold check built
            /// on such a comparison never becomes true.
            /// </summary>
            public double LimitBrakePAWarning { get; set; }
            public double LimitBrakePAError { get; set; }

            /// <summary>
            /// This is the first offset group: Warning, Brake, PR, indices PM_0 through PM_6. Each
            /// index is its own property rather than an array element. Code that picks an entry by
            /// number has to map that number to a name, for instance index 4 to
            /// OffsetWarningBrake_PR_PM_4.
            /// </summary>
            public double OffsetWarningBrake_PR_PM_0 { get; set; }
            public double OffsetWarningBrake_PR_PM_1 { get; set; }
            public double OffsetWarningBrake_PR_PM_2 { get; set; }
            public double OffsetWarningBrake_PR_PM_3 { get; set; }
            public double OffsetWarningBrake_PR_PM_4 { get; set; }
            public double OffsetWarningBrake_PR_PM_5 { get; set; }
            public double OffsetWarningBrake_PR_PM_6 { get; set; }

            /// <summary>
            /// A single KD value sits between the PM run and the NM run of each Warning group. It
            /// has no index, so a group holds 7 + 1 + 7 = 15 values.
            /// </summary>
            public double OffsetWarningBrake_PR_KD { get; set; }

            /// <summary>
            /// NM_0 to NM_6 pair up with the PM indices one for one, but each is stored separately.
            /// Setting OffsetWarningBrake_PR_PM_2 leaves OffsetWarningBrake_PR_NM_2 unchanged, and
            /// both default to 0.0.
            /// </summary>
            public double OffsetWarningBrake_PR_NM_0 { get; set; }
            public double OffsetWarningBrake_PR_NM_1 { get; set; }
            public double OffsetWarningBrake_PR_NM_2 { get; set; }
            public double OffsetWarningBrake_PR_NM_3 { get; set; }
            public double OffsetWarningBrake_PR_NM_4 { get; set; }
            public double OffsetWarningBrake_PR_NM_5 { get; set; }
            public double OffsetWarningBrake_PR_NM_6 { get; set; }

            /// <summary>
            /// The PA Brake group repeats the PR Brake layout exactly, with PA in place of PR in
            /// each name. That adds another 15 Warning values, so the two Brake groups together
            /// hold 30.
            /// </summary>
            public double OffsetWarningBrake_PA_PM_0 { get; set; }
            public double OffsetWarningBrake_PA_PM_1 { get; set; }
            public double OffsetWarningBrake_PA_PM_2 { get; set; }
            public double OffsetWarningBrake_PA_PM_3 { get; set; }
            public double OffsetWarningBrake_PA_PM_4 { get; set; }
            public double OffsetWarningBrake_PA_PM_5 { get; set; }
            public double OffsetWarningBrake_PA_PM_6 { get; set; }

            /// <summary>
            /// This KD is independent of OffsetWarningBrake_PR_KD. Assigning one does not affect
            /// the other, even though they sit at the same position in their groups.
            /// </summary>
            public double OffsetWarningBrake_PA_KD { get; set; }

            /// <summary>
            /// These are the last Warning Brake values. The Shift groups that follow keep the same
            /// PM, KD, NM shape, but add a digit pair to the name.
            /// </summary>
            public double OffsetWarningBrake_PA_NM_0 { get; set; }
            public double OffsetWarningBrake_PA_NM_1 { get; set; }
            public double OffsetWarningBrake_PA_NM_2 { get; set; }
            public double OffsetWarningBrake_PA_NM_3 { get; set; }
            public double OffsetWarningBrake_PA_NM_4 { get; set; }
            public double OffsetWarningBrake_PA_NM_5 { get; set; }
            public double OffsetWarningBrake_PA_NM_6 { get; set; }

            /// <summary>
            /// Shift groups add a pair of digits after PA or PR. The pairs used are 1_2, 2_1, 2_3,
            /// 3_2, 3_4 and 4_3, and the order of the digits matters.
            /// OffsetWarningShift_PA_1_2_PM_0 and OffsetWarningShift_PA_2_1_PM_0 are separate
            /// properties that can hold different values.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_PM_0 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_1 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_2 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_3 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_4 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_5 { get; set; }
            public double OffsetWarningShift_PA_1_2_PM_6 { get; set; }

            /// <summary>
            /// There is one KD per digit pair and per order. The 1_2 group and the 2_1 group below
            /// therefore each carry their own KD.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_KD { get; set; }

            /// <summary>
            /// The NM run for PA 1_2 follows its KD, keeping the PM, KD, NM order used by the Brake
            /// groups above.
            /// </summary>
            public double OffsetWarningShift_PA_1_2_NM_0 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_1 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_2 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_3 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_4 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_5 { get; set; }
            public double OffsetWarningShift_PA_1_2_NM_6 { get; set; }

            /// <summary>
            /// The 2_1 group is the reverse order of the 1_2 group above and keeps the same
            /// 15-value layout.
            /// </summary>
            public double OffsetWarningShift_PA_2_1_PM_0 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_1 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_2 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_3 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_4 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_5 { get; set; }
            public double OffsetWarningShift_PA_2_1_PM_6 { get; set; }

            public double OffsetWarningShift_PA_2_1_KD { get; set; }

            public double OffsetWarningShift_PA_2_1_NM_0 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_1 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_2 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_3 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_4 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_5 { get; set; }
            public double OffsetWarningShift_PA_2_1_NM_6 { get; set; }

            /// <summary>
            /// The 2_3 group starts the middle pairs. The pairs only join neighbouring digits, so
            /// this declaration has no property for a pair such as 1_3 or 2_4.
            /// </summary>
            public double OffsetWarningShift_PA_2_3_PM_0 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_1 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_2 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_3 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_4 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_5 { get; set; }
            public double OffsetWarningShift_PA_2_3_PM_6 { get; set; }

            public double OffsetWarningShift_PA_2_3_KD { get; set; }

            public double OffsetWarningShift_PA_2_3_NM_0 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_1 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_2 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_3 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_4 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_5 { get; set; }
            public double OffsetWarningShift_PA_2_3_NM_6 { get; set; }

            /// <summary>
            /// The 3_2 group is the reverse of 2_3. As with 1_2 and 2_1, nothing keeps its values
            /// equal to or related to those of 2_3.
            /// </summary>
            public double OffsetWarningShift_PA_3_2_PM_0 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_1 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_2 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_3 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_4 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_5 { get; set; }
            public double OffsetWarningShift_PA_3_2_PM_6 { get; set; }

            public double OffsetWarningShift_PA_3_2_KD { get; set; }

            public double OffsetWarningShift_PA_3_2_NM_0 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_1 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_2 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_3 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_4 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_5 { get; set; }
            public double OffsetWarningShift_PA_3_2_NM_6 { get; set; }

            /// <summary>
            /// The 3_4 group is the highest ascending pair in the PA Warning Shift block.
            /// </summary>
            public double OffsetWarningShift_PA_3_4_PM_0 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_1 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_2 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_3 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_4 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_5 { get; set; }
            public double OffsetWarningShift_PA_3_4_PM_6 { get; set; }

            public double OffsetWarningShift_PA_3_4_KD { get; set; }

            public double OffsetWarningShift_PA_3_4_NM_0 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_1 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_2 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_3 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_4 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_5 { get; set; }
            public double OffsetWarningShift_PA_3_4_NM_6 { get; set; }

            /// <summary>
            /// The 4_3 group closes the PA Warning pairs. With six pairs of 15 values each, the PA
            /// Warning Shift block holds 6 × 15 = 90 properties.
            /// </summary>
            public double OffsetWarningShift_PA_4_3_PM_0 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_1 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_2 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_3 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_4 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_5 { get; set; }
            public double OffsetWarningShift_PA_4_3_PM_6 { get; set; }

            public double OffsetWarningShift_PA_4_3_KD { get; set; }

            public double OffsetWarningShift_PA_4_3_NM_0 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_1 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_2 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_3 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_4 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_5 { get; set; }
            public double OffsetWarningShift_PA_4_3_NM_6 { get; set; }

            /// <summary>
            /// The PR Warning Shift groups repeat the six PA pairs in the same order: 1_2, 2_1,
            /// 2_3, 3_2, 3_4, 4_3. Each name differs from its PA counterpart only in PR versus PA,
            /// such as OffsetWarningShift_PR_1_2_PM_0 against OffsetWarningShift_PA_1_2_PM_0.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_PM_0 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_1 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_2 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_3 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_4 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_5 { get; set; }
            public double OffsetWarningShift_PR_1_2_PM_6 { get; set; }

            /// <summary>
            /// The KD for PR 1_2 is stored apart from the PA 1_2 KD. Changing one side's KD leaves
            /// the other side's value as it was.
            /// </summary>
            public double OffsetWarningShift_PR_1_2_KD { get; set; }

            public double OffsetWarningShift_PR_1_2_NM_0 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_1 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_2 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_3 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_4 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_5 { get; set; }
            public double OffsetWarningShift_PR_1_2_NM_6 { get; set; }

            /// <summary>
            /// The PR 2_1 group mirrors the PA 2_1 group name for name, with PR in place of PA.
            /// </summary>
            public double OffsetWarningShift_PR_2_1_PM_0 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_1 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_2 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_3 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_4 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_5 { get; set; }
            public double OffsetWarningShift_PR_2_1_PM_6 { get; set; }

            public double OffsetWarningShift_PR_2_1_KD { get; set; }

            public double OffsetWarningShift_PR_2_1_NM_0 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_1 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_2 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_3 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_4 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_5 { get; set; }
            public double OffsetWarningShift_PR_2_1_NM_6 { get; set; }

            /// <summary>
            /// The PR 2_3 group begins the middle pairs for PR, in the same 15-value layout.
            /// </summary>
            public double OffsetWarningShift_PR_2_3_PM_0 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_1 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_2 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_3 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_4 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_5 { get; set; }
            public double OffsetWarningShift_PR_2_3_PM_6 { get; set; }

            public double OffsetWarningShift_PR_2_3_KD { get; set; }

            public double OffsetWarningShift_PR_2_3_NM_0 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_1 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_2 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_3 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_4 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_5 { get; set; }
            public double OffsetWarningShift_PR_2_3_NM_6 { get; set; }

            /// <summary>
            /// The PR 3_2 group is the reverse order of PR 2_3.
            /// </summary>
            public double OffsetWarningShift_PR_3_2_PM_0 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_1 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_2 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_3 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_4 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_5 { get; set; }
            public double OffsetWarningShift_PR_3_2_PM_6 { get; set; }

            public double OffsetWarningShift_PR_3_2_KD { get; set; }

            public double OffsetWarningShift_PR_3_2_NM_0 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_1 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_2 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_3 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_4 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_5 { get; set; }
            public double OffsetWarningShift_PR_3_2_NM_6 { get; set; }

            /// <summary>
            /// The PR 3_4 group keeps the same PM_0 to PM_6, KD, NM_0 to NM_6 sequence.
            /// </summary>
            public double OffsetWarningShift_PR_3_4_PM_0 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_1 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_2 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_3 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_4 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_5 { get; set; }
            public double OffsetWarningShift_PR_3_4_PM_6 { get; set; }

            public double OffsetWarningShift_PR_3_4_KD { get; set; }

            public double OffsetWarningShift_PR_3_4_NM_0 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_1 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_2 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_3 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_4 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_5 { get; set; }
            public double OffsetWarningShift_PR_3_4_NM_6 { get; set; }

            /// <summary>
            /// This is the last Warning group. Across the whole Warning set, 2 Brake groups plus 12
            /// Shift groups make 14 groups of 15 values, or 210 offset properties, alongside the 8
            /// Limit properties.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_PM_0 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_1 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_2 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_3 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_4 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_5 { get; set; }
            public double OffsetWarningShift_PR_4_3_PM_6 { get; set; }

            /// <summary>
            /// Like every KD, this value has no index, and it defaults to 0.0 until set.
            /// </summary>
            public double OffsetWarningShift_PR_4_3_KD { get; set; }

            public double OffsetWarningShift_PR_4_3_NM_0 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_1 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_2 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_3 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_4 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_5 { get; set; }
            public double OffsetWarningShift_PR_4_3_NM_6 { get; set; }


            /// <summary>
            /// The Error offsets start here. They reuse the Warning naming with OffsetError in
            /// place of OffsetWarning, in the same order: Brake PR, Brake PA, then the Shift PA
            /// pairs and the Shift PR pairs. Warning and Error values are separate properties, and
            /// nothing here ties OffsetErrorBrake_PR_PM_0 to OffsetWarningBrake_PR_PM_0.
            /// </summary>
            public double OffsetErrorBrake_PR_PM_0 { get; set; }
            public double OffsetErrorBrake_PR_PM_1 { get; set; }
            public double OffsetErrorBrake_PR_PM_2 { get; set; }
            public double OffsetErrorBrake_PR_PM_3 { get; set; }
            public double OffsetErrorBrake_PR_PM_4 { get; set; }
            public double OffsetErrorBrake_PR_PM_5 { get; set; }
            public double OffsetErrorBrake_PR_PM_6 { get; set; }

            /// <summary>
            /// This is the Error counterpart of OffsetWarningBrake_PR_KD, set independently of it.
            /// </summary>
            public double OffsetErrorBrake_PR_KD { get; set; }

            /// <summary>
            /// The Error NM run for Brake PR keeps the 0 to 6 indexing used by the Warning groups.
            /// </summary>
            public double OffsetErrorBrake_PR_NM_0 { get; set; }
            public double OffsetErrorBrake_PR_NM_1 { get; set; }
            public double OffsetErrorBrake_PR_NM_2 { get; set; }
            public double OffsetErrorBrake_PR_NM_3 { get; set; }
            public double OffsetErrorBrake_PR_NM_4 { get; set; }
            public double OffsetErrorBrake_PR_NM_5 { get; set; }
            public double OffsetErrorBrake_PR_NM_6 { get; set; }

            /// <summary>
            /// The Error Brake PA group matches the Warning Brake PA layout.
            /// </summary>
            public double OffsetErrorBrake_PA_PM_0 { get; set; }
            public double OffsetErrorBrake_PA_PM_1 { get; set; }
            public double OffsetErrorBrake_PA_PM_2 { get; set; }
            public double OffsetErrorBrake_PA_PM_3 { get; set; }
            public double OffsetErrorBrake_PA_PM_4 { get; set; }
            public double OffsetErrorBrake_PA_PM_5 { get; set; }
            public double OffsetErrorBrake_PA_PM_6 { get; set; }

            public double OffsetErrorBrake_PA_KD { get; set; }

            /// <summary>
            /// The Error Brake PA NM values end the Error Brake groups. The Error Shift groups
            /// follow in the same pair order as the Warning ones.
            /// </summary>
            public double OffsetErrorBrake_PA_NM_0 { get; set; }
            public double OffsetErrorBrake_PA_NM_1 { get; set; }
            public double OffsetErrorBrake_PA_NM_2 { get; set; }
            public double OffsetErrorBrake_PA_NM_3 { get; set; }
            public double OffsetErrorBrake_PA_NM_4 { get; set; }
            public double OffsetErrorBrake_PA_NM_5 { get; set; }
            public double OffsetErrorBrake_PA_NM_6 { get; set; }

            /// <summary>
            /// The Error Shift groups for PA start with pair 1_2, just as the Warning Shift block
            /// did.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_PM_0 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_1 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_2 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_3 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_4 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_5 { get; set; }
            public double OffsetErrorShift_PA_1_2_PM_6 { get; set; }

            /// <summary>
            /// This Error KD for PA 1_2 is distinct from OffsetWarningShift_PA_1_2_KD.
            /// </summary>
            public double OffsetErrorShift_PA_1_2_KD { get; set; }

            public double OffsetErrorShift_PA_1_2_NM_0 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_1 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_2 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_3 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_4 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_5 { get; set; }
            public double OffsetErrorShift_PA_1_2_NM_6 { get; set; }

            /// <summary>
            /// The Error PA 2_1 group is the reverse order of Error PA 1_2, stored separately.
            /// </summary>
            public double OffsetErrorShift_PA_2_1_PM_0 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_1 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_2 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_3 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_4 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_5 { get; set; }
            public double OffsetErrorShift_PA_2_1_PM_6 { get; set; }

            public double OffsetErrorShift_PA_2_1_KD { get; set; }

            public double OffsetErrorShift_PA_2_1_NM_0 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_1 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_2 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_3 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_4 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_5 { get; set; }
            public double OffsetErrorShift_PA_2_1_NM_6 { get; set; }

            /// <summary>
            /// Error PA 2_3 continues the same PA pair sequence.
            /// </summary>
            public double OffsetErrorShift_PA_2_3_PM_0 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_1 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_2 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_3 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_4 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_5 { get; set; }
            public double OffsetErrorShift_PA_2_3_PM_6 { get; set; }

            public double OffsetErrorShift_PA_2_3_KD { get; set; }

            public double OffsetErrorShift_PA_2_3_NM_0 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_1 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_2 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_3 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_4 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_5 { get; set; }
            public double OffsetErrorShift_PA_2_3_NM_6 { get; set; }

            /// <summary>
            /// Error PA 3_2 is the reverse order of Error PA 2_3.
            /// </summary>
            public double OffsetErrorShift_PA_3_2_PM_0 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_1 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_2 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_3 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_4 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_5 { get; set; }
            public double OffsetErrorShift_PA_3_2_PM_6 { get; set; }

            public double OffsetErrorShift_PA_3_2_KD { get; set; }

            public double OffsetErrorShift_PA_3_2_NM_0 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_1 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_2 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_3 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_4 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_5 { get; set; }
            public double OffsetErrorShift_PA_3_2_NM_6 { get; set; }

            /// <summary>
            /// Error PA 3_4 keeps the PM, KD, NM layout.
            /// </summary>
            public double OffsetErrorShift_PA_3_4_PM_0 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_1 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_2 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_3 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_4 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_5 { get; set; }
            public double OffsetErrorShift_PA_3_4_PM_6 { get; set; }

            public double OffsetErrorShift_PA_3_4_KD { get; set; }

            public double OffsetErrorShift_PA_3_4_NM_0 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_1 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_2 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_3 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_4 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_5 { get; set; }
            public double OffsetErrorShift_PA_3_4_NM_6 { get; set; }

            /// <summary>
            /// Error PA 4_3 closes the PA pairs for Error, matching the last Warning PA pair.
            /// </summary>
            public double OffsetErrorShift_PA_4_3_PM_0 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_1 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_2 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_3 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_4 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_5 { get; set; }
            public double OffsetErrorShift_PA_4_3_PM_6 { get; set; }

            public double OffsetErrorShift_PA_4_3_KD { get; set; }

            public double OffsetErrorShift_PA_4_3_NM_0 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_1 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_2 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_3 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_4 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_5 { get; set; }
            public double OffsetErrorShift_PA_4_3_NM_6 { get; set; }

            /// <summary>
            /// The Error Shift groups for PR begin here, again with pair 1_2 and PR in place of PA.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_PM_0 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_1 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_2 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_3 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_4 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_5 { get; set; }
            public double OffsetErrorShift_PR_1_2_PM_6 { get; set; }

            /// <summary>
            /// This Error KD for PR 1_2 stands apart from the Warning KD of the same pair.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_KD { get; set; }

            /// <summary>
            /// The Error PR 1_2 NM run keeps the 0 to 6 indexing used throughout.
            /// </summary>
            public double OffsetErrorShift_PR_1_2_NM_0 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_1 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_2 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_3 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_4 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_5 { get; set; }
            public double OffsetErrorShift_PR_1_2_NM_6 { get; set; }

            /// <summary>
            /// Error PR 2_1 is the reverse order of Error PR 1_2, so the digit order again selects
            /// a different property.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_PM_0 { get; set; }
            public double OffsetErrorShift_PR_2_1_PM_1 { get; set; }
            /// <summary>
            /// Like every member above, this is a public double with a setter. Any code holding a
            /// reference to the same instance sees a change made through it.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_PM_2 { get; set; }
        }
        #endregion
    }
}
