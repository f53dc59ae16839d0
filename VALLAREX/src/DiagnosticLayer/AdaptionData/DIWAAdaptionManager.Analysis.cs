/*
 * Grades a set of adaption values. Each of 112 measured fields of a DIWAAdaptionAnalysis is passed
 * through CheckStatus with a warning limit and an error limit read from the same object, and each
 * result is written back into the field it came from. A single DIWAAdaptionStatus local starts at
 * OK, is handed by reference through every check in turn, and is finally stored as the object's
 * Status. It is the only state shared across the checks. The limit properties must already be set
 * on the input, because this code only reads them. Any exception is logged through StaticLog and a
 * newly constructed analysis object is returned in place of the input.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO.Logging;
namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager
    {

        /// <summary>
        /// Takes an analysis whose measured values and limit properties are already filled in, and
        /// returns it with each measured field replaced by its CheckStatus result and with Status
        /// set. The checks run in a fixed sequence: forty-eight Shift_PA values, forty-eight
        /// Shift_PR values, eight Brake_PA values and eight Brake_PR values. Each value keeps the
        /// name it was read from, so reading a field after this method gives the checked value, not
        /// the raw one.
        /// </summary>
        private DIWAAdaptionAnalysis GetAdaptionAnalysis(DIWAAdaptionAnalysis Returndata)
        {
            // One try block covers all 112 checks and the Status assignment. The first exception
            // from any step therefore abandons the rest of the sequence, and none of the checks
            // after it run.
            try
            {
                // Starts at OK before any check runs. Because every CheckStatus call receives it
                // by reference, the value stored at the end is whatever the last call leaves
                // behind after it has passed through all earlier calls. If this line is moved or
                // the local is re-created between groups, the status from earlier checks no longer
                // reaches the later ones.
                DIWAAdaptionStatus status = DIWAAdaptionStatus.OK;

                // Shift_PA values come in six pairs (1_2, 2_1, 2_3, 3_2, 3_4, 4_3) with eight
                // indices M0 to M7 each, which gives 6 × 8 = 48 calls. Every one of them uses the
                // LimitShiftPAWarning and LimitShiftPAError pair. Neither limit is assigned
                // anywhere in this method, so all 48 calls see the same two values.
                Returndata.Shift_PA_1_2_M0 = CheckStatus(Returndata.Shift_PA_1_2_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M1 = CheckStatus(Returndata.Shift_PA_1_2_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M2 = CheckStatus(Returndata.Shift_PA_1_2_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M3 = CheckStatus(Returndata.Shift_PA_1_2_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M4 = CheckStatus(Returndata.Shift_PA_1_2_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M5 = CheckStatus(Returndata.Shift_PA_1_2_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M6 = CheckStatus(Returndata.Shift_PA_1_2_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_1_2_M7 = CheckStatus(Returndata.Shift_PA_1_2_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Second PA pair, 2_1, with indices M0 to M7. It uses the same PA limits and
                // receives the status as the 1_2 calls left it.
                Returndata.Shift_PA_2_1_M0 = CheckStatus(Returndata.Shift_PA_2_1_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M1 = CheckStatus(Returndata.Shift_PA_2_1_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M2 = CheckStatus(Returndata.Shift_PA_2_1_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M3 = CheckStatus(Returndata.Shift_PA_2_1_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M4 = CheckStatus(Returndata.Shift_PA_2_1_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M5 = CheckStatus(Returndata.Shift_PA_2_1_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M6 = CheckStatus(Returndata.Shift_PA_2_1_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_1_M7 = CheckStatus(Returndata.Shift_PA_2_1_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Third PA pair, 2_3. Its arguments follow the same pattern as the pairs above:
                // the field is both read as the first argument and assigned the result.
                Returndata.Shift_PA_2_3_M0 = CheckStatus(Returndata.Shift_PA_2_3_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M1 = CheckStatus(Returndata.Shift_PA_2_3_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M2 = CheckStatus(Returndata.Shift_PA_2_3_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M3 = CheckStatus(Returndata.Shift_PA_2_3_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M4 = CheckStatus(Returndata.Shift_PA_2_3_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M5 = CheckStatus(Returndata.Shift_PA_2_3_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M6 = CheckStatus(Returndata.Shift_PA_2_3_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_2_3_M7 = CheckStatus(Returndata.Shift_PA_2_3_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Fourth PA pair, 3_2. A field added to this family needs its own line here.
                // Nothing in the method enumerates the fields, so a field without a line is
                // neither checked nor able to affect Status.
                Returndata.Shift_PA_3_2_M0 = CheckStatus(Returndata.Shift_PA_3_2_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M1 = CheckStatus(Returndata.Shift_PA_3_2_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M2 = CheckStatus(Returndata.Shift_PA_3_2_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M3 = CheckStatus(Returndata.Shift_PA_3_2_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M4 = CheckStatus(Returndata.Shift_PA_3_2_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M5 = CheckStatus(Returndata.Shift_PA_3_2_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M6 = CheckStatus(Returndata.Shift_PA_3_2_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_2_M7 = CheckStatus(Returndata.Shift_PA_3_2_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Fifth PA pair, 3_4, still checked against the PA warning and error limits.
                Returndata.Shift_PA_3_4_M0 = CheckStatus(Returndata.Shift_PA_3_4_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M1 = CheckStatus(Returndata.Shift_PA_3_4_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M2 = CheckStatus(Returndata.Shift_PA_3_4_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M3 = CheckStatus(Returndata.Shift_PA_3_4_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M4 = CheckStatus(Returndata.Shift_PA_3_4_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M5 = CheckStatus(Returndata.Shift_PA_3_4_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M6 = CheckStatus(Returndata.Shift_PA_3_4_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_3_4_M7 = CheckStatus(Returndata.Shift_PA_3_4_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Sixth and last PA pair, 4_3. After M7 of this pair, all 48 PA shift values have
                // been processed.
                Returndata.Shift_PA_4_3_M0 = CheckStatus(Returndata.Shift_PA_4_3_M0, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M1 = CheckStatus(Returndata.Shift_PA_4_3_M1, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M2 = CheckStatus(Returndata.Shift_PA_4_3_M2, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M3 = CheckStatus(Returndata.Shift_PA_4_3_M3, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M4 = CheckStatus(Returndata.Shift_PA_4_3_M4, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M5 = CheckStatus(Returndata.Shift_PA_4_3_M5, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M6 = CheckStatus(Returndata.Shift_PA_4_3_M6, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                Returndata.Shift_PA_4_3_M7 = CheckStatus(Returndata.Shift_PA_4_3_M7, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref status);
                // Shift_PR values follow the same six pairs and eight indices as the PA block,
                // again 48 calls. Each one switches to the LimitShiftPRWarning and
                // LimitShiftPRError pair, so a PR field copied with PA limits would be graded
                // against the wrong thresholds.
                Returndata.Shift_PR_1_2_M0 = CheckStatus(Returndata.Shift_PR_1_2_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M1 = CheckStatus(Returndata.Shift_PR_1_2_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M2 = CheckStatus(Returndata.Shift_PR_1_2_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M3 = CheckStatus(Returndata.Shift_PR_1_2_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M4 = CheckStatus(Returndata.Shift_PR_1_2_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M5 = CheckStatus(Returndata.Shift_PR_1_2_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M6 = CheckStatus(Returndata.Shift_PR_1_2_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_1_2_M7 = CheckStatus(Returndata.Shift_PR_1_2_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // PR pair 2_1. The status passed in here already carries the effect of all 48 PA
                // checks and the eight PR 1_2 checks.
                Returndata.Shift_PR_2_1_M0 = CheckStatus(Returndata.Shift_PR_2_1_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M1 = CheckStatus(Returndata.Shift_PR_2_1_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M2 = CheckStatus(Returndata.Shift_PR_2_1_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M3 = CheckStatus(Returndata.Shift_PR_2_1_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M4 = CheckStatus(Returndata.Shift_PR_2_1_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M5 = CheckStatus(Returndata.Shift_PR_2_1_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M6 = CheckStatus(Returndata.Shift_PR_2_1_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_1_M7 = CheckStatus(Returndata.Shift_PR_2_1_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // PR pair 2_3, indices M0 to M7, using the PR limits.
                Returndata.Shift_PR_2_3_M0 = CheckStatus(Returndata.Shift_PR_2_3_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M1 = CheckStatus(Returndata.Shift_PR_2_3_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M2 = CheckStatus(Returndata.Shift_PR_2_3_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M3 = CheckStatus(Returndata.Shift_PR_2_3_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M4 = CheckStatus(Returndata.Shift_PR_2_3_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M5 = CheckStatus(Returndata.Shift_PR_2_3_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M6 = CheckStatus(Returndata.Shift_PR_2_3_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_2_3_M7 = CheckStatus(Returndata.Shift_PR_2_3_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // PR pair 3_2, using the PR limits.
                Returndata.Shift_PR_3_2_M0 = CheckStatus(Returndata.Shift_PR_3_2_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M1 = CheckStatus(Returndata.Shift_PR_3_2_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M2 = CheckStatus(Returndata.Shift_PR_3_2_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M3 = CheckStatus(Returndata.Shift_PR_3_2_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M4 = CheckStatus(Returndata.Shift_PR_3_2_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M5 = CheckStatus(Returndata.Shift_PR_3_2_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M6 = CheckStatus(Returndata.Shift_PR_3_2_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_2_M7 = CheckStatus(Returndata.Shift_PR_3_2_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // PR pair 3_4, using the PR limits.
                Returndata.Shift_PR_3_4_M0 = CheckStatus(Returndata.Shift_PR_3_4_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M1 = CheckStatus(Returndata.Shift_PR_3_4_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M2 = CheckStatus(Returndata.Shift_PR_3_4_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M3 = CheckStatus(Returndata.Shift_PR_3_4_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M4 = CheckStatus(Returndata.Shift_PR_3_4_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M5 = CheckStatus(Returndata.Shift_PR_3_4_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M6 = CheckStatus(Returndata.Shift_PR_3_4_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_3_4_M7 = CheckStatus(Returndata.Shift_PR_3_4_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // PR pair 4_3, the last shift group. The 96th shift check is the M7 line of this
                // pair.
                Returndata.Shift_PR_4_3_M0 = CheckStatus(Returndata.Shift_PR_4_3_M0, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M1 = CheckStatus(Returndata.Shift_PR_4_3_M1, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M2 = CheckStatus(Returndata.Shift_PR_4_3_M2, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M3 = CheckStatus(Returndata.Shift_PR_4_3_M3, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M4 = CheckStatus(Returndata.Shift_PR_4_3_M4, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M5 = CheckStatus(Returndata.Shift_PR_4_3_M5, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M6 = CheckStatus(Returndata.Shift_PR_4_3_M6, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                Returndata.Shift_PR_4_3_M7 = CheckStatus(Returndata.Shift_PR_4_3_M7, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref status);
                // Brake values have no pair in their names, only eight indices M0 to M7 per
                // family. The PA brake values use the LimitBrakePAWarning and LimitBrakePAError
                // pair, which is separate from the shift limits.
                Returndata.Brake_PA_M0 = CheckStatus(Returndata.Brake_PA_M0, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M1 = CheckStatus(Returndata.Brake_PA_M1, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M2 = CheckStatus(Returndata.Brake_PA_M2, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M3 = CheckStatus(Returndata.Brake_PA_M3, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M4 = CheckStatus(Returndata.Brake_PA_M4, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M5 = CheckStatus(Returndata.Brake_PA_M5, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M6 = CheckStatus(Returndata.Brake_PA_M6, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                Returndata.Brake_PA_M7 = CheckStatus(Returndata.Brake_PA_M7, Returndata.LimitBrakePAWarning, Returndata.LimitBrakePAError, ref status);
                // The last eight checks, for Brake_PR M0 to M7, use the LimitBrakePRWarning and
                // LimitBrakePRError pair. Brake_PR_M7 is the 112th and final CheckStatus call, so
                // the status after it is the one saved.
                Returndata.Brake_PR_M0 = CheckStatus(Returndata.Brake_PR_M0, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M1 = CheckStatus(Returndata.Brake_PR_M1, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M2 = CheckStatus(Returndata.Brake_PR_M2, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M3 = CheckStatus(Returndata.Brake_PR_M3, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M4 = CheckStatus(Returndata.Brake_PR_M4, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M5 = CheckStatus(Returndata.Brake_PR_M5, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M6 = CheckStatus(Returndata.Brake_PR_M6, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                Returndata.Brake_PR_M7 = CheckStatus(Returndata.Brake_PR_M7, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref status);
                // Saved only once, after every check, so a caller never sees a Status taken
                // partway through the sequence. If this line is moved above any check, that
                // check's effect on status is lost.
                Returndata.Status = status;
                // Returns the same parameter that came in, now holding the checked field values
                // and the combined status.
                return Returndata;
            }
            catch (Exception ex)
            {
                // Records the exception through the shared static logger. Nothing is rethrown, so
                // the caller can only tell a failure apart from a success by what the returned
                // object contains.
                StaticLog.Write(ex);
                // The return value is a newly constructed analysis, not the input whose fields may
                // already have been partly replaced. Its Status and limit values are whatever the
                // constructor sets, because none of the work done before the exception is copied
                // into it.
                return new DIWAAdaptionAnalysis();
            }
        }
    }
}
