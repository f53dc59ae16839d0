/*
 * Evaluates one hybrid adaptation record by grading each stored value against warning and error
 * limits that the record itself carries. A single private method walks the shift groups first and
 * the brake groups after them. It hands every graded value to CheckStatus together with the
 * matching limit pair and one status variable passed by reference. Each graded value is written
 * back into the field it came from, and the status left after the final call becomes the record's
 * overall Status. Brake PA entries are not graded but stamped NotAvailable, and any exception is
 * logged and answered with a fresh, unevaluated record.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO.Logging;

using AbstractionLayer = VALLAREX.DiagnosticLayer.AdaptionData;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager
    {

        /// <summary>
        /// Analyses the adaptation data.
        /// </summary>
        /// <param name="Returndata">Adaptation Returndata to analyze</param>        
        /// <returns>The adaptation data with the evaluated states</returns>
        private DIWA5HybridAdaptionAnalysis GetAdaptionAnalysis(DIWA5HybridAdaptionAnalysis Returndata)
        {

            // Every statement up to the return sits inside this try. An exception thrown by any
            // CheckStatus call or member access stops the remaining checks at that point and jumps
            // to the catch block, so nothing after the failing line runs, including the assignment
            // of the overall Status.
            try
            {
                // Local accumulator shared by all graded checks below. It starts at OK and is
                // handed to CheckStatus by reference, so each call can change it and the next call
                // sees that change. If no call alters it, the record ends up reporting OK. Because
                // it is a local, nothing outside this method sees intermediate values; only the
                // final one is published.
                DIWAAdaptionStatus Status = DIWAAdaptionStatus.OK;
                #region shift PA 1_2
                // Every graded line follows this pattern: read a field, pass it with the warning
                // limit, the error limit and the shared status, and assign the result back to the
                // same field. The assignment is what keeps the evaluation; calling CheckStatus
                // without it would discard whatever it returns. The limits are read from
                // Returndata on each call, so both thresholds must already be set on the record
                // before this method runs.
                Returndata.Shift_PA_1_2_M0_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // The PM series runs M0 through M6 in index order, and each entry gets the same PA
                // limit pair. Entries within the series therefore differ only in the value passed
                // and in the status they receive from the preceding call.
                Returndata.Shift_PA_1_2_M1_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M2_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M3_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M4_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M5_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M6_PM = this.CheckStatus(Returndata.Shift_PA_1_2_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // M_KD is the single unindexed entry between the PM and NM series. It is checked
                // with exactly the same PA limits as its neighbours, so giving it a different
                // threshold would need its own limit properties on the record.
                Returndata.Shift_PA_1_2_M_KD = this.CheckStatus(Returndata.Shift_PA_1_2_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // The NM series mirrors the PM series, again M0 through M6 and again with the PA
                // limit pair. Together with the PM series and M_KD this gives fifteen checked
                // fields in the 1_2 group, the same field layout used by every shift group below.
                Returndata.Shift_PA_1_2_M0_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M1_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M2_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M3_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M4_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_1_2_M5_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // Last entry of the 1_2 group. The status leaving this call is the one the 2_1
                // group starts from, since the accumulator is never reset between groups.
                Returndata.Shift_PA_1_2_M6_NM = this.CheckStatus(Returndata.Shift_PA_1_2_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                #endregion

                #region shift PA 2_1
                // The 2_1 group uses the same field suffixes and the same LimitShiftPAWarning and
                // LimitShiftPAError pair as 1_2. Group names with swapped digits (1_2 and 2_1, 2_3
                // and 3_2, 3_4 and 4_3) are graded with identical limits throughout the PA family.
                Returndata.Shift_PA_2_1_M0_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M1_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M2_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M3_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M4_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M5_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M6_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // As in every shift group, M_KD sits after M6_PM and before M0_NM. Keeping this
                // ordering the same across groups makes a missing or misspelled suffix easy to
                // spot by comparing regions line by line.
                Returndata.Shift_PA_2_1_M_KD = this.CheckStatus(Returndata.Shift_PA_2_1_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M0_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M1_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M2_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M3_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M4_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M5_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M6_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M0_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M1_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M2_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M3_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M4_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M5_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M6_PM = this.CheckStatus(Returndata.Shift_PA_2_1_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M_KD = this.CheckStatus(Returndata.Shift_PA_2_1_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M0_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M1_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M2_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M3_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M4_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M5_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_1_M6_NM = this.CheckStatus(Returndata.Shift_PA_2_1_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                #endregion

                #region shift PA 2_3
                // The 2_3 group follows the same fifteen-field pattern. None of the shift groups
                // passes a group-specific limit, so changing LimitShiftPAWarning or
                // LimitShiftPAError on the record affects the grading of all six PA groups at
                // once.
                Returndata.Shift_PA_2_3_M0_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M1_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M2_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M3_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M4_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M5_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M6_PM = this.CheckStatus(Returndata.Shift_PA_2_3_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M_KD = this.CheckStatus(Returndata.Shift_PA_2_3_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M0_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M1_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M2_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M3_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M4_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M5_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_2_3_M6_NM = this.CheckStatus(Returndata.Shift_PA_2_3_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                #endregion

                #region shift PA 3_2
                // The 3_2 group repeats the layout. Reordering whole regions would not change
                // which field gets which limits, but it would change the sequence in which the
                // shared status passes through CheckStatus, which matters only if CheckStatus
                // depends on the incoming status.
                Returndata.Shift_PA_3_2_M0_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M1_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M2_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M3_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M4_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M5_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M6_PM = this.CheckStatus(Returndata.Shift_PA_3_2_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M_KD = this.CheckStatus(Returndata.Shift_PA_3_2_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M0_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M1_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M2_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M3_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M4_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M5_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_2_M6_NM = this.CheckStatus(Returndata.Shift_PA_3_2_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                #endregion

                #region shift PA 3_4
                // The 3_4 group. Field names differ between groups only in the group digits, so
                // when adding a group, all fifteen field names on both sides of each assignment
                // must change together with those digits.
                Returndata.Shift_PA_3_4_M0_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M1_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M2_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M3_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M4_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M5_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M6_PM = this.CheckStatus(Returndata.Shift_PA_3_4_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M_KD = this.CheckStatus(Returndata.Shift_PA_3_4_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M0_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M1_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M2_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M3_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M4_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M5_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_3_4_M6_NM = this.CheckStatus(Returndata.Shift_PA_3_4_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                #endregion

                #region shift PA 4_3
                // The 4_3 group is the last one graded with the PA limits; from the PR regions on,
                // a different limit pair is used.
                Returndata.Shift_PA_4_3_M0_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M0_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M1_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M1_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M2_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M2_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M3_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M3_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M4_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M4_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M5_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M5_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M6_PM = this.CheckStatus(Returndata.Shift_PA_4_3_M6_PM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M_KD = this.CheckStatus(Returndata.Shift_PA_4_3_M_KD, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M0_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M0_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M1_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M1_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M2_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M2_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M3_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M3_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M4_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M4_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                Returndata.Shift_PA_4_3_M5_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M5_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);
                // Closing entry of the PA family. At this point the shared status has been through
                // every PA shift check but no PR or brake check yet.
                Returndata.Shift_PA_4_3_M6_NM = this.CheckStatus(Returndata.Shift_PA_4_3_M6_NM, Returndata.LimitShiftPAWarning, Returndata.LimitShiftPAError, ref Status);

                #endregion

                #region shift PR 1_2
                // The PR family starts here and switches to LimitShiftPRWarning and
                // LimitShiftPRError. Its field layout is identical to the PA family, so at each
                // call only the PR in the field name and in both limit names tells the families
                // apart. A line copied from a PA region must have all three changed.
                Returndata.Shift_PR_1_2_M0_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M1_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M2_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M3_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M4_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M5_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M6_PM = this.CheckStatus(Returndata.Shift_PR_1_2_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                // M_KD in the PR family is graded with the PR limits, not the PA ones, even though
                // it holds the same position within its group.
                Returndata.Shift_PR_1_2_M_KD = this.CheckStatus(Returndata.Shift_PR_1_2_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M0_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M1_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M2_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M3_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M4_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_1_2_M5_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                // End of the PR 1_2 group. The status flows on into 2_1 with nothing but
                // CheckStatus having touched it.
                Returndata.Shift_PR_1_2_M6_NM = this.CheckStatus(Returndata.Shift_PR_1_2_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                #endregion

                #region shift PR 2_1
                // The PR 2_1 group mirrors PA 2_1 field for field but draws both thresholds from
                // the PR pair. If the PA and PR limits differ, two fields with the same suffix can
                // be graded differently in the two families.
                Returndata.Shift_PR_2_1_M0_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M1_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M2_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M3_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M4_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M5_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M6_PM = this.CheckStatus(Returndata.Shift_PR_2_1_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M_KD = this.CheckStatus(Returndata.Shift_PR_2_1_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M0_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M1_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M2_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M3_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M4_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M5_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_1_M6_NM = this.CheckStatus(Returndata.Shift_PR_2_1_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                #endregion

                #region shift PR 2_3
                // PR 2_3 follows the same fifteen-field layout with the PR limits. As in the PA
                // family, no per-group threshold exists; all six PR groups share one warning and
                // one error limit.
                Returndata.Shift_PR_2_3_M0_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M1_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M2_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M3_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M4_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M5_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M6_PM = this.CheckStatus(Returndata.Shift_PR_2_3_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M_KD = this.CheckStatus(Returndata.Shift_PR_2_3_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M0_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M1_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M2_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M3_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M4_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M5_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_2_3_M6_NM = this.CheckStatus(Returndata.Shift_PR_2_3_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);

                #endregion
                #region shift PR 3_2
                // PR 3_2. Like every graded group, it writes results into Returndata as it goes,
                // so fields already processed hold their new values even if a later line throws.
                // In that case the catch block returns a different object anyway.
                Returndata.Shift_PR_3_2_M0_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M1_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M2_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M3_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M4_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M5_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M6_PM = this.CheckStatus(Returndata.Shift_PR_3_2_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M_KD = this.CheckStatus(Returndata.Shift_PR_3_2_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M0_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M1_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M2_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M3_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M4_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M5_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_2_M6_NM = this.CheckStatus(Returndata.Shift_PR_3_2_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                #endregion
                #region shift PR 3_4
                // PR 3_4 group, graded with the PR pair. Its position after 3_2 and before 4_3
                // mirrors the PA ordering, which keeps the two families in the same sequence.
                Returndata.Shift_PR_3_4_M0_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M1_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M2_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M3_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M4_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M5_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M6_PM = this.CheckStatus(Returndata.Shift_PR_3_4_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M_KD = this.CheckStatus(Returndata.Shift_PR_3_4_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M0_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M1_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M2_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M3_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M4_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M5_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_3_4_M6_NM = this.CheckStatus(Returndata.Shift_PR_3_4_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                #endregion

                #region shift PR 4_3
                // PR 4_3 is the last shift group; after it only brake entries remain.
                Returndata.Shift_PR_4_3_M0_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M0_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M1_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M1_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M2_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M2_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M3_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M3_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M4_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M4_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M5_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M5_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M6_PM = this.CheckStatus(Returndata.Shift_PR_4_3_M6_PM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M_KD = this.CheckStatus(Returndata.Shift_PR_4_3_M_KD, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M0_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M0_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M1_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M1_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M2_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M2_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M3_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M3_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M4_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M4_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                Returndata.Shift_PR_4_3_M5_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M5_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                // After this call the shared status has passed through every shift check of both
                // families.
                Returndata.Shift_PR_4_3_M6_NM = this.CheckStatus(Returndata.Shift_PR_4_3_M6_NM, Returndata.LimitShiftPRWarning, Returndata.LimitShiftPRError, ref Status);
                #endregion

                #region BRAKE PA
                /* deactivate reading of BRAKE PA data */
                Returndata.Brake_PA_M0.Status = DIWAAdaptionStatus.NotAvailable;
                // The eight Brake PA entries, M0 through M7, are never passed to CheckStatus;
                // their Status is set directly to NotAvailable. Because they bypass the
                // accumulator, they can never change the record's overall status. This method also
                // reads no brake PA limits at all.
                Returndata.Brake_PA_M1.Status = DIWAAdaptionStatus.NotAvailable;
                Returndata.Brake_PA_M2.Status = DIWAAdaptionStatus.NotAvailable;
                Returndata.Brake_PA_M3.Status = DIWAAdaptionStatus.NotAvailable;
                Returndata.Brake_PA_M4.Status = DIWAAdaptionStatus.NotAvailable;
                Returndata.Brake_PA_M5.Status = DIWAAdaptionStatus.NotAvailable;
                Returndata.Brake_PA_M6.Status = DIWAAdaptionStatus.NotAvailable;
                // M7 is the eighth entry; the brake groups run one index further than the shift
                // series, which stop at M6.
                Returndata.Brake_PA_M7.Status = DIWAAdaptionStatus.NotAvailable;

                // DataIsValid is forced to true for all eight entries regardless of the read
                // values, so here the flag carries no information from the data itself. Only the
                // NotAvailable status set above sets these entries apart.
                Returndata.Brake_PA_M0.DataIsValid = true;
                Returndata.Brake_PA_M1.DataIsValid = true;
                Returndata.Brake_PA_M2.DataIsValid = true;
                Returndata.Brake_PA_M3.DataIsValid = true;
                Returndata.Brake_PA_M4.DataIsValid = true;
                Returndata.Brake_PA_M5.DataIsValid = true;
                Returndata.Brake_PA_M6.DataIsValid = true;
                Returndata.Brake_PA_M7.DataIsValid = true;
                #endregion
                #region BRAKE PR
                // Brake PR entries are graded like the shift fields but against their own pair,
                // LimitBrakePRWarning and LimitBrakePRError. Unlike the Brake PA entries just
                // above, they do feed the shared status.
                Returndata.Brake_PR_M0 = this.CheckStatus(Returndata.Brake_PR_M0, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M1 = this.CheckStatus(Returndata.Brake_PR_M1, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M2 = this.CheckStatus(Returndata.Brake_PR_M2, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M3 = this.CheckStatus(Returndata.Brake_PR_M3, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M4 = this.CheckStatus(Returndata.Brake_PR_M4, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M5 = this.CheckStatus(Returndata.Brake_PR_M5, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                Returndata.Brake_PR_M6 = this.CheckStatus(Returndata.Brake_PR_M6, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                // Brake_PR_M7 is the final graded value, so the status it leaves behind is exactly
                // what is stored as the overall result.
                Returndata.Brake_PR_M7 = this.CheckStatus(Returndata.Brake_PR_M7, Returndata.LimitBrakePRWarning, Returndata.LimitBrakePRError, ref Status);
                #endregion

                // The overall status is published only here, after every check. If any earlier
                // line throws, this assignment is skipped and the caller receives the fresh record
                // from the catch block instead.
                Returndata.Status = Status;
                // Returns the same argument that was passed in rather than a new instance, now
                // carrying the reassigned fields and the overall status.
                return Returndata;
            }
            catch (Exception e)
            {
                // Logs the exception through the static logger before the fallback is built. The
                // exception is not rethrown, so the caller gets no error signal other than the log
                // entry and the unevaluated result.
                StaticLog.Write(e);
                // Fallback result: a freshly constructed record with only its constructor
                // defaults, so no graded value from the failed run reaches the caller. Its Status
                // is whatever the constructor sets, not the partially accumulated value.
                return new DIWA5HybridAdaptionAnalysis();
            }
        }
    }
}
