/*
 * Sets the starting values of a DIWAHybridAdaption settings object in its parameterless
 * constructor. Eight limits come first, each read from its own static member of BasicLimits. Then
 * come 420 offsets, Warning and Error, all read from the one member BasicLimits.LimitDIWAOffset,
 * followed by 210 EvalutateState flags set to literal true or false. Offsets and flags share one
 * grid of fourteen groups: Brake PR and PA, then Shift PA and PR for the transitions 1_2, 2_1,
 * 2_3, 3_2, 3_4 and 4_3, each group holding PM_0 to PM_6, one KD and NM_0 to NM_6. Only 20 flags
 * start true, all of them in PM slots of PR groups. No assignment reads another member of this
 * instance, so the order of the steps does not change any value assigned.
 */
#region using
using System.Xml.Serialization;
using System.Windows.Forms;
using VALLAREX.DiagnosticLayer.AdaptionData;
#endregion
namespace VALLAREX.BasisApplicationLayer.Settings {
    public partial class ZenririxDiagnosticToolsSetting {
        public partial class DIWAHybridAdaption {
            /// <summary>
            /// Public and parameterless, which is the constructor shape XmlSerializer needs in
            /// order to create an instance. It makes 8 + 420 + 210 = 638 assignments in three
            /// passes: limits, then offsets, then evaluation flags. This constructor gives no start
            /// value to a grid member that has no line here. A slot added to the grid therefore
            /// needs its own line, in the matching group and at the matching position, in every
            /// pass that covers it.
            /// </summary>
            public DIWAHybridAdaption()
            {
                // Each limit reads the BasicLimits member whose name is its own with DIWA inserted
                // after Limit; for example, LimitShiftPAWarning takes LimitDIWAShiftPAWarning.
                // Keeping that one-to-one pairing stops a Warning limit from picking up an Error
                // source, or a PA limit from picking up a PR source, when these lines are copied
                // or reordered.
                LimitShiftPAWarning = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAShiftPAWarning; ;
                // The Warning and Error values of the PA Shift case come from two separate
                // members. This constructor neither sets nor checks any relation between them,
                // such as the Error limit lying beyond the Warning limit, so the object starts
                // with whatever the two sources hold.
                LimitShiftPAError = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAShiftPAError;
                // The PR Shift pair reads two further members, so the PA and PR Shift cases can
                // start with different thresholds. Every offset below, by contrast, starts from a
                // single shared member whatever its case.
                LimitShiftPRWarning = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAShiftPRWarning;
                LimitShiftPRError = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAShiftPRError;
                // The Brake limits list PR before PA, which reverses the Shift limits above; the
                // Brake offset and flag groups further down also put PR first. Each line only
                // reads a static member, so swapping these lines changes no value.
                LimitBrakePRWarning = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWABrakePRWarning;
                LimitBrakePRError = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWABrakePRError;
                // The PA Brake limits again use one Warning member and one Error member each,
                // which brings the number of distinct BasicLimits sources for limits to eight.
                LimitBrakePAWarning = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWABrakePAWarning;
                // Last of the eight limits. No offset or flag below reads any of these eight
                // members, so changing a limit source alters only these eight assignments and
                // leaves the 630 later ones as they are.
                LimitBrakePAError = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWABrakePAError;
                #region Initialisierung Warning Brake PR PM 0 - 6
                // Start of the Warning offset table: 210 lines in a fixed group order. Each of
                // them, like each Error offset later, reads BasicLimits.LimitDIWAOffset, so right
                // after construction all 420 offsets hold the same value. To give one slot a
                // different start value, its own line has to name a different source.
                OffsetWarningBrake_PR_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // PM indices run from 0 to 6, so each group has seven PM members. Counting the
                // table from 1, entry = index + 1 inside the first group, which makes
                // OffsetWarningBrake_PR_PM_3 entry 4.
                OffsetWarningBrake_PR_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // PM_6 closes the run at entry 7. No group in this constructor has a PM_7, so
                // every PM run has exactly seven members.
                OffsetWarningBrake_PR_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning Brake PR KD
                // KD is a single slot with no index, always placed between PM_6 and NM_0. Here it
                // is entry 8, so each group totals 7 + 1 + 7 = 15 offsets, and group g, counted
                // from 0, begins at entry 15g + 1.
                OffsetWarningBrake_PR_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning Brake PR NM 0 - 6
                // NM mirrors PM, with indices 0 to 6 at entries 9 to 15 of a group, so entry = 15g
                // + index + 9. PM_n and NM_n of one group start equal because both read
                // LimitDIWAOffset.
                OffsetWarningBrake_PR_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PR_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Entry 15 ends Brake PR. Checking with the formula: group 0, NM_6 gives 0 × 15 +
                // 6 + 9 = 15.
                OffsetWarningBrake_PR_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning Brake PA PM 0 - 6
                // Brake PA is group 1, entries 16 to 30, laid out slot for slot like Brake PR. Its
                // members are separate from those of Brake PR, even though all of them start from
                // the same LimitDIWAOffset.
                OffsetWarningBrake_PA_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning Brake PA KD
                // Brake PA KD is entry 23 (1 × 15 + 8), the second of the 14 KD offsets in this
                // table.
                OffsetWarningBrake_PA_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning Brake PA NM 0 - 6
                // Brake PA NM run, entries 24 to 30.
                OffsetWarningBrake_PA_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningBrake_PA_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Entry 30 ends the Brake part. The 180 entries after it, 12 groups of 15, all
                // belong to Shift groups.
                OffsetWarningBrake_PA_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_1_2 PM 0 - 6
                // The first Shift group, PA_1_2, is group 2 with entries 31 to 45. Shift groups
                // follow the order 1_2, 2_1, 2_3, 3_2, 3_4, 4_3, with all six for PA coming before
                // all six for PR. Only the pairs 1 and 2, 2 and 3, and 3 and 4 occur, each in both
                // directions.
                OffsetWarningShift_PA_1_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // PM_6 of PA_1_2 is entry 2 × 15 + 6 + 1 = 37.
                OffsetWarningShift_PA_1_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_1_2 KD
                // PA_1_2 KD is entry 38. KD carries no index, so the name alone picks the slot.
                OffsetWarningShift_PA_1_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_1_2 NM 0 - 6
                // NM run of PA_1_2: NM_0 is 2 × 15 + 0 + 9 = 39, and NM_6 is 45.
                OffsetWarningShift_PA_1_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_1_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Entry 45 ends PA_1_2. The next group, 2_1, is its reverse and holds 15 members
                // of its own rather than sharing these.
                OffsetWarningShift_PA_1_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_1 PM 0 - 6
                // PA_2_1 is group 3, entries 46 to 60. PA_1_2 PM_0 and PA_2_1 PM_0 are two
                // distinct members that start with the same value.
                OffsetWarningShift_PA_2_1_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_1 KD
                // PA_2_1 KD is entry 53 = 3 × 15 + 8.
                OffsetWarningShift_PA_2_1_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_1 NM 0 - 6
                // NM run of PA_2_1, entries 54 to 60, which closes the first direction pair, 1_2
                // and 2_1.
                OffsetWarningShift_PA_2_1_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_1_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_3 PM 0 - 6
                // PA_2_3 is group 4, entries 61 to 75, and opens the second direction pair.
                OffsetWarningShift_PA_2_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_3 KD
                // PA_2_3 KD is entry 68 = 4 × 15 + 8.
                OffsetWarningShift_PA_2_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_2_3 NM 0 - 6
                // NM run of PA_2_3, entries 69 to 75.
                OffsetWarningShift_PA_2_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_2_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_2 PM 0 - 6
                // PA_3_2 is group 5, entries 76 to 90. It is the reverse of PA_2_3, with members
                // of its own.
                OffsetWarningShift_PA_3_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_2 KD
                // PA_3_2 KD is entry 83 = 5 × 15 + 8.
                OffsetWarningShift_PA_3_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_2 NM 0 - 6
                // NM run of PA_3_2, entries 84 to 90. After it, four of the six PA Shift groups,
                // 60 entries in all, are set.
                OffsetWarningShift_PA_3_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_4 PM 0 - 6
                // PA_3_4 is group 6, entries 91 to 105. The pair 3_4 and 4_3 closes each six-group
                // Shift list.
                OffsetWarningShift_PA_3_4_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_4 KD
                // PA_3_4 KD is entry 98 = 6 × 15 + 8.
                OffsetWarningShift_PA_3_4_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_3_4 NM 0 - 6
                // NM run of PA_3_4, entries 99 to 105.
                OffsetWarningShift_PA_3_4_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_3_4_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_4_3 PM 0 - 6
                // PA_4_3 is group 7, entries 106 to 120, the last PA Shift group.
                OffsetWarningShift_PA_4_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_4_3 KD
                // PA_4_3 KD is entry 113 = 7 × 15 + 8.
                OffsetWarningShift_PA_4_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PA_4_3 NM 0 - 6
                // NM run of PA_4_3, entries 114 to 120.
                OffsetWarningShift_PA_4_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PA_4_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Entry 120 ends the PA Shift block of 6 × 15 = 90 offsets. Together with the 30
                // Brake entries, 120 of the 210 Warning offsets are now set.
                OffsetWarningShift_PA_4_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_1_2 PM 0 - 6
                // PR_1_2 is group 8, entries 121 to 135. The PR Shift block repeats the PA block
                // slot for slot, and each name differs from its PA twin only in PR. Entry k here
                // therefore matches PA entry k − 90; for example, 121 matches 31.
                OffsetWarningShift_PR_1_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_1_2 KD
                // PR_1_2 KD is entry 128 = 8 × 15 + 8.
                OffsetWarningShift_PR_1_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_1_2 NM 0 - 6
                // NM run of PR_1_2, entries 129 to 135.
                OffsetWarningShift_PR_1_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_1_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_1 PM 0 - 6
                // PR_2_1 is group 9, entries 136 to 150, matching PA_2_1 at 46 to 60.
                OffsetWarningShift_PR_2_1_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_1 KD
                // PR_2_1 KD is entry 143 = 9 × 15 + 8.
                OffsetWarningShift_PR_2_1_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_1 NM 0 - 6
                // NM run of PR_2_1, entries 144 to 150.
                OffsetWarningShift_PR_2_1_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_1_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_3 PM 0 - 6
                // PR_2_3 is group 10, entries 151 to 165.
                OffsetWarningShift_PR_2_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_3 KD
                // PR_2_3 KD is entry 158 = 10 × 15 + 8.
                OffsetWarningShift_PR_2_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_2_3 NM 0 - 6
                // NM run of PR_2_3, entries 159 to 165.
                OffsetWarningShift_PR_2_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_2_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_2 PM 0 - 6
                // PR_3_2 is group 11, entries 166 to 180.
                OffsetWarningShift_PR_3_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_2 KD
                // PR_3_2 KD is entry 173 = 11 × 15 + 8.
                OffsetWarningShift_PR_3_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_2 NM 0 - 6
                // NM run of PR_3_2, entries 174 to 180.
                OffsetWarningShift_PR_3_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_4 PM 0 - 6
                // PR_3_4 is group 12, entries 181 to 195.
                OffsetWarningShift_PR_3_4_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_4 KD
                // PR_3_4 KD is entry 188 = 12 × 15 + 8.
                OffsetWarningShift_PR_3_4_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_3_4 NM 0 - 6
                // NM run of PR_3_4. As a worked check of the group formula, NM_2 is 12 × 15 + 2 +
                // 9 = 191, the third line of this run, which starts at 189.
                OffsetWarningShift_PR_3_4_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_3_4_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_4_3 PM 0 - 6
                // PR_4_3 is group 13, the last group, with entries 196 to 210.
                OffsetWarningShift_PR_4_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_4_3 KD
                // PR_4_3 KD is entry 203, the 14th and last KD Warning offset.
                OffsetWarningShift_PR_4_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Warning PR_4_3 NM 0 - 6
                // NM run of PR_4_3, entries 204 to 210.
                OffsetWarningShift_PR_4_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetWarningShift_PR_4_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Entry 210 closes the Warning table of 14 groups × 15 slots. The Error table
                // below uses the same 210 names, with Warning replaced by Error, in the same
                // order. Counting both tables together, Error entry k therefore sits 210 lines
                // after Warning entry k.
                OffsetWarningShift_PR_4_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PR PM 0 - 6
                // Error table, group 0, Error entries 1 to 15. Each Error offset reads the same
                // LimitDIWAOffset as its Warning twin; for example, OffsetWarningBrake_PR_PM_0 and
                // OffsetErrorBrake_PR_PM_0. After construction, the Warning and Error thresholds
                // of each slot are therefore equal. The eight limits at the top differ here,
                // because their Warning and Error values come from separate members.
                OffsetErrorBrake_PR_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // PM_6 of Error Brake PR is Error entry 7, or entry 217 counting both tables.
                OffsetErrorBrake_PR_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PR KD
                // Error Brake PR KD is Error entry 8. Counting both tables it is entry 218, 210
                // after its Warning twin at entry 8.
                OffsetErrorBrake_PR_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PR NM 0 - 6
                // NM run of Error Brake PR, Error entries 9 to 15.
                OffsetErrorBrake_PR_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PR_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PA PM 0 - 6
                // Error Brake PA is group 1: Error entries 16 to 30, or 226 to 240 counting both
                // tables.
                OffsetErrorBrake_PA_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PA KD
                // Error Brake PA KD is Error entry 23 = 1 × 15 + 8.
                OffsetErrorBrake_PA_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error Brake PA NM 0 - 6
                // NM run of Error Brake PA. Its NM_6, at Error entry 30, ends the 30 Error Brake
                // offsets.
                OffsetErrorBrake_PA_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorBrake_PA_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_1_2 PM 0 - 6
                // The Error Shift block starts with PA_1_2, group 2, Error entries 31 to 45. It
                // uses the same transition order as the Warning Shift block, so the group formula
                // 15g + slot holds for both tables alike.
                OffsetErrorShift_PA_1_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_1_2 KD
                // Error PA_1_2 KD is Error entry 38.
                OffsetErrorShift_PA_1_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_1_2 NM 0 - 6
                // NM run of Error PA_1_2, Error entries 39 to 45.
                OffsetErrorShift_PA_1_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_1_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_1 PM 0 - 6
                // Error PA_2_1 is group 3: Error entries 46 to 60, or 256 to 270 counting both
                // tables.
                OffsetErrorShift_PA_2_1_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_1 KD
                // Error PA_2_1 KD is Error entry 53.
                OffsetErrorShift_PA_2_1_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_1 NM 0 - 6
                // NM run of Error PA_2_1, Error entries 54 to 60.
                OffsetErrorShift_PA_2_1_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_1_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_3 PM 0 - 6
                // Error PA_2_3 is group 4, Error entries 61 to 75.
                OffsetErrorShift_PA_2_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_3 KD
                // Error PA_2_3 KD is Error entry 68, or 278 counting both tables.
                OffsetErrorShift_PA_2_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_2_3 NM 0 - 6
                // NM run of Error PA_2_3, Error entries 69 to 75.
                OffsetErrorShift_PA_2_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_2_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_2 PM 0 - 6
                // Error PA_3_2 is group 5, Error entries 76 to 90.
                OffsetErrorShift_PA_3_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_2 KD
                // Error PA_3_2 KD is Error entry 83 = 5 × 15 + 8.
                OffsetErrorShift_PA_3_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_2 NM 0 - 6
                // NM run of Error PA_3_2, Error entries 84 to 90.
                OffsetErrorShift_PA_3_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_4 PM 0 - 6
                // Error PA_3_4 is group 6, Error entries 91 to 105.
                OffsetErrorShift_PA_3_4_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_4 KD
                // Error PA_3_4 KD is Error entry 98.
                OffsetErrorShift_PA_3_4_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_3_4 NM 0 - 6
                // NM run of Error PA_3_4, Error entries 99 to 105.
                OffsetErrorShift_PA_3_4_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_3_4_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_4_3 PM 0 - 6
                // Error PA_4_3 is group 7, Error entries 106 to 120, the last of the six PA
                // groups.
                OffsetErrorShift_PA_4_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_4_3 KD
                // Error PA_4_3 KD is Error entry 113.
                OffsetErrorShift_PA_4_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PA_4_3 NM 0 - 6
                // NM run of Error PA_4_3, Error entries 114 to 120.
                OffsetErrorShift_PA_4_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PA_4_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Error entry 120 ends the Error PA Shift block. At this point 120 of the 210
                // Error offsets, and 330 of all 420 offsets, are set.
                OffsetErrorShift_PA_4_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_1_2 PM 0 - 6
                // Error PR_1_2 is group 8, Error entries 121 to 135. As in the Warning table, each
                // PR name matches a PA name 90 entries earlier.
                OffsetErrorShift_PR_1_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_1_2 KD
                // Error PR_1_2 KD is Error entry 128 = 8 × 15 + 8.
                OffsetErrorShift_PR_1_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_1_2 NM 0 - 6
                // NM run of Error PR_1_2, Error entries 129 to 135.
                OffsetErrorShift_PR_1_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_1_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_1 PM 0 - 6
                // Error PR_2_1 is group 9, Error entries 136 to 150.
                OffsetErrorShift_PR_2_1_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_1 KD
                // Error PR_2_1 KD is Error entry 143.
                OffsetErrorShift_PR_2_1_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_1 NM 0 - 6
                // NM run of Error PR_2_1, Error entries 144 to 150.
                OffsetErrorShift_PR_2_1_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_1_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_3 PM 0 - 6
                // Error PR_2_3 is group 10, Error entries 151 to 165.
                OffsetErrorShift_PR_2_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_3 KD
                // Error PR_2_3 KD is Error entry 158 = 10 × 15 + 8.
                OffsetErrorShift_PR_2_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_2_3 NM 0 - 6
                // NM run of Error PR_2_3, Error entries 159 to 165.
                OffsetErrorShift_PR_2_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_2_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_2 PM 0 - 6
                // Error PR_3_2 is group 11, Error entries 166 to 180.
                OffsetErrorShift_PR_3_2_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_2 KD
                // Error PR_3_2 KD is Error entry 173.
                OffsetErrorShift_PR_3_2_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_2 NM 0 - 6
                // NM run of Error PR_3_2, Error entries 174 to 180.
                OffsetErrorShift_PR_3_2_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_2_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_4 PM 0 - 6
                // Error PR_3_4 is group 12, Error entries 181 to 195.
                OffsetErrorShift_PR_3_4_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_4 KD
                // Error PR_3_4 KD is Error entry 188.
                OffsetErrorShift_PR_3_4_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_3_4 NM 0 - 6
                // NM run of Error PR_3_4, Error entries 189 to 195.
                OffsetErrorShift_PR_3_4_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_3_4_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_4_3 PM 0 - 6
                // Error PR_4_3 is group 13, Error entries 196 to 210.
                OffsetErrorShift_PR_4_3_PM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_PM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_4_3 KD
                // Error PR_4_3 KD is Error entry 203, or entry 413 counting both tables.
                OffsetErrorShift_PR_4_3_KD = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung Error PR_4_3 NM 0 - 6
                // NM run of Error PR_4_3, Error entries 204 to 210.
                OffsetErrorShift_PR_4_3_NM_0 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_NM_1 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_NM_2 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_NM_3 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_NM_4 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                OffsetErrorShift_PR_4_3_NM_5 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                // Error entry 210, entry 420 counting both tables, is the last offset. From here
                // on only literal bool values are assigned, and BasicLimits is not read again.
                OffsetErrorShift_PR_4_3_NM_6 = VALLAREX.DiagnosticLayer.AdaptionData.BasicLimits.LimitDIWAOffset;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Bremsen PR
                // The flag grid has 210 entries, one per slot, in the same group order as each
                // offset table. Flag k therefore shares its group and slot with Warning entry k
                // and Error entry k; for example, EvalutateStateBrake_PR_PM_0 pairs with
                // OffsetWarningBrake_PR_PM_0. Flags are literal values, not read from BasicLimits.
                // In Brake PR, PM_0 starts false while PM_1 to PM_6 start true.
                EvalutateStateBrake_PR_PM_0 = false;
                // PM_1, at flag entry 2, is the first true flag of the grid. Brake PR PM_1 to PM_6
                // are 6 true flags, the only true ones among the 30 Brake flags.
                EvalutateStateBrake_PR_PM_1 = true;
                EvalutateStateBrake_PR_PM_2 = true;
                EvalutateStateBrake_PR_PM_3 = true;
                EvalutateStateBrake_PR_PM_4 = true;
                EvalutateStateBrake_PR_PM_5 = true;
                // Flag entry 7 ends the true run of Brake PR, leaving 6 of its 15 flags true.
                EvalutateStateBrake_PR_PM_6 = true;
                #endregion
                #region Initialisierung E1_2 KD  Bremsen PR
                // The KD flag of Brake PR is false, as are all 14 KD flags in the grid.
                EvalutateStateBrake_PR_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Bremsen PR
                // All Brake PR NM flags are false. No NM flag in any group starts true, so only PM
                // slots carry a true start value.
                EvalutateStateBrake_PR_NM_0 = false;
                EvalutateStateBrake_PR_NM_1 = false;
                EvalutateStateBrake_PR_NM_2 = false;
                EvalutateStateBrake_PR_NM_3 = false;
                EvalutateStateBrake_PR_NM_4 = false;
                EvalutateStateBrake_PR_NM_5 = false;
                EvalutateStateBrake_PR_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Bremsen PA
                // Brake PA flags, entries 16 to 30, are all false, although the matching Brake PA
                // offsets above were all given LimitDIWAOffset. False equals the C# default for
                // bool, yet each flag is written out, so all 210 start values are listed here.
                EvalutateStateBrake_PA_PM_0 = false;
                EvalutateStateBrake_PA_PM_1 = false;
                EvalutateStateBrake_PA_PM_2 = false;
                EvalutateStateBrake_PA_PM_3 = false;
                EvalutateStateBrake_PA_PM_4 = false;
                EvalutateStateBrake_PA_PM_5 = false;
                EvalutateStateBrake_PA_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Bremsen PA
                // Brake PA KD flag, entry 23, is false.
                EvalutateStateBrake_PA_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Bremsen PA
                // Brake PA NM flags, entries 24 to 30, are false, which closes the Brake part of
                // the grid with 6 of 30 flags true.
                EvalutateStateBrake_PA_NM_0 = false;
                EvalutateStateBrake_PA_NM_1 = false;
                EvalutateStateBrake_PA_NM_2 = false;
                EvalutateStateBrake_PA_NM_3 = false;
                EvalutateStateBrake_PA_NM_4 = false;
                EvalutateStateBrake_PA_NM_5 = false;
                EvalutateStateBrake_PA_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_1_2
                // The Shift PA flags begin here: groups 2 to 7, entries 31 to 120. All 90 of them
                // start false, so every true flag lies in either the Brake PR group or a Shift PR
                // group.
                EvalutateStateShift_PA_1_2_PM_0 = false;
                EvalutateStateShift_PA_1_2_PM_1 = false;
                EvalutateStateShift_PA_1_2_PM_2 = false;
                EvalutateStateShift_PA_1_2_PM_3 = false;
                EvalutateStateShift_PA_1_2_PM_4 = false;
                EvalutateStateShift_PA_1_2_PM_5 = false;
                EvalutateStateShift_PA_1_2_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_1_2
                // PA_1_2 KD flag, entry 38, is false.
                EvalutateStateShift_PA_1_2_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_1_2
                // PA_1_2 NM flags, entries 39 to 45, are false.
                EvalutateStateShift_PA_1_2_NM_0 = false;
                EvalutateStateShift_PA_1_2_NM_1 = false;
                EvalutateStateShift_PA_1_2_NM_2 = false;
                EvalutateStateShift_PA_1_2_NM_3 = false;
                EvalutateStateShift_PA_1_2_NM_4 = false;
                EvalutateStateShift_PA_1_2_NM_5 = false;
                EvalutateStateShift_PA_1_2_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_2_1
                // PA_2_1 flags, entries 46 to 60, are all false. The PA groups show no difference
                // between a transition and its reverse, unlike the PR groups further down.
                EvalutateStateShift_PA_2_1_PM_0 = false;
                EvalutateStateShift_PA_2_1_PM_1 = false;
                EvalutateStateShift_PA_2_1_PM_2 = false;
                EvalutateStateShift_PA_2_1_PM_3 = false;
                EvalutateStateShift_PA_2_1_PM_4 = false;
                EvalutateStateShift_PA_2_1_PM_5 = false;
                EvalutateStateShift_PA_2_1_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_2_1
                EvalutateStateShift_PA_2_1_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_2_1
                // PA_2_1 NM flags, entries 54 to 60, are false.
                EvalutateStateShift_PA_2_1_NM_0 = false;
                EvalutateStateShift_PA_2_1_NM_1 = false;
                EvalutateStateShift_PA_2_1_NM_2 = false;
                EvalutateStateShift_PA_2_1_NM_3 = false;
                EvalutateStateShift_PA_2_1_NM_4 = false;
                EvalutateStateShift_PA_2_1_NM_5 = false;
                EvalutateStateShift_PA_2_1_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_2_3
                // PA_2_3 flags, entries 61 to 75, are all false.
                EvalutateStateShift_PA_2_3_PM_0 = false;
                EvalutateStateShift_PA_2_3_PM_1 = false;
                EvalutateStateShift_PA_2_3_PM_2 = false;
                EvalutateStateShift_PA_2_3_PM_3 = false;
                EvalutateStateShift_PA_2_3_PM_4 = false;
                EvalutateStateShift_PA_2_3_PM_5 = false;
                EvalutateStateShift_PA_2_3_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_2_3
                EvalutateStateShift_PA_2_3_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_2_3
                // PA_2_3 NM flags, entries 69 to 75, are false.
                EvalutateStateShift_PA_2_3_NM_0 = false;
                EvalutateStateShift_PA_2_3_NM_1 = false;
                EvalutateStateShift_PA_2_3_NM_2 = false;
                EvalutateStateShift_PA_2_3_NM_3 = false;
                EvalutateStateShift_PA_2_3_NM_4 = false;
                EvalutateStateShift_PA_2_3_NM_5 = false;
                EvalutateStateShift_PA_2_3_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_3_2
                // PA_3_2 flags, entries 76 to 90, are all false.
                EvalutateStateShift_PA_3_2_PM_0 = false;
                EvalutateStateShift_PA_3_2_PM_1 = false;
                EvalutateStateShift_PA_3_2_PM_2 = false;
                EvalutateStateShift_PA_3_2_PM_3 = false;
                EvalutateStateShift_PA_3_2_PM_4 = false;
                EvalutateStateShift_PA_3_2_PM_5 = false;
                EvalutateStateShift_PA_3_2_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_3_2
                EvalutateStateShift_PA_3_2_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_3_2
                // PA_3_2 NM flags, entries 84 to 90, are false.
                EvalutateStateShift_PA_3_2_NM_0 = false;
                EvalutateStateShift_PA_3_2_NM_1 = false;
                EvalutateStateShift_PA_3_2_NM_2 = false;
                EvalutateStateShift_PA_3_2_NM_3 = false;
                EvalutateStateShift_PA_3_2_NM_4 = false;
                EvalutateStateShift_PA_3_2_NM_5 = false;
                EvalutateStateShift_PA_3_2_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_3_4
                // PA_3_4 flags, entries 91 to 105, are all false.
                EvalutateStateShift_PA_3_4_PM_0 = false;
                EvalutateStateShift_PA_3_4_PM_1 = false;
                EvalutateStateShift_PA_3_4_PM_2 = false;
                EvalutateStateShift_PA_3_4_PM_3 = false;
                EvalutateStateShift_PA_3_4_PM_4 = false;
                EvalutateStateShift_PA_3_4_PM_5 = false;
                EvalutateStateShift_PA_3_4_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_3_4
                EvalutateStateShift_PA_3_4_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_3_4
                // PA_3_4 NM flags, entries 99 to 105, are false.
                EvalutateStateShift_PA_3_4_NM_0 = false;
                EvalutateStateShift_PA_3_4_NM_1 = false;
                EvalutateStateShift_PA_3_4_NM_2 = false;
                EvalutateStateShift_PA_3_4_NM_3 = false;
                EvalutateStateShift_PA_3_4_NM_4 = false;
                EvalutateStateShift_PA_3_4_NM_5 = false;
                EvalutateStateShift_PA_3_4_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PA_4_3
                // PA_4_3 flags, entries 106 to 120, are all false.
                EvalutateStateShift_PA_4_3_PM_0 = false;
                EvalutateStateShift_PA_4_3_PM_1 = false;
                EvalutateStateShift_PA_4_3_PM_2 = false;
                EvalutateStateShift_PA_4_3_PM_3 = false;
                EvalutateStateShift_PA_4_3_PM_4 = false;
                EvalutateStateShift_PA_4_3_PM_5 = false;
                EvalutateStateShift_PA_4_3_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PA_4_3
                EvalutateStateShift_PA_4_3_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PA_4_3
                // PA_4_3 NM flags, entries 114 to 120, are false.
                EvalutateStateShift_PA_4_3_NM_0 = false;
                EvalutateStateShift_PA_4_3_NM_1 = false;
                EvalutateStateShift_PA_4_3_NM_2 = false;
                EvalutateStateShift_PA_4_3_NM_3 = false;
                EvalutateStateShift_PA_4_3_NM_4 = false;
                EvalutateStateShift_PA_4_3_NM_5 = false;
                // Entry 120 ends the PA flags with 0 of 90 true. Up to here the grid holds 6 true
                // flags, all from Brake PR.
                EvalutateStateShift_PA_4_3_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_1_2
                // The PR Shift flags start here: groups 8 to 13, entries 121 to 210. These six
                // groups hold 14 of the 20 true flags (4 + 0 + 4 + 1 + 4 + 1). In PR_1_2, PM_0 to
                // PM_2 start false.
                EvalutateStateShift_PR_1_2_PM_0 = false;
                EvalutateStateShift_PR_1_2_PM_1 = false;
                EvalutateStateShift_PR_1_2_PM_2 = false;
                // PM_3, at entry 124, is the first true flag of PR_1_2. PM_3 to PM_6 gives 6 − 3 +
                // 1 = 4 true flags, the same run as in PR_2_3 and PR_3_4.
                EvalutateStateShift_PR_1_2_PM_3 = true;
                EvalutateStateShift_PR_1_2_PM_4 = true;
                EvalutateStateShift_PR_1_2_PM_5 = true;
                EvalutateStateShift_PR_1_2_PM_6 = true;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_1_2
                // The KD flag of PR_1_2, at entry 128, is false like every KD flag.
                EvalutateStateShift_PR_1_2_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_1_2
                // The PR_1_2 NM flags are false, so the group ends with 4 of 15 flags true.
                EvalutateStateShift_PR_1_2_NM_0 = false;
                EvalutateStateShift_PR_1_2_NM_1 = false;
                EvalutateStateShift_PR_1_2_NM_2 = false;
                EvalutateStateShift_PR_1_2_NM_3 = false;
                EvalutateStateShift_PR_1_2_NM_4 = false;
                EvalutateStateShift_PR_1_2_NM_5 = false;
                EvalutateStateShift_PR_1_2_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_2_1
                // PR_2_1, entries 136 to 150, has all 15 flags false. It is the only PR Shift
                // group with no true flag, although its reverse, PR_1_2, has four.
                EvalutateStateShift_PR_2_1_PM_0 = false;
                EvalutateStateShift_PR_2_1_PM_1 = false;
                EvalutateStateShift_PR_2_1_PM_2 = false;
                EvalutateStateShift_PR_2_1_PM_3 = false;
                EvalutateStateShift_PR_2_1_PM_4 = false;
                EvalutateStateShift_PR_2_1_PM_5 = false;
                EvalutateStateShift_PR_2_1_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_2_1
                // PR_2_1 KD flag, entry 143, is false.
                EvalutateStateShift_PR_2_1_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_2_1
                // PR_2_1 NM flags are false, which keeps the running total of true flags at 10
                // after entry 150.
                EvalutateStateShift_PR_2_1_NM_0 = false;
                EvalutateStateShift_PR_2_1_NM_1 = false;
                EvalutateStateShift_PR_2_1_NM_2 = false;
                EvalutateStateShift_PR_2_1_NM_3 = false;
                EvalutateStateShift_PR_2_1_NM_4 = false;
                EvalutateStateShift_PR_2_1_NM_5 = false;
                EvalutateStateShift_PR_2_1_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_2_3
                // PR_2_3 repeats the PR_1_2 pattern: PM_0 to PM_2 are false, then the flags are
                // true from PM_3 on.
                EvalutateStateShift_PR_2_3_PM_0 = false;
                EvalutateStateShift_PR_2_3_PM_1 = false;
                EvalutateStateShift_PR_2_3_PM_2 = false;
                // PM_3 of PR_2_3 is entry 10 × 15 + 3 + 1 = 154, the first of its four true flags.
                EvalutateStateShift_PR_2_3_PM_3 = true;
                EvalutateStateShift_PR_2_3_PM_4 = true;
                EvalutateStateShift_PR_2_3_PM_5 = true;
                EvalutateStateShift_PR_2_3_PM_6 = true;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_2_3
                // PR_2_3 KD flag, entry 158, is false.
                EvalutateStateShift_PR_2_3_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_2_3
                // PR_2_3 NM flags are false, bringing the running total of true flags to 14 after
                // entry 165.
                EvalutateStateShift_PR_2_3_NM_0 = false;
                EvalutateStateShift_PR_2_3_NM_1 = false;
                EvalutateStateShift_PR_2_3_NM_2 = false;
                EvalutateStateShift_PR_2_3_NM_3 = false;
                EvalutateStateShift_PR_2_3_NM_4 = false;
                EvalutateStateShift_PR_2_3_NM_5 = false;
                EvalutateStateShift_PR_2_3_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_3_2
                // PR_3_2 flips the pattern: only PM_0, at entry 166, is true, and PM_1 to PM_6 are
                // false, giving 1 of 15 true. PM_0 is true only here and in PR_4_3.
                EvalutateStateShift_PR_3_2_PM_0 = true;
                // From PM_1 on, PR_3_2 stays false, which is exactly the slots that are true in
                // its reverse, PR_2_3, apart from PM_1 and PM_2.
                EvalutateStateShift_PR_3_2_PM_1 = false;
                EvalutateStateShift_PR_3_2_PM_2 = false;
                EvalutateStateShift_PR_3_2_PM_3 = false;
                EvalutateStateShift_PR_3_2_PM_4 = false;
                EvalutateStateShift_PR_3_2_PM_5 = false;
                EvalutateStateShift_PR_3_2_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_3_2
                // PR_3_2 KD flag, entry 173, is false.
                EvalutateStateShift_PR_3_2_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_3_2
                // PR_3_2 NM flags, entries 174 to 180, are false.
                EvalutateStateShift_PR_3_2_NM_0 = false;
                EvalutateStateShift_PR_3_2_NM_1 = false;
                EvalutateStateShift_PR_3_2_NM_2 = false;
                EvalutateStateShift_PR_3_2_NM_3 = false;
                EvalutateStateShift_PR_3_2_NM_4 = false;
                EvalutateStateShift_PR_3_2_NM_5 = false;
                EvalutateStateShift_PR_3_2_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_3_4
                // PR_3_4, entries 181 to 195, starts with PM_0 to PM_2 false.
                EvalutateStateShift_PR_3_4_PM_0 = false;
                EvalutateStateShift_PR_3_4_PM_1 = false;
                EvalutateStateShift_PR_3_4_PM_2 = false;
                // PM_3, at entry 184, starts the third PM_3-to-PM_6 run. PR_1_2, PR_2_3 and PR_3_4
                // hold 12 true flags between them.
                EvalutateStateShift_PR_3_4_PM_3 = true;
                EvalutateStateShift_PR_3_4_PM_4 = true;
                EvalutateStateShift_PR_3_4_PM_5 = true;
                EvalutateStateShift_PR_3_4_PM_6 = true;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_3_4
                // PR_3_4 KD flag, entry 188, is false.
                EvalutateStateShift_PR_3_4_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_3_4
                // PR_3_4 NM flags, entries 189 to 195, are false.
                EvalutateStateShift_PR_3_4_NM_0 = false;
                EvalutateStateShift_PR_3_4_NM_1 = false;
                EvalutateStateShift_PR_3_4_NM_2 = false;
                EvalutateStateShift_PR_3_4_NM_3 = false;
                EvalutateStateShift_PR_3_4_NM_4 = false;
                EvalutateStateShift_PR_3_4_NM_5 = false;
                EvalutateStateShift_PR_3_4_NM_6 = false;
                #endregion
                #region Initialisierung E1_2 PM 0 - 6 Schalten PR_4_3
                // PR_4_3 is the last group. As in PR_3_2, PM_0 alone is true, at entry 196.
                EvalutateStateShift_PR_4_3_PM_0 = true;
                // From PM_1 on, PR_4_3 stays false, including KD and NM.
                EvalutateStateShift_PR_4_3_PM_1 = false;
                EvalutateStateShift_PR_4_3_PM_2 = false;
                EvalutateStateShift_PR_4_3_PM_3 = false;
                EvalutateStateShift_PR_4_3_PM_4 = false;
                EvalutateStateShift_PR_4_3_PM_5 = false;
                EvalutateStateShift_PR_4_3_PM_6 = false;
                #endregion
                #region Initialisierung E1_2 KD  Schalten PR_4_3
                // PR_4_3 KD flag, entry 203, is false, the last of 14 false KD flags.
                EvalutateStateShift_PR_4_3_KD = false;
                #endregion
                #region Initialisierung E1_2 NM 0 - 6  Schalten PR_4_3
                // PR_4_3 NM flags, entries 204 to 210, are false.
                EvalutateStateShift_PR_4_3_NM_0 = false;
                EvalutateStateShift_PR_4_3_NM_1 = false;
                EvalutateStateShift_PR_4_3_NM_2 = false;
                EvalutateStateShift_PR_4_3_NM_3 = false;
                EvalutateStateShift_PR_4_3_NM_4 = false;
                EvalutateStateShift_PR_4_3_NM_5 = false;
                // The final flag is entry 210. True flags tally as Brake PR 6, PR_1_2 4, PR_2_3 4,
                // PR_3_2 1, PR_3_4 4 and PR_4_3 1, giving 20 true and 210 − 20 = 190 false. Every
                // true flag is a PM slot of a PR group.
                EvalutateStateShift_PR_4_3_NM_6 = false;
                #endregion
            }
        }
    }
}
