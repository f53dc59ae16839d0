/*
 * Holds one set of hybrid adaption diagnostics. It stores six warning and error limits, a PA set
 * and a PR set of DIWAAdaptionValue entries for the shift pairs 1-2, 2-1, 2-3, 3-2, 3-4 and 4-3
 * (each split into M0 to M6 PM, a KD entry and M0 to M6 NM), an int counter for each shift slot,
 * minimum shift-pressure values for 3-2 and 4-3, brake entries with counters, and transmission
 * slip values. The constructor builds every entry from one freshly created Settings object,
 * passing each DIWAAdaptionValue its OffsetWarning, OffsetError and EvalutateState settings. It
 * also sets the counters and slips to Constants.i32NotAvailable and the pressure values to -1.
 * After that, every public member is a plain get/set pair with no checks, so outside code stores
 * measured data and reads it back; nothing in the class computes or compares values. DataIsValid
 * starts false and Status starts NotAvailable, and only their setters change them.
 */
#region

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings;

#endregion

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Summary description for DIWA5HybridAdaptionAnalysis.
    /// </summary>
    public class DIWA5HybridAdaptionAnalysis
    {
        #region Parameter der Schaltadaption

        /// <summary>
        /// Warning level for shift adation measured in mbar
        /// </summary>
        private double iLimitShiftPAWarning;
        /// <summary>
        /// Error level for shift adation measured in mbar
        /// </summary>
        private double iLimitShiftPAError;
        /// <summary>
        /// Warning level for shift adation measured in NM or PM
        /// </summary>
        private double iLimitShiftPRWarning;
        /// <summary>
        /// Error level for shift adation measured in NM or PM
        /// </summary>
        private double iLimitShiftPRError;

        /// <summary>
        /// Warning level for brake adation measured in NM or PM
        /// </summary>
        private double iLimitBrakePRWarning;
        /// <summary>
        /// Error level for brake adation measured in NM or PM
        /// </summary>
        private double iLimitBrakePRError;

        // PM 
        // 1<2 M0 PM
        private DIWAAdaptionValue objShift_PA_1_2_M0PM;
        // 1<2 M1 PM
        private DIWAAdaptionValue objShift_PA_1_2_M1PM;
        // 1<2 M2 PM
        private DIWAAdaptionValue objShift_PA_1_2_M2PM;
        // 1<2 M3 PM
        private DIWAAdaptionValue objShift_PA_1_2_M3PM;
        // 1<2 M4 PM
        private DIWAAdaptionValue objShift_PA_1_2_M4PM;
        // 1<2 M5 PM
        private DIWAAdaptionValue objShift_PA_1_2_M5PM;
        // 1<2 M6 PM
        private DIWAAdaptionValue objShift_PA_1_2_M6PM;
        // 1<2 MKD
        private DIWAAdaptionValue objShift_PA_1_2_MKD;

        // NM
        // 1<2 M0 NM
        private DIWAAdaptionValue objShift_PA_1_2_M0NM;
        // 1<2 M1 NM
        private DIWAAdaptionValue objShift_PA_1_2_M1NM;
        // 1<2 M2 NM
        private DIWAAdaptionValue objShift_PA_1_2_M2NM;
        // 1<2 M3 NM
        private DIWAAdaptionValue objShift_PA_1_2_M3NM;
        // 1<2 M4 NM
        private DIWAAdaptionValue objShift_PA_1_2_M4NM;
        // 1<2 M5 NM
        private DIWAAdaptionValue objShift_PA_1_2_M5NM;
        // 1<2 M6 NM
        private DIWAAdaptionValue objShift_PA_1_2_M6NM;

        // PM 
        // 2<1 M0 PM
        private DIWAAdaptionValue objShift_PA_2_1_M0PM;
        // 2<1 M1 PM
        private DIWAAdaptionValue objShift_PA_2_1_M1PM;
        // 2<1 M2 PM
        private DIWAAdaptionValue objShift_PA_2_1_M2PM;
        // 2<1 M3 PM
        private DIWAAdaptionValue objShift_PA_2_1_M3PM;
        // 2<1 M4 PM
        private DIWAAdaptionValue objShift_PA_2_1_M4PM;
        // 2<1 M5 PM
        private DIWAAdaptionValue objShift_PA_2_1_M5PM;
        // 2<1 M6 PM
        private DIWAAdaptionValue objShift_PA_2_1_M6PM;
        // 2<1 MKD
        private DIWAAdaptionValue objShift_PA_2_1_MKD;

        // NM
        // 2<1 M0 NM
        private DIWAAdaptionValue objShift_PA_2_1_M0NM;
        // 2<1 M1 NM
        private DIWAAdaptionValue objShift_PA_2_1_M1NM;
        // 2<1 M2 NM
        private DIWAAdaptionValue objShift_PA_2_1_M2NM;
        // 2<1 M3 NM
        private DIWAAdaptionValue objShift_PA_2_1_M3NM;
        // 2<1 M4 NM
        private DIWAAdaptionValue objShift_PA_2_1_M4NM;
        // 2<1 M5 NM
        private DIWAAdaptionValue objShift_PA_2_1_M5NM;
        // 2<1 M6 NM
        private DIWAAdaptionValue objShift_PA_2_1_M6NM;

        // PM 
        // 2<3 M0 PM
        private DIWAAdaptionValue objShift_PA_2_3_M0PM;
        // 2<3 M1 PM
        private DIWAAdaptionValue objShift_PA_2_3_M1PM;
        // 2<3 M2 PM
        private DIWAAdaptionValue objShift_PA_2_3_M2PM;
        // 2<3 M3 PM
        private DIWAAdaptionValue objShift_PA_2_3_M3PM;
        // 2<3 M4 PM
        private DIWAAdaptionValue objShift_PA_2_3_M4PM;
        // 2<3 M5 PM
        private DIWAAdaptionValue objShift_PA_2_3_M5PM;
        // 2<3 M6 PM
        private DIWAAdaptionValue objShift_PA_2_3_M6PM;
        // 2<3 MKD
        private DIWAAdaptionValue objShift_PA_2_3_MKD;

        // NM
        // 2<3 M0 NM
        private DIWAAdaptionValue objShift_PA_2_3_M0NM;
        // 2<3 M1 NM
        private DIWAAdaptionValue objShift_PA_2_3_M1NM;
        // 2<3 M2 NM
        private DIWAAdaptionValue objShift_PA_2_3_M2NM;
        // 2<3 M3 NM
        private DIWAAdaptionValue objShift_PA_2_3_M3NM;
        // 2<3 M4 NM
        private DIWAAdaptionValue objShift_PA_2_3_M4NM;
        // 2<3 M5 NM
        private DIWAAdaptionValue objShift_PA_2_3_M5NM;
        // 2<3 M6 NM
        private DIWAAdaptionValue objShift_PA_2_3_M6NM;
        // 2<3 M7 NM
        private DIWAAdaptionValue objShift_PA_2_3_M7NM;

        // PM 
        // 3<2 M0 PM
        private DIWAAdaptionValue objShift_PA_3_2_M0PM;
        // 3<2 M1 PM
        private DIWAAdaptionValue objShift_PA_3_2_M1PM;
        // 3<2 M2 PM
        private DIWAAdaptionValue objShift_PA_3_2_M2PM;
        // 3<2 M3 PM
        private DIWAAdaptionValue objShift_PA_3_2_M3PM;
        // 3<2 M4 PM
        private DIWAAdaptionValue objShift_PA_3_2_M4PM;
        // 3<2 M5 PM
        private DIWAAdaptionValue objShift_PA_3_2_M5PM;
        // 3<2 M6 PM
        private DIWAAdaptionValue objShift_PA_3_2_M6PM;
        // 3<2 MKD
        private DIWAAdaptionValue objShift_PA_3_2_MKD;

        // NM
        // 3<2 M0 NM
        private DIWAAdaptionValue objShift_PA_3_2_M0NM;
        // 3<2 M1 NM
        private DIWAAdaptionValue objShift_PA_3_2_M1NM;
        // 3<2 M2 NM
        private DIWAAdaptionValue objShift_PA_3_2_M2NM;
        // 3<2 M3 NM
        private DIWAAdaptionValue objShift_PA_3_2_M3NM;
        // 3<2 M4 NM
        private DIWAAdaptionValue objShift_PA_3_2_M4NM;
        // 3<2 M5 NM
        private DIWAAdaptionValue objShift_PA_3_2_M5NM;
        // 3<2 M6 NM
        private DIWAAdaptionValue objShift_PA_3_2_M6NM;

        // PM 
        // 3<4 M0 PM
        private DIWAAdaptionValue objShift_PA_3_4_M0PM;
        // 3<4 M1 PM
        private DIWAAdaptionValue objShift_PA_3_4_M1PM;
        // 3<4 M2 PM
        private DIWAAdaptionValue objShift_PA_3_4_M2PM;
        // 3<4 M3 PM
        private DIWAAdaptionValue objShift_PA_3_4_M3PM;
        // 3<4 M4 PM
        private DIWAAdaptionValue objShift_PA_3_4_M4PM;
        // 3<4 M5 PM
        private DIWAAdaptionValue objShift_PA_3_4_M5PM;
        // 3<4 M6 PM
        private DIWAAdaptionValue objShift_PA_3_4_M6PM;
        // 3<4 MKD
        private DIWAAdaptionValue objShift_PA_3_4_MKD;

        // NM
        // 3<4 M0 NM
        private DIWAAdaptionValue objShift_PA_3_4_M0NM;
        // 3<4 M1 NM
        private DIWAAdaptionValue objShift_PA_3_4_M1NM;
        // 3<4 M2 NM
        private DIWAAdaptionValue objShift_PA_3_4_M2NM;
        // 3<4 M3 NM
        private DIWAAdaptionValue objShift_PA_3_4_M3NM;
        // 3<4 M4 NM
        private DIWAAdaptionValue objShift_PA_3_4_M4NM;
        // 3<4 M5 NM
        private DIWAAdaptionValue objShift_PA_3_4_M5NM;
        // 3<4 M6 NM
        private DIWAAdaptionValue objShift_PA_3_4_M6NM;

        // PM
        // 4<3 M0 PM
        private DIWAAdaptionValue objShift_PA_4_3_M0PM;
        // 4<3 M1 PM
        private DIWAAdaptionValue objShift_PA_4_3_M1PM;
        // 4<3 M2 PM
        private DIWAAdaptionValue objShift_PA_4_3_M2PM;
        // 4<3 M3 PM
        private DIWAAdaptionValue objShift_PA_4_3_M3PM;
        // 4<3 M4 PM
        private DIWAAdaptionValue objShift_PA_4_3_M4PM;
        // 4<3 M5 PM
        private DIWAAdaptionValue objShift_PA_4_3_M5PM;
        // 4<3 M6 PM
        private DIWAAdaptionValue objShift_PA_4_3_M6PM;
        // 4<3 MKD
        private DIWAAdaptionValue objShift_PA_4_3_MKD;

        // NM
        // 4<3 M0 NM
        private DIWAAdaptionValue objShift_PA_4_3_M0NM;
        // 4<3 M1 NM
        private DIWAAdaptionValue objShift_PA_4_3_M1NM;
        // 4<3 M2 NM
        private DIWAAdaptionValue objShift_PA_4_3_M2NM;
        // 4<3 M3 NM
        private DIWAAdaptionValue objShift_PA_4_3_M3NM;
        // 4<3 M4 NM
        private DIWAAdaptionValue objShift_PA_4_3_M4NM;
        // 4<3 M5 NM
        private DIWAAdaptionValue objShift_PA_4_3_M5NM;
        // 4<3 M6 NM
        private DIWAAdaptionValue objShift_PA_4_3_M6NM;

        /***************************************/

        // PM 
        // 1<2 M0 PM
        private DIWAAdaptionValue objShift_PR_1_2_M0PM;
        // 1<2 M1 PM
        private DIWAAdaptionValue objShift_PR_1_2_M1PM;
        // 1<2 M2 PM
        private DIWAAdaptionValue objShift_PR_1_2_M2PM;
        // 1<2 M3 PM
        private DIWAAdaptionValue objShift_PR_1_2_M3PM;
        // 1<2 M4 PM
        private DIWAAdaptionValue objShift_PR_1_2_M4PM;
        // 1<2 M5 PM
        private DIWAAdaptionValue objShift_PR_1_2_M5PM;
        // 1<2 M6 PM
        private DIWAAdaptionValue objShift_PR_1_2_M6PM;
        // 1<2 MKD
        private DIWAAdaptionValue objShift_PR_1_2_MKD;

        // NM
        // 1<2 M0 NM
        private DIWAAdaptionValue objShift_PR_1_2_M0NM;
        // 1<2 M1 NM
        private DIWAAdaptionValue objShift_PR_1_2_M1NM;
        // 1<2 M2 NM
        private DIWAAdaptionValue objShift_PR_1_2_M2NM;
        // 1<2 M3 NM
        private DIWAAdaptionValue objShift_PR_1_2_M3NM;
        // 1<2 M4 NM
        private DIWAAdaptionValue objShift_PR_1_2_M4NM;
        // 1<2 M5 NM
        private DIWAAdaptionValue objShift_PR_1_2_M5NM;
        // 1<2 M6 NM
        private DIWAAdaptionValue objShift_PR_1_2_M6NM;

        // PM 
        // 2<1 M0 PM
        private DIWAAdaptionValue objShift_PR_2_1_M0PM;
        // 2<1 M1 PM
        private DIWAAdaptionValue objShift_PR_2_1_M1PM;
        // 2<1 M2 PM
        private DIWAAdaptionValue objShift_PR_2_1_M2PM;
        // 2<1 M3 PM
        private DIWAAdaptionValue objShift_PR_2_1_M3PM;
        // 2<1 M4 PM
        private DIWAAdaptionValue objShift_PR_2_1_M4PM;
        // 2<1 M5 PM
        private DIWAAdaptionValue objShift_PR_2_1_M5PM;
        // 2<1 M6 PM
        private DIWAAdaptionValue objShift_PR_2_1_M6PM;
        // 2<1 MKD
        private DIWAAdaptionValue objShift_PR_2_1_MKD;

        // NM
        // 2<1 M0 NM
        private DIWAAdaptionValue objShift_PR_2_1_M0NM;
        // 2<1 M1 NM
        private DIWAAdaptionValue objShift_PR_2_1_M1NM;
        // 2<1 M2 NM
        private DIWAAdaptionValue objShift_PR_2_1_M2NM;
        // 2<1 M3 NM
        private DIWAAdaptionValue objShift_PR_2_1_M3NM;
        // 2<1 M4 NM
        private DIWAAdaptionValue objShift_PR_2_1_M4NM;
        // 2<1 M5 NM
        private DIWAAdaptionValue objShift_PR_2_1_M5NM;
        // 2<1 M6 NM
        private DIWAAdaptionValue objShift_PR_2_1_M6NM;

        // PM 
        // 2<3 M0 PM
        private DIWAAdaptionValue objShift_PR_2_3_M0PM;
        // 2<3 M1 PM
        private DIWAAdaptionValue objShift_PR_2_3_M1PM;
        // 2<3 M2 PM
        private DIWAAdaptionValue objShift_PR_2_3_M2PM;
        // 2<3 M3 PM
        private DIWAAdaptionValue objShift_PR_2_3_M3PM;
        // 2<3 M4 PM
        private DIWAAdaptionValue objShift_PR_2_3_M4PM;
        // 2<3 M5 PM
        private DIWAAdaptionValue objShift_PR_2_3_M5PM;
        // 2<3 M6 PM
        private DIWAAdaptionValue objShift_PR_2_3_M6PM;
        // 2<3 MKD
        private DIWAAdaptionValue objShift_PR_2_3_MKD;

        // NM
        // 2<3 M0 NM
        private DIWAAdaptionValue objShift_PR_2_3_M0NM;
        // 2<3 M1 NM
        private DIWAAdaptionValue objShift_PR_2_3_M1NM;
        // 2<3 M2 NM
        private DIWAAdaptionValue objShift_PR_2_3_M2NM;
        // 2<3 M3 NM
        private DIWAAdaptionValue objShift_PR_2_3_M3NM;
        // 2<3 M4 NM
        private DIWAAdaptionValue objShift_PR_2_3_M4NM;
        // 2<3 M5 NM
        private DIWAAdaptionValue objShift_PR_2_3_M5NM;
        // 2<3 M6 NM
        private DIWAAdaptionValue objShift_PR_2_3_M6NM;

        // PM 
        // 3<2 M0 PM
        private DIWAAdaptionValue objShift_PR_3_2_M0PM;
        // 3<2 M1 PM
        private DIWAAdaptionValue objShift_PR_3_2_M1PM;
        // 3<2 M2 PM
        private DIWAAdaptionValue objShift_PR_3_2_M2PM;
        // 3<2 M3 PM
        private DIWAAdaptionValue objShift_PR_3_2_M3PM;
        // 3<2 M4 PM
        private DIWAAdaptionValue objShift_PR_3_2_M4PM;
        // 3<2 M5 PM
        private DIWAAdaptionValue objShift_PR_3_2_M5PM;
        // 3<2 M6 PM
        private DIWAAdaptionValue objShift_PR_3_2_M6PM;
        // 3<2 MKD
        private DIWAAdaptionValue objShift_PR_3_2_MKD;

        // NM
        // 3<2 M0 NM
        private DIWAAdaptionValue objShift_PR_3_2_M0NM;
        // 3<2 M1 NM
        private DIWAAdaptionValue objShift_PR_3_2_M1NM;
        // 3<2 M2 NM
        private DIWAAdaptionValue objShift_PR_3_2_M2NM;
        // 3<2 M3 NM
        private DIWAAdaptionValue objShift_PR_3_2_M3NM;
        // 3<2 M4 NM
        private DIWAAdaptionValue objShift_PR_3_2_M4NM;
        // 3<2 M5 NM
        private DIWAAdaptionValue objShift_PR_3_2_M5NM;
        // 3<2 M6 NM
        private DIWAAdaptionValue objShift_PR_3_2_M6NM;

        // PM 
        // 3<4 M0 PM
        private DIWAAdaptionValue objShift_PR_3_4_M0PM;
        // 3<4 M1 PM
        private DIWAAdaptionValue objShift_PR_3_4_M1PM;
        // 3<4 M2 PM
        private DIWAAdaptionValue objShift_PR_3_4_M2PM;
        // 3<4 M3 PM
        private DIWAAdaptionValue objShift_PR_3_4_M3PM;
        // 3<4 M4 PM
        private DIWAAdaptionValue objShift_PR_3_4_M4PM;
        // 3<4 M5 PM
        private DIWAAdaptionValue objShift_PR_3_4_M5PM;
        // 3<4 M6 PM
        private DIWAAdaptionValue objShift_PR_3_4_M6PM;
        // 3<4 MKD
        private DIWAAdaptionValue objShift_PR_3_4_MKD;

        // NM
        // 3<4 M0 NM
        private DIWAAdaptionValue objShift_PR_3_4_M0NM;
        // 3<4 M1 NM
        private DIWAAdaptionValue objShift_PR_3_4_M1NM;
        // 3<4 M2 NM
        private DIWAAdaptionValue objShift_PR_3_4_M2NM;
        // 3<4 M3 NM
        private DIWAAdaptionValue objShift_PR_3_4_M3NM;
        // 3<4 M4 NM
        private DIWAAdaptionValue objShift_PR_3_4_M4NM;
        // 3<4 M5 NM
        private DIWAAdaptionValue objShift_PR_3_4_M5NM;
        // 3<4 M6 NM
        private DIWAAdaptionValue objShift_PR_3_4_M6NM;

        // PM
        // 4<3 M0 PM
        private DIWAAdaptionValue objShift_PR_4_3_M0PM;
        // 4<3 M1 PM
        private DIWAAdaptionValue objShift_PR_4_3_M1PM;
        // 4<3 M2 PM
        private DIWAAdaptionValue objShift_PR_4_3_M2PM;
        // 4<3 M3 PM
        private DIWAAdaptionValue objShift_PR_4_3_M3PM;
        // 4<3 M4 PM
        private DIWAAdaptionValue objShift_PR_4_3_M4PM;
        // 4<3 M5 PM
        private DIWAAdaptionValue objShift_PR_4_3_M5PM;
        // 4<3 M6 PM
        private DIWAAdaptionValue objShift_PR_4_3_M6PM;
        // 4<3 MKD
        private DIWAAdaptionValue objShift_PR_4_3_MKD;

        // NM
        // 4<3 M0 NM
        private DIWAAdaptionValue objShift_PR_4_3_M0NM;
        // 4<3 M1 NM
        private DIWAAdaptionValue objShift_PR_4_3_M1NM;
        // 4<3 M2 NM
        private DIWAAdaptionValue objShift_PR_4_3_M2NM;
        // 4<3 M3 NM
        private DIWAAdaptionValue objShift_PR_4_3_M3NM;
        // 4<3 M4 NM
        private DIWAAdaptionValue objShift_PR_4_3_M4NM;
        // 4<3 M5 NM
        private DIWAAdaptionValue objShift_PR_4_3_M5NM;
        // 4<3 M6 NM
        private DIWAAdaptionValue objShift_PR_4_3_M6NM;

        /***************************************/
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M0PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M1PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M2PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M3PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M4PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M5PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M6PM;
        // Aktualisierung bei 1_2 PM
        private int iShiftCounter_1_2_M7KD;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M0NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M1NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M2NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M3NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M4NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M5NM;
        // Aktualisierung bei 1_2 NM
        private int iShiftCounter_1_2_M6NM;

        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M0PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M1PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M2PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M3PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M4PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M5PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_M6PM;
        // Aktualisierung bei 2_1 PM
        private int iShiftCounter_2_1_MKD;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M0NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M1NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M2NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M3NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M4NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M5NM;
        // Aktualisierung bei 2_1 NM
        private int iShiftCounter_2_1_M6NM;

        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M0PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M1PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M2PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M3PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M4PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M5PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_M6PM;
        // Aktualisierung bei 2_3 PM
        private int iShiftCounter_2_3_MKD;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M0NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M1NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M2NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M3NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M4NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M5NM;
        // Aktualisierung bei 2_3 NM
        private int iShiftCounter_2_3_M6NM;

        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M0PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M1PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M2PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M3PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M4PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M5PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_M6PM;
        // Aktualisierung bei 3_2 PM
        private int iShiftCounter_3_2_MKD;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M0NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M1NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M2NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M3NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M4NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M5NM;
        // Aktualisierung bei 3_2 NM
        private int iShiftCounter_3_2_M6NM;

        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M0PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M1PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M2PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M3PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M4PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M5PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_M6PM;
        // Aktualisierung bei 3_4 PM
        private int iShiftCounter_3_4_MKD;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M0NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M1NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M2NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M3NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M4NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M5NM;
        // Aktualisierung bei 3_4 NM
        private int iShiftCounter_3_4_M6NM;

        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M0PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M1PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M2PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M3PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M4PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M5PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_M6PM;
        // Aktualisierung bei 4_3 PM
        private int iShiftCounter_4_3_MKD;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M0NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M1NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M2NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M3NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M4NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M5NM;
        // Aktualisierung bei 4_3 NM
        private int iShiftCounter_4_3_M6NM;

        // min. pressure for gear shaft detection PM 3->2 and PM 4->3

        private double fShiftPressureCurve_3_2_M0PM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M1_PM. Like every fShiftPressureCurve field, the
        /// constructor starts it at -1 rather than at Constants.i32NotAvailable, so a reader has to
        /// treat -1, not the counter marker, as the case where no caller has stored a value yet.
        /// </summary>
        private double fShiftPressureCurve_3_2_M1PM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M2_PM. Only the constructor and that property's setter
        /// write it, so it stays at -1 until a caller assigns a measured value.
        /// </summary>
        private double fShiftPressureCurve_3_2_M2PM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M3_PM. It is a double, so fractional values are kept as
        /// given; nothing in this class clamps or checks what is stored here.
        /// </summary>
        private double fShiftPressureCurve_3_2_M3PM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M4_PM and starts at the same -1 as its neighbours; the
        /// class never compares it with any of the limits read in the constructor.
        /// </summary>
        private double fShiftPressureCurve_3_2_M4PM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M5_PM. The 3-2 pressure set has fifteen slots (seven PM,
        /// one KD, seven NM), the same layout as the 3-2 shift counters, so a slot here lines up
        /// with the counter of the same name.
        /// </summary>
        private double fShiftPressureCurve_3_2_M5PM;
        /// <summary>
        /// Last PM slot of the 3-2 pressure set, read and written only through
        /// ShiftPressureCurve_3_2_M6_PM and the constructor.
        /// </summary>
        private double fShiftPressureCurve_3_2_M6PM;
        /// <summary>
        /// KD slot of the 3-2 pressure set. Its property is spelled ShiftPressureCurve_3_2_M_KD,
        /// with an underscore the field name lacks, so a search has to cover both spellings when
        /// tracing it.
        /// </summary>
        private double fShiftPressureCurve_3_2_MKD;
        /// <summary>
        /// First NM slot of the 3-2 pressure set, backing ShiftPressureCurve_3_2_M0_NM. The NM side
        /// has no KD slot of its own, so this run ends at M6.
        /// </summary>
        private double fShiftPressureCurve_3_2_M0NM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M1_NM; it starts at -1 in the constructor like the PM slot
        /// with the same index.
        /// </summary>
        private double fShiftPressureCurve_3_2_M1NM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M2_NM. PM and NM slots with the same index are separate
        /// fields, and writing one never touches the other.
        /// </summary>
        private double fShiftPressureCurve_3_2_M2NM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M3_NM; its only writers are the constructor, which sets -1,
        /// and the matching property setter.
        /// </summary>
        private double fShiftPressureCurve_3_2_M3NM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M4_NM; being a double, it accepts any value a caller
        /// passes, including negative ones.
        /// </summary>
        private double fShiftPressureCurve_3_2_M4NM;
        /// <summary>
        /// Backs ShiftPressureCurve_3_2_M5_NM and follows the same -1 start rule as the rest of the
        /// 3-2 NM run.
        /// </summary>
        private double fShiftPressureCurve_3_2_M5NM;
        /// <summary>
        /// Last NM slot of the 3-2 pressure set, exposed as ShiftPressureCurve_3_2_M6_NM.
        /// </summary>
        private double fShiftPressureCurve_3_2_M6NM;

        /// <summary>
        /// The 4-3 pressure set repeats the 3-2 layout slot for slot. These two directions are the
        /// only ones that have a minimum shift-pressure value in this class, and the constructor
        /// sets every slot of both to -1.
        /// </summary>
        private double fShiftPressureCurve_4_3_M0PM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M1_PM and starts at -1.
        /// </summary>
        private double fShiftPressureCurve_4_3_M1PM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M2_PM; no code here reads it besides its getter.
        /// </summary>
        private double fShiftPressureCurve_4_3_M2PM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M3_PM, written by the constructor and by the matching
        /// setter only.
        /// </summary>
        private double fShiftPressureCurve_4_3_M3PM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M4_PM, the same slot index as fShiftPressureCurve_3_2_M4PM
        /// in the other direction.
        /// </summary>
        private double fShiftPressureCurve_4_3_M4PM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M5_PM; it holds -1 until a caller stores a value.
        /// </summary>
        private double fShiftPressureCurve_4_3_M5PM;
        /// <summary>
        /// Last PM slot of the 4-3 pressure set, exposed as ShiftPressureCurve_4_3_M6_PM.
        /// </summary>
        private double fShiftPressureCurve_4_3_M6PM;
        /// <summary>
        /// KD slot of the 4-3 pressure set; like its 3-2 twin, it is reached through a property
        /// spelled with M_KD rather than MKD.
        /// </summary>
        private double fShiftPressureCurve_4_3_MKD;
        /// <summary>
        /// First NM slot of the 4-3 pressure set, backing ShiftPressureCurve_4_3_M0_NM.
        /// </summary>
        private double fShiftPressureCurve_4_3_M0NM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M1_NM and starts at -1 like the other slots in this set.
        /// </summary>
        private double fShiftPressureCurve_4_3_M1NM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M2_NM; it is independent of the PM slot with the same
        /// index.
        /// </summary>
        private double fShiftPressureCurve_4_3_M2NM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M3_NM, written only by the constructor and the matching
        /// setter.
        /// </summary>
        private double fShiftPressureCurve_4_3_M3NM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M4_NM; nothing in the class checks its range.
        /// </summary>
        private double fShiftPressureCurve_4_3_M4NM;
        /// <summary>
        /// Backs ShiftPressureCurve_4_3_M5_NM and keeps -1 until a caller replaces it.
        /// </summary>
        private double fShiftPressureCurve_4_3_M5NM;
        /// <summary>
        /// Last slot of the 4-3 pressure set, exposed as ShiftPressureCurve_4_3_M6_NM.
        /// </summary>
        private double fShiftPressureCurve_4_3_M6NM;

        #endregion

        #region Parameter der Bremsadaption

        /// <summary>
        /// Brake entries of the PA set, indexed M0 to M7 with no PM/NM split and no shift
        /// direction. The constructor builds M0 to M6 from the Brake_PA_PM_0 to Brake_PA_PM_6
        /// settings and M7 from the Brake_PA_KD settings, so the field index matches the settings
        /// suffix for M0 to M6 only.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M0;
        /// <summary>
        /// PA brake entry M1, built from the Brake_PA_PM_1 warning, error and evaluate-state
        /// settings and exposed as Brake_PA_M1.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M1;
        /// <summary>
        /// PA brake entry M2, built from the Brake_PA_PM_2 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M2;
        /// <summary>
        /// PA brake entry M3, built from the Brake_PA_PM_3 settings and replaceable through
        /// Brake_PA_M3 without any check.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M3;
        /// <summary>
        /// PA brake entry M4, built from the Brake_PA_PM_4 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M4;
        /// <summary>
        /// PA brake entry M5, built from the Brake_PA_PM_5 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M5;
        /// <summary>
        /// PA brake entry M6, the last one whose settings keys carry a PM index.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M6;
        /// <summary>
        /// PA brake entry M7. Unlike M0 to M6 it is built from the KD brake settings, so code that
        /// steps through the brake entries by index reaches the KD thresholds at M7.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M7;

        /// <summary>
        /// Brake entries of the PR set. They mirror the PA brake layout: M0 to M6 come from the
        /// Brake_PR_PM_0 to Brake_PR_PM_6 settings and M7 from Brake_PR_KD. Only this brake set has
        /// class-level limits (LimitBrakePRWarning and LimitBrakePRError).
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M0;
        /// <summary>
        /// PR brake entry M1, built from the Brake_PR_PM_1 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M1;
        /// <summary>
        /// PR brake entry M2, built from the Brake_PR_PM_2 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M2;
        /// <summary>
        /// PR brake entry M3, built from the Brake_PR_PM_3 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M3;
        /// <summary>
        /// PR brake entry M4, built from the Brake_PR_PM_4 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M4;
        /// <summary>
        /// PR brake entry M5, built from the Brake_PR_PM_5 settings.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M5;
        /// <summary>
        /// PR brake entry M6, the last PR brake entry with an indexed PM key.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M6;
        /// <summary>
        /// PR brake entry M7, built from the Brake_PR_KD settings rather than an indexed PM key,
        /// the same as its PA counterpart.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M7;

        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M0;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M1;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M2;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M3;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M4;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M5;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M6;
        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        private int iBrakeCounter_M7;

        #endregion

        #region Parameter der Ölverlustmessung

        // Abtriebsdrehzahl - Turbinendrehzahl bei Retarder, zwei erste Gaenge beim Anruecktnehmen der 100% Nabe
        private double iTransmissionSlip_Retarder;
        // Abtriebsdrehzahl - Turbinendrehzahl bei einem Anruecktnehmen der 100% Nabe
        private double iTransmissionSlip_Gear1;
        // Abtriebsdrehzahl - Turbinendrehzahl bei zweitem Anruecktnehmen der 100% Nabe
        private double iTransmissionSlip_Gear2;
        // Abtriebsdrehzahl - Turbinendrehzahl bei drittem Anruecktnehmen der 100% Nabe
        private double iTransmissionSlip_Gear3;
        // Abtriebsdrehzahl - Turbinendrehzahl bei viertem Anruecktnehmen der 100% Nabe
        private double iTransmissionSlip_Gear4;

        #endregion

        /// <summary>
        /// true if data are valid
        /// </summary>
        private bool bDataIsValid;
        /// <summary>
        /// Adaptions status of Wandler
        /// </summary>
        private DIWAAdaptionStatus objStatus;

        /// <summary>
        /// Builds a complete object in one pass: the flags and limits, the PA and then the PR shift
        /// entries, the shift counters, the pressure slots, the brake entries and counters, and the
        /// slip values. No assignment reads another field, so the blocks are independent of each
        /// other. Each only needs objSettings, which is created before any of them. The limits are
        /// copied into doubles here, so settings that change after construction do not reach an
        /// existing instance; a new instance reads them again.
        /// </summary>
        public DIWA5HybridAdaptionAnalysis()
        {
            // Starts invalid. Nothing in the class sets this to true, so the code that fills in
            // measured data has to set DataIsValid itself if readers are to treat the data as
            // valid.
            bDataIsValid = false;
            // Status starts as NotAvailable and, like the valid flag, changes only through the
            // Status setter.
            objStatus = DIWAAdaptionStatus.NotAvailable;

            // One Settings instance serves every read in this constructor. It is a local variable,
            // so it goes out of scope when the constructor returns; only the values copied into
            // fields or passed into DIWAAdaptionValue constructors stay reachable from this
            // object.
            VALLAREX.BasisApplicationLayer.Settings.Settings objSettings =
                new VALLAREX.BasisApplicationLayer.Settings.Settings();

            // Warning limit for the PA shift set. The six limits are independent doubles, and
            // nothing here relates a warning limit to its error limit or checks their order.
            iLimitShiftPAWarning = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitShiftPAWarning;
            // Error limit for the PA shift set, copied once from the settings; the
            // LimitShiftPAError setter can override it later without writing back to the settings.
            iLimitShiftPAError = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitShiftPAError;
            // Warning limit for the PR shift set. The PR limits are read separately from the PA
            // ones, so the two sets can have different limits.
            iLimitShiftPRWarning = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitShiftPRWarning;
            // Error limit for the PR shift set, read from LimitShiftPRError.
            iLimitShiftPRError = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitShiftPRError;
            // Warning limit for the PR brake entries. No matching PA brake limit is read anywhere
            // in this class.
            iLimitBrakePRWarning = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitBrakePRWarning;
            // Error limit for the PR brake entries, the last of the six limit values copied from
            // the settings.
            iLimitBrakePRError = objSettings.AllSettings.DIWAHybridAdaptionSets.LimitBrakePRError;

            // initialization of adaption data for forward drive - power on reverse - push on

            objShift_PA_1_2_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_0);
            // Each DIWAAdaptionValue gets three settings in a fixed order: OffsetWarning,
            // OffsetError, then EvalutateState. For this entry all three keys end in _PA_1_2_PM_1.
            // The field's M1PM becomes PM_1 in the key, so the index and the mode swap places
            // between field name and settings name.
            objShift_PA_1_2_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_1);
            // 1-2 M2 PM entry from the _PA_1_2_PM_2 keys. The three keys in one call have to share
            // the same suffix; if one keeps another slot's suffix, this entry silently gets that
            // slot's threshold.
            objShift_PA_1_2_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_2);
            // 1-2 M3 PM entry from the _PA_1_2_PM_3 keys, in the same warning, error, state order.
            objShift_PA_1_2_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_3);
            // 1-2 M4 PM entry; the index 4 appears once in the field name and three times in the
            // keys.
            objShift_PA_1_2_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_4);
            // 1-2 M5 PM entry from the _PA_1_2_PM_5 keys.
            objShift_PA_1_2_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_5);
            // 1-2 M6 PM entry, the last indexed PM entry for this direction.
            objShift_PA_1_2_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_PM_6);
            // The 1-2 KD entry uses keys ending in _PA_1_2_KD, with no PM/NM tag and no index. It
            // is wrapped differently from its neighbours but passes the same three arguments in
            // the same order.
            objShift_PA_1_2_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_1_2_KD);

            // The NM entries take keys ending in _NM_n. This NM group, like every NM group the
            // constructor builds, stops at M6 and has no KD entry.
            objShift_PA_1_2_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_0);
            // 1-2 M1 NM entry from the _PA_1_2_NM_1 keys; it is a separate object from the M1 PM
            // entry above.
            objShift_PA_1_2_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_1);
            // 1-2 M2 NM entry from the _PA_1_2_NM_2 keys.
            objShift_PA_1_2_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_2);
            // 1-2 M3 NM entry from the _PA_1_2_NM_3 keys.
            objShift_PA_1_2_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_3);
            // 1-2 M4 NM entry from the _PA_1_2_NM_4 keys.
            objShift_PA_1_2_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_4);
            // 1-2 M5 NM entry from the _PA_1_2_NM_5 keys.
            objShift_PA_1_2_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_5);
            // 1-2 M6 NM entry, the last PA entry for this direction.
            objShift_PA_1_2_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_1_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_1_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_1_2_NM_6);

            // Starts the 2-1 PA block, which follows the 1-2 layout exactly: seven PM entries, one
            // KD entry, then seven NM entries, each read from the matching _PA_2_1_ keys.
            objShift_PA_2_1_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_0);
            // 2-1 M1 PM entry from the _PA_2_1_PM_1 keys.
            objShift_PA_2_1_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_1);
            // 2-1 M2 PM entry from the _PA_2_1_PM_2 keys.
            objShift_PA_2_1_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_2);
            objShift_PA_2_1_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_3);
            // 2-1 M4 PM entry; the direction part of the key (2_1) matches the field name in the
            // same order.
            objShift_PA_2_1_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_4);
            objShift_PA_2_1_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_5);
            // 2-1 M6 PM entry, the last indexed PM entry before the KD entry.
            objShift_PA_2_1_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_PM_6);
            // 2-1 KD entry from the _PA_2_1_KD keys, exposed as Shift_PA_2_1_M_KD.
            objShift_PA_2_1_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_2_1_KD);

            // Start of the 2-1 NM entries, read from _PA_2_1_NM_0 onward up to _NM_6.
            objShift_PA_2_1_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_0);
            objShift_PA_2_1_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_1);
            objShift_PA_2_1_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_2);
            // 2-1 M3 NM entry from the _PA_2_1_NM_3 keys.
            objShift_PA_2_1_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_3);
            objShift_PA_2_1_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_4);
            objShift_PA_2_1_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_5);
            // 2-1 M6 NM entry, closing the 2-1 PA block.
            objShift_PA_2_1_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_1_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_1_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_1_NM_6);

            // Starts the 2-3 PA block: seven PM entries, a KD entry and seven NM entries from the
            // _PA_2_3_ keys, the same fifteen slots as the blocks before it.
            objShift_PA_2_3_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_0);
            objShift_PA_2_3_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_1);
            objShift_PA_2_3_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_2);
            // 2-3 M3 PM entry from the _PA_2_3_PM_3 keys.
            objShift_PA_2_3_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_3);
            objShift_PA_2_3_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_4);
            objShift_PA_2_3_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_5);
            objShift_PA_2_3_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_PM_6);
            // 2-3 KD entry from the _PA_2_3_KD keys.
            objShift_PA_2_3_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_2_3_KD);

            // Start of the 2-3 NM entries. The constructor builds M0 to M6 here, the same range as
            // the other NM groups.
            objShift_PA_2_3_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_0);
            objShift_PA_2_3_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_1);
            objShift_PA_2_3_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_2);
            objShift_PA_2_3_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_3);
            objShift_PA_2_3_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_4);
            objShift_PA_2_3_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_5);
            // 2-3 M6 NM entry, the last NM entry the constructor builds for this direction.
            objShift_PA_2_3_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_2_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_2_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_2_3_NM_6);

            // Starts the 3-2 PA block. This direction also has the -1 pressure slots and the
            // counters of the same names, so the three kinds of value line up slot for slot.
            objShift_PA_3_2_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_0);
            objShift_PA_3_2_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_1);
            objShift_PA_3_2_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_2);
            // 3-2 M3 PM entry from the _PA_3_2_PM_3 keys.
            objShift_PA_3_2_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_3);
            objShift_PA_3_2_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_4);
            objShift_PA_3_2_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_5);
            objShift_PA_3_2_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_PM_6);
            // 3-2 KD entry from the _PA_3_2_KD keys, paired by name with
            // fShiftPressureCurve_3_2_MKD and iShiftCounter_3_2_MKD.
            objShift_PA_3_2_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_3_2_KD);

            // Start of the 3-2 NM entries, read from the _PA_3_2_NM_0 to _NM_6 keys.
            objShift_PA_3_2_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_0);
            objShift_PA_3_2_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_1);
            objShift_PA_3_2_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_2);
            objShift_PA_3_2_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_3);
            objShift_PA_3_2_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_4);
            objShift_PA_3_2_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_5);
            // 3-2 M6 NM entry, closing the 3-2 PA block.
            objShift_PA_3_2_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_2_NM_6);

            // Starts the 3-4 PA block, fifteen entries from the _PA_3_4_ keys in the same PM, KD,
            // NM order.
            objShift_PA_3_4_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_0);
            objShift_PA_3_4_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_1);
            objShift_PA_3_4_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_2);
            // 3-4 M3 PM entry from the _PA_3_4_PM_3 keys.
            objShift_PA_3_4_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_3);
            objShift_PA_3_4_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_4);
            objShift_PA_3_4_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_5);
            objShift_PA_3_4_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_PM_6);
            // 3-4 KD entry from the _PA_3_4_KD keys.
            objShift_PA_3_4_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_3_4_KD);

            // Start of the 3-4 NM entries, read from _PA_3_4_NM_0 onward.
            objShift_PA_3_4_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_0);
            objShift_PA_3_4_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_1);
            objShift_PA_3_4_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_2);
            objShift_PA_3_4_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_3);
            objShift_PA_3_4_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_4);
            objShift_PA_3_4_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_5);
            // 3-4 M6 NM entry, closing the 3-4 PA block.
            objShift_PA_3_4_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_3_4_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_3_4_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_3_4_NM_6);

            // Starts the 4-3 PA block, the last direction in the PA set and the second one with
            // pressure slots.
            objShift_PA_4_3_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_0);
            objShift_PA_4_3_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_1);
            objShift_PA_4_3_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_2);
            // 4-3 M3 PM entry from the _PA_4_3_PM_3 keys.
            objShift_PA_4_3_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_3);
            objShift_PA_4_3_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_4);
            objShift_PA_4_3_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_5);
            objShift_PA_4_3_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_PM_6);
            // 4-3 KD entry from the _PA_4_3_KD keys.
            objShift_PA_4_3_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PA_4_3_KD);

            // Start of the 4-3 NM entries from the _PA_4_3_NM_0 to _NM_6 keys.
            objShift_PA_4_3_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_0);
            objShift_PA_4_3_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_1);
            objShift_PA_4_3_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_2);
            objShift_PA_4_3_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_3);
            objShift_PA_4_3_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_4);
            objShift_PA_4_3_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_5);
            // 4-3 M6 NM entry, the last entry of the PA set; the PR set that follows is built in
            // the same order.
            objShift_PA_4_3_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PA_4_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PA_4_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PA_4_3_NM_6);

            // initialization of adaption intervention data for forward drive - power on reverse - push on

            objShift_PR_1_2_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_0);
            // The PR set mirrors the PA set direction for direction and slot for slot; only the
            // key prefix changes from _PA_ to _PR_. Each entry still gets warning, error and state
            // in that order. The first PR entry, 1-2 M0 PM, sits just above this one.
            objShift_PR_1_2_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_1);
            // PR 1-2 M2 PM entry from the _PR_1_2_PM_2 keys.
            objShift_PR_1_2_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_2);
            objShift_PR_1_2_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_3);
            // PR 1-2 M4 PM entry; it is a separate object from the PA entry with the same slot
            // name.
            objShift_PR_1_2_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_4);
            objShift_PR_1_2_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_5);
            // PR 1-2 M6 PM entry, the last indexed PM entry for this direction.
            objShift_PR_1_2_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_PM_6);
            // PR 1-2 KD entry from the _PR_1_2_KD keys, exposed as Shift_PR_1_2_M_KD.
            objShift_PR_1_2_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_1_2_KD);

            // Start of the PR 1-2 NM entries, read from the _PR_1_2_NM_0 to _NM_6 keys.
            objShift_PR_1_2_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_0);
            objShift_PR_1_2_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_1);
            objShift_PR_1_2_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_2);
            objShift_PR_1_2_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_3);
            objShift_PR_1_2_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_4);
            objShift_PR_1_2_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_5);
            // PR 1-2 M6 NM entry, closing this direction.
            objShift_PR_1_2_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_1_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_1_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_1_2_NM_6);

            // Starts the PR 2-1 block, fifteen entries from the _PR_2_1_ keys.
            objShift_PR_2_1_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_0);
            objShift_PR_2_1_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_1);
            objShift_PR_2_1_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_2);
            objShift_PR_2_1_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_3);
            objShift_PR_2_1_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_4);
            objShift_PR_2_1_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_5);
            objShift_PR_2_1_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_PM_6);
            // PR 2-1 KD entry from the _PR_2_1_KD keys.
            objShift_PR_2_1_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_2_1_KD);

            // Start of the PR 2-1 NM entries.
            objShift_PR_2_1_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_0);
            objShift_PR_2_1_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_1);
            objShift_PR_2_1_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_2);
            objShift_PR_2_1_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_3);
            objShift_PR_2_1_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_4);
            objShift_PR_2_1_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_5);
            objShift_PR_2_1_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_1_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_1_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_1_NM_6);

            // Starts the PR 2-3 block. In the PR set the 2-3 NM run also ends at M6, the same as
            // the PA set.
            objShift_PR_2_3_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_0);
            objShift_PR_2_3_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_1);
            objShift_PR_2_3_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_2);
            objShift_PR_2_3_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_3);
            objShift_PR_2_3_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_4);
            objShift_PR_2_3_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_5);
            objShift_PR_2_3_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_PM_6);
            // PR 2-3 KD entry from the _PR_2_3_KD keys.
            objShift_PR_2_3_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_2_3_KD);

            // Start of the PR 2-3 NM entries, read from _PR_2_3_NM_0 onward.
            objShift_PR_2_3_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_0);
            objShift_PR_2_3_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_1);
            objShift_PR_2_3_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_2);
            objShift_PR_2_3_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_3);
            objShift_PR_2_3_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_4);
            objShift_PR_2_3_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_5);
            objShift_PR_2_3_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_2_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_2_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_2_3_NM_6);

            // Starts the PR 3-2 block, fifteen entries from the _PR_3_2_ keys.
            objShift_PR_3_2_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_0);
            objShift_PR_3_2_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_1);
            objShift_PR_3_2_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_2);
            objShift_PR_3_2_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_3);
            objShift_PR_3_2_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_4);
            objShift_PR_3_2_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_5);
            objShift_PR_3_2_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_PM_6);
            // PR 3-2 KD entry from the _PR_3_2_KD keys.
            objShift_PR_3_2_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_3_2_KD);

            // Start of the PR 3-2 NM entries.
            objShift_PR_3_2_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_0);
            objShift_PR_3_2_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_1);
            objShift_PR_3_2_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_2);
            objShift_PR_3_2_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_3);
            objShift_PR_3_2_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_4);
            objShift_PR_3_2_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_5);
            objShift_PR_3_2_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_2_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_2_NM_6);

            // Starts the PR 3-4 block from the _PR_3_4_ keys.
            objShift_PR_3_4_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_0);
            objShift_PR_3_4_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_1);
            objShift_PR_3_4_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_2);
            objShift_PR_3_4_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_3);
            objShift_PR_3_4_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_4);
            objShift_PR_3_4_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_5);
            objShift_PR_3_4_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_PM_6);
            // PR 3-4 KD entry from the _PR_3_4_KD keys.
            objShift_PR_3_4_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_3_4_KD);

            // Start of the PR 3-4 NM entries.
            objShift_PR_3_4_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_0);
            objShift_PR_3_4_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_1);
            objShift_PR_3_4_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_2);
            objShift_PR_3_4_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_3);
            objShift_PR_3_4_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_4);
            objShift_PR_3_4_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_5);
            objShift_PR_3_4_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_3_4_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_3_4_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_3_4_NM_6);

            // Starts the PR 4-3 block, the last shift block the constructor builds.
            objShift_PR_4_3_M0PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_0);
            objShift_PR_4_3_M1PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_1);
            objShift_PR_4_3_M2PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_2);
            objShift_PR_4_3_M3PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_3);
            objShift_PR_4_3_M4PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_4);
            objShift_PR_4_3_M5PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_5);
            objShift_PR_4_3_M6PM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_PM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_PM_6);
            // PR 4-3 KD entry from the _PR_4_3_KD keys.
            objShift_PR_4_3_MKD =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateShift_PR_4_3_KD);

            // Start of the PR 4-3 NM entries, read from _PR_4_3_NM_0 onward.
            objShift_PR_4_3_M0NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_0,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_0);
            objShift_PR_4_3_M1NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_1,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_1);
            objShift_PR_4_3_M2NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_2,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_2);
            objShift_PR_4_3_M3NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_3,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_3);
            objShift_PR_4_3_M4NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_4,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_4);
            objShift_PR_4_3_M5NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_5,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_5);
            // PR 4-3 M6 NM entry. After this, the constructor sets only plain numbers and the
            // brake entries, with no more shift settings.
            objShift_PR_4_3_M6NM =
                new DIWAAdaptionValue(
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningShift_PR_4_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorShift_PR_4_3_NM_6,
                    objSettings.AllSettings.DIWAHybridAdaptionSets.EvalutateStateShift_PR_4_3_NM_6);

            // Shift Pressure Counter
            // PM 
            iShiftCounter_1_2_M0PM = Constants.i32NotAvailable;
            // Every shift counter starts at Constants.i32NotAvailable, not at zero, so code
            // reading a counter should compare it with that constant before using it as a count.
            // This is the 1-2 M1 PM counter; the M0 one is set just above.
            iShiftCounter_1_2_M1PM = Constants.i32NotAvailable;
            // 1-2 M2 PM counter; an int field, so whatever a caller stores later stays within the
            // int range.
            iShiftCounter_1_2_M2PM = Constants.i32NotAvailable;
            // 1-2 M3 PM counter, exposed as ShiftCounter_1_2_M3_PM.
            iShiftCounter_1_2_M3PM = Constants.i32NotAvailable;
            // 1-2 M4 PM counter.
            iShiftCounter_1_2_M4PM = Constants.i32NotAvailable;
            // 1-2 M5 PM counter.
            iShiftCounter_1_2_M5PM = Constants.i32NotAvailable;
            // 1-2 M6 PM counter, the last indexed PM counter for 1-2.
            iShiftCounter_1_2_M6PM = Constants.i32NotAvailable;
            // The 1-2 KD counter is the only counter field named M7KD; the other directions use
            // MKD. Its property is ShiftCounter_1_2_M_KD, so a search for MKD misses this field.
            iShiftCounter_1_2_M7KD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_1_2_M0NM = Constants.i32NotAvailable;
            // 1-2 M1 NM counter. The NM counters, like the NM entries, run from M0 to M6 with no
            // KD slot.
            iShiftCounter_1_2_M1NM = Constants.i32NotAvailable;
            iShiftCounter_1_2_M2NM = Constants.i32NotAvailable;
            iShiftCounter_1_2_M3NM = Constants.i32NotAvailable;
            // 1-2 M4 NM counter.
            iShiftCounter_1_2_M4NM = Constants.i32NotAvailable;
            iShiftCounter_1_2_M5NM = Constants.i32NotAvailable;
            // 1-2 M6 NM counter, closing the 1-2 counters.
            iShiftCounter_1_2_M6NM = Constants.i32NotAvailable;

            // PM 
            iShiftCounter_2_1_M0PM = Constants.i32NotAvailable;
            // 2-1 M1 PM counter; the 2-1 counters repeat the fifteen-slot 1-2 layout.
            iShiftCounter_2_1_M1PM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M2PM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M3PM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M4PM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M5PM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M6PM = Constants.i32NotAvailable;
            // 2-1 KD counter; this direction and the ones after it use the MKD field name.
            iShiftCounter_2_1_MKD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_2_1_M0NM = Constants.i32NotAvailable;
            // 2-1 M1 NM counter, in the NM run for 2-1.
            iShiftCounter_2_1_M1NM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M2NM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M3NM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M4NM = Constants.i32NotAvailable;
            iShiftCounter_2_1_M5NM = Constants.i32NotAvailable;
            // 2-1 M6 NM counter, closing the 2-1 counters.
            iShiftCounter_2_1_M6NM = Constants.i32NotAvailable;

            // PM 
            iShiftCounter_2_3_M0PM = Constants.i32NotAvailable;
            // 2-3 M1 PM counter.
            iShiftCounter_2_3_M1PM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M2PM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M3PM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M4PM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M5PM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M6PM = Constants.i32NotAvailable;
            // 2-3 KD counter.
            iShiftCounter_2_3_MKD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_2_3_M0NM = Constants.i32NotAvailable;
            // 2-3 M1 NM counter.
            iShiftCounter_2_3_M1NM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M2NM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M3NM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M4NM = Constants.i32NotAvailable;
            iShiftCounter_2_3_M5NM = Constants.i32NotAvailable;
            // 2-3 M6 NM counter, closing the 2-3 counters.
            iShiftCounter_2_3_M6NM = Constants.i32NotAvailable;

            // PM 
            iShiftCounter_3_2_M0PM = Constants.i32NotAvailable;
            // 3-2 M1 PM counter; by name, each 3-2 counter has a matching pressure slot set to -1
            // below.
            iShiftCounter_3_2_M1PM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M2PM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M3PM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M4PM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M5PM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M6PM = Constants.i32NotAvailable;
            // 3-2 KD counter, paired by name with fShiftPressureCurve_3_2_MKD.
            iShiftCounter_3_2_MKD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_3_2_M0NM = Constants.i32NotAvailable;
            // 3-2 M1 NM counter.
            iShiftCounter_3_2_M1NM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M2NM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M3NM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M4NM = Constants.i32NotAvailable;
            iShiftCounter_3_2_M5NM = Constants.i32NotAvailable;
            // 3-2 M6 NM counter, closing the 3-2 counters.
            iShiftCounter_3_2_M6NM = Constants.i32NotAvailable;

            // PM 
            iShiftCounter_3_4_M0PM = Constants.i32NotAvailable;
            // 3-4 M1 PM counter.
            iShiftCounter_3_4_M1PM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M2PM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M3PM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M4PM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M5PM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M6PM = Constants.i32NotAvailable;
            // 3-4 KD counter.
            iShiftCounter_3_4_MKD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_3_4_M0NM = Constants.i32NotAvailable;
            // 3-4 M1 NM counter.
            iShiftCounter_3_4_M1NM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M2NM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M3NM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M4NM = Constants.i32NotAvailable;
            iShiftCounter_3_4_M5NM = Constants.i32NotAvailable;
            // 3-4 M6 NM counter, closing the 3-4 counters.
            iShiftCounter_3_4_M6NM = Constants.i32NotAvailable;

            // PM 
            iShiftCounter_4_3_M0PM = Constants.i32NotAvailable;
            // 4-3 M1 PM counter; with 4-3 the counters cover all six directions, fifteen slots
            // each, ninety in all.
            iShiftCounter_4_3_M1PM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M2PM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M3PM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M4PM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M5PM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M6PM = Constants.i32NotAvailable;
            // 4-3 KD counter, paired by name with fShiftPressureCurve_4_3_MKD.
            iShiftCounter_4_3_MKD = Constants.i32NotAvailable;
            // NM
            iShiftCounter_4_3_M0NM = Constants.i32NotAvailable;
            // 4-3 M1 NM counter.
            iShiftCounter_4_3_M1NM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M2NM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M3NM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M4NM = Constants.i32NotAvailable;
            iShiftCounter_4_3_M5NM = Constants.i32NotAvailable;
            // 4-3 M6 NM counter, the last shift counter set here.
            iShiftCounter_4_3_M6NM = Constants.i32NotAvailable;

            // min. pressure for gear shaft detection PM 3->2 and PM 4->3		
            fShiftPressureCurve_3_2_M0PM = -1;
            // The pressure slots use -1 rather than the Constants.i32NotAvailable used for the
            // counters just above, so the two kinds of value need different no-value tests. This
            // is the 3-2 M1 PM slot; M0 is set just above.
            fShiftPressureCurve_3_2_M1PM = -1;
            // 3-2 M2 PM pressure slot; the int literal -1 becomes -1.0 in the double field.
            fShiftPressureCurve_3_2_M2PM = -1;
            // 3-2 M3 PM pressure slot.
            fShiftPressureCurve_3_2_M3PM = -1;
            // 3-2 M4 PM pressure slot.
            fShiftPressureCurve_3_2_M4PM = -1;
            // 3-2 M5 PM pressure slot.
            fShiftPressureCurve_3_2_M5PM = -1;
            // 3-2 M6 PM pressure slot.
            fShiftPressureCurve_3_2_M6PM = -1;
            // 3-2 KD pressure slot, placed between the PM and NM runs as in the field list.
            fShiftPressureCurve_3_2_MKD = -1;
            // First 3-2 NM pressure slot; the NM run also gets -1 from M0 to M6.
            fShiftPressureCurve_3_2_M0NM = -1;
            fShiftPressureCurve_3_2_M1NM = -1;
            fShiftPressureCurve_3_2_M2NM = -1;
            // 3-2 M3 NM pressure slot.
            fShiftPressureCurve_3_2_M3NM = -1;
            fShiftPressureCurve_3_2_M4NM = -1;
            fShiftPressureCurve_3_2_M5NM = -1;
            // 3-2 M6 NM pressure slot, the last of the 3-2 set.
            fShiftPressureCurve_3_2_M6NM = -1;

            // Starts the 4-3 pressure slots, also set to -1 in the same PM, KD, NM order.
            fShiftPressureCurve_4_3_M0PM = -1;
            fShiftPressureCurve_4_3_M1PM = -1;
            fShiftPressureCurve_4_3_M2PM = -1;
            fShiftPressureCurve_4_3_M3PM = -1;
            // 4-3 M4 PM pressure slot.
            fShiftPressureCurve_4_3_M4PM = -1;
            fShiftPressureCurve_4_3_M5PM = -1;
            fShiftPressureCurve_4_3_M6PM = -1;
            // 4-3 KD pressure slot.
            fShiftPressureCurve_4_3_MKD = -1;
            // First 4-3 NM pressure slot.
            fShiftPressureCurve_4_3_M0NM = -1;
            fShiftPressureCurve_4_3_M1NM = -1;
            fShiftPressureCurve_4_3_M2NM = -1;
            fShiftPressureCurve_4_3_M3NM = -1;
            fShiftPressureCurve_4_3_M4NM = -1;
            fShiftPressureCurve_4_3_M5NM = -1;
            // 4-3 M6 NM pressure slot, the last of the thirty pressure slots set to -1.
            fShiftPressureCurve_4_3_M6NM = -1;

            // Brake Parameter  
            objBrake_PA_M0 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_0,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_0,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_0);
            // PA brake M1 entry. Brake keys have no direction part (Brake_PA_PM_1), and the entry
            // gets the same warning, error, state argument order as the shift entries. The M0
            // entry is built just above.
            objBrake_PA_M1 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_1,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_1,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_1);
            // PA brake M2 entry from the Brake_PA_PM_2 keys.
            objBrake_PA_M2 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_2,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_2,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_2);
            // PA brake M3 entry from the Brake_PA_PM_3 keys.
            objBrake_PA_M3 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_3,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_3,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_3);
            // PA brake M4 entry from the Brake_PA_PM_4 keys.
            objBrake_PA_M4 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_4,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_4,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_4);
            // PA brake M5 entry from the Brake_PA_PM_5 keys.
            objBrake_PA_M5 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_5,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_5,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_5);
            // PA brake M6 entry from the Brake_PA_PM_6 keys, the last indexed brake key.
            objBrake_PA_M6 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_PM_6,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_PM_6,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_PM_6);
            // PA brake M7 takes the Brake_PA_KD keys. Here the field index (7) and the key name
            // part (KD) differ, unlike in the shift blocks.
            objBrake_PA_M7 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PA_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PA_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PA_KD);

            // Starts the PR brake entries with Brake_PR_PM_0, following the PA brake layout: M0 to
            // M6 indexed, M7 from KD.
            objBrake_PR_M0 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_0,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_0,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_0);
            // PR brake M1 entry from the Brake_PR_PM_1 keys.
            objBrake_PR_M1 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_1,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_1,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_1);
            objBrake_PR_M2 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_2,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_2,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_2);
            // PR brake M3 entry from the Brake_PR_PM_3 keys.
            objBrake_PR_M3 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_3,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_3,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_3);
            objBrake_PR_M4 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_4,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_4,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_4);
            // PR brake M5 entry from the Brake_PR_PM_5 keys.
            objBrake_PR_M5 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_5,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_5,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_5);
            // PR brake M6 entry from the Brake_PR_PM_6 keys.
            objBrake_PR_M6 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_PM_6,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_PM_6,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_PM_6);
            // PR brake M7 entry from the Brake_PR_KD keys.
            objBrake_PR_M7 =
                new DIWAAdaptionValue(objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetWarningBrake_PR_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.OffsetErrorBrake_PR_KD,
                                      objSettings.AllSettings.DIWAHybridAdaptionSets.
                                          EvalutateStateBrake_PR_KD);

            // Brake counters start at Constants.i32NotAvailable, like the shift counters. There is
            // one counter per index, M0 to M7, with no PA/PR split, so one counter serves the PA
            // and PR brake entries of the same index.
            iBrakeCounter_M0 = Constants.i32NotAvailable;
            // Brake counter M1.
            iBrakeCounter_M1 = Constants.i32NotAvailable;
            iBrakeCounter_M2 = Constants.i32NotAvailable;
            iBrakeCounter_M3 = Constants.i32NotAvailable;
            // Brake counter M4.
            iBrakeCounter_M4 = Constants.i32NotAvailable;
            iBrakeCounter_M5 = Constants.i32NotAvailable;
            iBrakeCounter_M6 = Constants.i32NotAvailable;
            // Brake counter M7, the index whose brake entries come from the KD settings.
            iBrakeCounter_M7 = Constants.i32NotAvailable;

            // Transmission Test
            iTransmissionSlip_Retarder = Constants.i32NotAvailable;
            // The slip fields are doubles, so the int constant is widened to double here; every
            // 32-bit int converts to double exactly, so comparing a slip value with
            // Constants.i32NotAvailable still works. This is the Gear1 slip; the Retarder slip is
            // set just above.
            iTransmissionSlip_Gear1 = Constants.i32NotAvailable;
            // Gear2 slip, starting at the same not-available marker.
            iTransmissionSlip_Gear2 = Constants.i32NotAvailable;
            // Gear3 slip.
            iTransmissionSlip_Gear3 = Constants.i32NotAvailable;
            // Gear4 slip. This is the last assignment in the constructor.
            iTransmissionSlip_Gear4 = Constants.i32NotAvailable;
        }

        /// <summary>
        /// true when data are valid
        /// </summary>
        public bool DataIsValid
        {
            // Returns the flag as stored; it is false after construction unless a caller has set
            // it.
            get { return bDataIsValid; }
            // The only way the flag becomes true. The class does not check the stored data before
            // accepting it.
            set { bDataIsValid = value; }
        }

        /// <summary>
        /// PR brake error limit, read from the settings in the constructor and open to override
        /// here.
        /// </summary>
        public double LimitBrakePRError
        {
            // Returns the current PR brake error limit, either the settings value or whatever a
            // caller last assigned.
            get { return iLimitBrakePRError; }
            // Overrides the limit for this instance only; the setter writes no settings value
            // back.
            set { iLimitBrakePRError = value; }
        }

        /// <summary>
        /// PR brake warning limit; no code in the class compares it with LimitBrakePRError.
        /// </summary>
        public double LimitBrakePRWarning
        {
            // Returns the PR brake warning limit as stored.
            get { return iLimitBrakePRWarning; }
            // Accepts any double; nothing here keeps the warning limit below the error limit.
            set { iLimitBrakePRWarning = value; }
        }


        /// <summary>
        /// PR shift error limit, set in the constructor from LimitShiftPRError.
        /// </summary>
        public double LimitShiftPRError
        {
            // Returns the stored PR shift error limit.
            get { return iLimitShiftPRError; }
            // Replaces the PR shift error limit for this instance only.
            set { iLimitShiftPRError = value; }
        }

        /// <summary>
        /// PR shift warning limit, read from the settings once and held as a double.
        /// </summary>
        public double LimitShiftPRWarning
        {
            // Returns the stored PR shift warning limit.
            get { return iLimitShiftPRWarning; }
            // Accepts any double with no range check.
            set { iLimitShiftPRWarning = value; }
        }

        /// <summary>
        /// PA shift error limit; the limit fields are prefixed i but hold doubles.
        /// </summary>
        public double LimitShiftPAError
        {
            // Returns the stored PA shift error limit.
            get { return iLimitShiftPAError; }
            // Overrides the PA shift error limit for this instance.
            set { iLimitShiftPAError = value; }
        }

        /// <summary>
        /// PA shift warning limit read from LimitShiftPAWarning.
        /// </summary>
        public double LimitShiftPAWarning
        {
            // Returns the stored PA shift warning limit.
            get { return iLimitShiftPAWarning; }
            // Replaces the PA shift warning limit with no check against the error limit.
            set { iLimitShiftPAWarning = value; }
        }

        /// <summary>
        /// Adaptions status of Wandler
        /// </summary>
        public DIWAAdaptionStatus Status
        {
            // Returns NotAvailable until a caller assigns another DIWAAdaptionStatus value.
            get { return objStatus; }
            // Only this setter moves the status away from NotAvailable; nothing in the class
            // derives it from the stored values.
            set { objStatus = value; }
        }

        // PM 
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M0_PM
        {
            // Getter for the 1-2 M0 PM entry of the PA set. It returns whatever the constructor
            // built or a caller last assigned.
            get { return objShift_PA_1_2_M0PM; }
            // Replaces the entry with no check of any kind. Settings-based thresholds apply only
            // to the instance the constructor built, so a replacement has to be constructed with
            // its own.
            set { objShift_PA_1_2_M0PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M1_PM
        {
            // Getter for the 1-2 M1 PM entry of the PA set.
            get { return objShift_PA_1_2_M1PM; }
            set { objShift_PA_1_2_M1PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M2_PM
        {
            get { return objShift_PA_1_2_M2PM; }
            set { objShift_PA_1_2_M2PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M3_PM
        {
            get { return objShift_PA_1_2_M3PM; }
            set { objShift_PA_1_2_M3PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M4_PM
        {
            // Getter for the 1-2 M4 PM entry of the PA set.
            get { return objShift_PA_1_2_M4PM; }
            set { objShift_PA_1_2_M4PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M5_PM
        {
            get { return objShift_PA_1_2_M5PM; }
            set { objShift_PA_1_2_M5PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M6_PM
        {
            get { return objShift_PA_1_2_M6PM; }
            set { objShift_PA_1_2_M6PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PA_1_2_M_KD
        {
            // Getter for the 1-2 KD entry. The property adds an underscore (M_KD) that the field
            // name objShift_PA_1_2_MKD lacks.
            get { return objShift_PA_1_2_MKD; }
            // Stores the KD entry with no check, the same as the indexed setters.
            set { objShift_PA_1_2_MKD = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M0_NM
        {
            // Start of the PA 1-2 NM getters. Each NM property backs a field separate from the PM
            // one with the same index.
            get { return objShift_PA_1_2_M0NM; }
            set { objShift_PA_1_2_M0NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M1_NM
        {
            get { return objShift_PA_1_2_M1NM; }
            set { objShift_PA_1_2_M1NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M2_NM
        {
            get { return objShift_PA_1_2_M2NM; }
            set { objShift_PA_1_2_M2NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M3_NM
        {
            get { return objShift_PA_1_2_M3NM; }
            set { objShift_PA_1_2_M3NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M4_NM
        {
            get { return objShift_PA_1_2_M4NM; }
            set { objShift_PA_1_2_M4NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M5_NM
        {
            get { return objShift_PA_1_2_M5NM; }
            set { objShift_PA_1_2_M5NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PA_1_2_M6_NM
        {
            get { return objShift_PA_1_2_M6NM; }
            // Last PA 1-2 setter, for the M6 NM entry.
            set { objShift_PA_1_2_M6NM = value; }
        }

        // PM 
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M0_PM
        {
            // Start of the PA 2-1 properties, in the same order as the fields: seven PM, KD, seven
            // NM.
            get { return objShift_PA_2_1_M0PM; }
            set { objShift_PA_2_1_M0PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M1_PM
        {
            get { return objShift_PA_2_1_M1PM; }
            set { objShift_PA_2_1_M1PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M2_PM
        {
            get { return objShift_PA_2_1_M2PM; }
            set { objShift_PA_2_1_M2PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M3_PM
        {
            get { return objShift_PA_2_1_M3PM; }
            set { objShift_PA_2_1_M3PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M4_PM
        {
            get { return objShift_PA_2_1_M4PM; }
            set { objShift_PA_2_1_M4PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M5_PM
        {
            get { return objShift_PA_2_1_M5PM; }
            set { objShift_PA_2_1_M5PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M6_PM
        {
            get { return objShift_PA_2_1_M6PM; }
            set { objShift_PA_2_1_M6PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PA_2_1_M_KD
        {
            // Getter for the PA 2-1 KD entry, built from the _PA_2_1_KD settings.
            get { return objShift_PA_2_1_MKD; }
            set { objShift_PA_2_1_MKD = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M0_NM
        {
            // Start of the PA 2-1 NM getters.
            get { return objShift_PA_2_1_M0NM; }
            set { objShift_PA_2_1_M0NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M1_NM
        {
            get { return objShift_PA_2_1_M1NM; }
            set { objShift_PA_2_1_M1NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M2_NM
        {
            get { return objShift_PA_2_1_M2NM; }
            set { objShift_PA_2_1_M2NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M3_NM
        {
            get { return objShift_PA_2_1_M3NM; }
            set { objShift_PA_2_1_M3NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M4_NM
        {
            get { return objShift_PA_2_1_M4NM; }
            set { objShift_PA_2_1_M4NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M5_NM
        {
            get { return objShift_PA_2_1_M5NM; }
            set { objShift_PA_2_1_M5NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PA_2_1_M6_NM
        {
            get { return objShift_PA_2_1_M6NM; }
            set { objShift_PA_2_1_M6NM = value; }
        }

        // PM 
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M0_PM
        {
            // Start of the PA 2-3 properties. Only M0 to M6 NM are exposed for this direction, the
            // same range as the others.
            get { return objShift_PA_2_3_M0PM; }
            set { objShift_PA_2_3_M0PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M1_PM
        {
            get { return objShift_PA_2_3_M1PM; }
            set { objShift_PA_2_3_M1PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M2_PM
        {
            get { return objShift_PA_2_3_M2PM; }
            set { objShift_PA_2_3_M2PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M3_PM
        {
            get { return objShift_PA_2_3_M3PM; }
            set { objShift_PA_2_3_M3PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M4_PM
        {
            get { return objShift_PA_2_3_M4PM; }
            set { objShift_PA_2_3_M4PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M5_PM
        {
            get { return objShift_PA_2_3_M5PM; }
            set { objShift_PA_2_3_M5PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M6_PM
        {
            get { return objShift_PA_2_3_M6PM; }
            set { objShift_PA_2_3_M6PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PA_2_3_M_KD
        {
            // Getter for the PA 2-3 KD entry.
            get { return objShift_PA_2_3_MKD; }
            set { objShift_PA_2_3_MKD = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M0_NM
        {
            // Start of the PA 2-3 NM getters.
            get { return objShift_PA_2_3_M0NM; }
            set { objShift_PA_2_3_M0NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M1_NM
        {
            get { return objShift_PA_2_3_M1NM; }
            set { objShift_PA_2_3_M1NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M2_NM
        {
            get { return objShift_PA_2_3_M2NM; }
            set { objShift_PA_2_3_M2NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M3_NM
        {
            get { return objShift_PA_2_3_M3NM; }
            set { objShift_PA_2_3_M3NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M4_NM
        {
            get { return objShift_PA_2_3_M4NM; }
            set { objShift_PA_2_3_M4NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M5_NM
        {
            get { return objShift_PA_2_3_M5NM; }
            set { objShift_PA_2_3_M5NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PA_2_3_M6_NM
        {
            get { return objShift_PA_2_3_M6NM; }
            set { objShift_PA_2_3_M6NM = value; }
        }

        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M0_PM
        {
            // Start of the PA 3-2 properties; this direction also has ShiftCounter and
            // ShiftPressureCurve properties with matching slot names.
            get { return objShift_PA_3_2_M0PM; }
            set { objShift_PA_3_2_M0PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M1_PM
        {
            get { return objShift_PA_3_2_M1PM; }
            set { objShift_PA_3_2_M1PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M2_PM
        {
            get { return objShift_PA_3_2_M2PM; }
            set { objShift_PA_3_2_M2PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M3_PM
        {
            get { return objShift_PA_3_2_M3PM; }
            set { objShift_PA_3_2_M3PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M4_PM
        {
            get { return objShift_PA_3_2_M4PM; }
            set { objShift_PA_3_2_M4PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M5_PM
        {
            get { return objShift_PA_3_2_M5PM; }
            set { objShift_PA_3_2_M5PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M6_PM
        {
            get { return objShift_PA_3_2_M6PM; }
            set { objShift_PA_3_2_M6PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PA_3_2_M_KD
        {
            // Getter for the PA 3-2 KD entry.
            get { return objShift_PA_3_2_MKD; }
            set { objShift_PA_3_2_MKD = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M0_NM
        {
            // Start of the PA 3-2 NM getters.
            get { return objShift_PA_3_2_M0NM; }
            set { objShift_PA_3_2_M0NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M1_NM
        {
            get { return objShift_PA_3_2_M1NM; }
            set { objShift_PA_3_2_M1NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M2_NM
        {
            get { return objShift_PA_3_2_M2NM; }
            set { objShift_PA_3_2_M2NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M3_NM
        {
            get { return objShift_PA_3_2_M3NM; }
            set { objShift_PA_3_2_M3NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M4_NM
        {
            get { return objShift_PA_3_2_M4NM; }
            set { objShift_PA_3_2_M4NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M5_NM
        {
            get { return objShift_PA_3_2_M5NM; }
            set { objShift_PA_3_2_M5NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PA_3_2_M6_NM
        {
            get { return objShift_PA_3_2_M6NM; }
            set { objShift_PA_3_2_M6NM = value; }
        }

        // PM 
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M0_PM
        {
            // Start of the PA 3-4 properties.
            get { return objShift_PA_3_4_M0PM; }
            set { objShift_PA_3_4_M0PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M1_PM
        {
            get { return objShift_PA_3_4_M1PM; }
            set { objShift_PA_3_4_M1PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M2_PM
        {
            get { return objShift_PA_3_4_M2PM; }
            set { objShift_PA_3_4_M2PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M3_PM
        {
            get { return objShift_PA_3_4_M3PM; }
            set { objShift_PA_3_4_M3PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M4_PM
        {
            get { return objShift_PA_3_4_M4PM; }
            set { objShift_PA_3_4_M4PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M5_PM
        {
            get { return objShift_PA_3_4_M5PM; }
            set { objShift_PA_3_4_M5PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M6_PM
        {
            get { return objShift_PA_3_4_M6PM; }
            set { objShift_PA_3_4_M6PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PA_3_4_M_KD
        {
            // Getter for the PA 3-4 KD entry.
            get { return objShift_PA_3_4_MKD; }
            set { objShift_PA_3_4_MKD = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M0_NM
        {
            // Start of the PA 3-4 NM getters.
            get { return objShift_PA_3_4_M0NM; }
            set { objShift_PA_3_4_M0NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M1_NM
        {
            get { return objShift_PA_3_4_M1NM; }
            set { objShift_PA_3_4_M1NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M2_NM
        {
            get { return objShift_PA_3_4_M2NM; }
            set { objShift_PA_3_4_M2NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M3_NM
        {
            get { return objShift_PA_3_4_M3NM; }
            set { objShift_PA_3_4_M3NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M4_NM
        {
            get { return objShift_PA_3_4_M4NM; }
            set { objShift_PA_3_4_M4NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M5_NM
        {
            get { return objShift_PA_3_4_M5NM; }
            set { objShift_PA_3_4_M5NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PA_3_4_M6_NM
        {
            get { return objShift_PA_3_4_M6NM; }
            set { objShift_PA_3_4_M6NM = value; }
        }

        // PM 
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M0_PM
        {
            // Start of the PA 4-3 properties, the last direction of the PA set.
            get { return objShift_PA_4_3_M0PM; }
            set { objShift_PA_4_3_M0PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M1_PM
        {
            get { return objShift_PA_4_3_M1PM; }
            set { objShift_PA_4_3_M1PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M2_PM
        {
            get { return objShift_PA_4_3_M2PM; }
            set { objShift_PA_4_3_M2PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M3_PM
        {
            get { return objShift_PA_4_3_M3PM; }
            set { objShift_PA_4_3_M3PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M4_PM
        {
            get { return objShift_PA_4_3_M4PM; }
            set { objShift_PA_4_3_M4PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M5_PM
        {
            get { return objShift_PA_4_3_M5PM; }
            set { objShift_PA_4_3_M5PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M6_PM
        {
            get { return objShift_PA_4_3_M6PM; }
            set { objShift_PA_4_3_M6PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PA_4_3_M_KD
        {
            // Getter for the PA 4-3 KD entry.
            get { return objShift_PA_4_3_MKD; }
            set { objShift_PA_4_3_MKD = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M0_NM
        {
            // Start of the PA 4-3 NM getters.
            get { return objShift_PA_4_3_M0NM; }
            set { objShift_PA_4_3_M0NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M1_NM
        {
            get { return objShift_PA_4_3_M1NM; }
            set { objShift_PA_4_3_M1NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M2_NM
        {
            get { return objShift_PA_4_3_M2NM; }
            set { objShift_PA_4_3_M2NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M3_NM
        {
            get { return objShift_PA_4_3_M3NM; }
            set { objShift_PA_4_3_M3NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M4_NM
        {
            get { return objShift_PA_4_3_M4NM; }
            set { objShift_PA_4_3_M4NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M5_NM
        {
            get { return objShift_PA_4_3_M5NM; }
            set { objShift_PA_4_3_M5NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PA_4_3_M6_NM
        {
            get { return objShift_PA_4_3_M6NM; }
            // Last PA setter; the PR properties that follow repeat the whole layout with Shift_PR_
            // names.
            set { objShift_PA_4_3_M6NM = value; }
        }

        /***************************************/
        // PM
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M0_PM
        {
            // Start of the PR set properties. They back the objShift_PR_ fields, which are
            // separate objects from their PA twins, so setting a PR entry leaves the PA entry of
            // the same slot unchanged.
            get { return objShift_PR_1_2_M0PM; }
            set { objShift_PR_1_2_M0PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M1_PM
        {
            // Getter for the PR 1-2 M1 PM entry.
            get { return objShift_PR_1_2_M1PM; }
            set { objShift_PR_1_2_M1PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M2_PM
        {
            get { return objShift_PR_1_2_M2PM; }
            set { objShift_PR_1_2_M2PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M3_PM
        {
            get { return objShift_PR_1_2_M3PM; }
            set { objShift_PR_1_2_M3PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M4_PM
        {
            get { return objShift_PR_1_2_M4PM; }
            set { objShift_PR_1_2_M4PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M5_PM
        {
            get { return objShift_PR_1_2_M5PM; }
            set { objShift_PR_1_2_M5PM = value; }
        }
        // 1<2 PM
        public DIWAAdaptionValue Shift_PR_1_2_M6_PM
        {
            get { return objShift_PR_1_2_M6PM; }
            set { objShift_PR_1_2_M6PM = value; }
        }
        // 1<2 PM		
        public DIWAAdaptionValue Shift_PR_1_2_M_KD
        {
            // Getter for the PR 1-2 KD entry, built from the _PR_1_2_KD settings.
            get { return objShift_PR_1_2_MKD; }
            set { objShift_PR_1_2_MKD = value; }
        }

        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M0_NM
        {
            // Start of the PR 1-2 NM getters.
            get { return objShift_PR_1_2_M0NM; }
            set { objShift_PR_1_2_M0NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M1_NM
        {
            get { return objShift_PR_1_2_M1NM; }
            set { objShift_PR_1_2_M1NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M2_NM
        {
            get { return objShift_PR_1_2_M2NM; }
            set { objShift_PR_1_2_M2NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M3_NM
        {
            get { return objShift_PR_1_2_M3NM; }
            set { objShift_PR_1_2_M3NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M4_NM
        {
            get { return objShift_PR_1_2_M4NM; }
            set { objShift_PR_1_2_M4NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M5_NM
        {
            get { return objShift_PR_1_2_M5NM; }
            set { objShift_PR_1_2_M5NM = value; }
        }
        // 1<2 NM
        public DIWAAdaptionValue Shift_PR_1_2_M6_NM
        {
            get { return objShift_PR_1_2_M6NM; }
            set { objShift_PR_1_2_M6NM = value; }
        }

        // PM 
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M0_PM
        {
            // Start of the PR 2-1 properties.
            get { return objShift_PR_2_1_M0PM; }
            set { objShift_PR_2_1_M0PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M1_PM
        {
            get { return objShift_PR_2_1_M1PM; }
            set { objShift_PR_2_1_M1PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M2_PM
        {
            get { return objShift_PR_2_1_M2PM; }
            set { objShift_PR_2_1_M2PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M3_PM
        {
            get { return objShift_PR_2_1_M3PM; }
            set { objShift_PR_2_1_M3PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M4_PM
        {
            get { return objShift_PR_2_1_M4PM; }
            set { objShift_PR_2_1_M4PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M5_PM
        {
            get { return objShift_PR_2_1_M5PM; }
            set { objShift_PR_2_1_M5PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M6_PM
        {
            get { return objShift_PR_2_1_M6PM; }
            set { objShift_PR_2_1_M6PM = value; }
        }
        // 2<1 PM
        public DIWAAdaptionValue Shift_PR_2_1_M_KD
        {
            // Getter for the PR 2-1 KD entry.
            get { return objShift_PR_2_1_MKD; }
            set { objShift_PR_2_1_MKD = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M0_NM
        {
            // Start of the PR 2-1 NM getters.
            get { return objShift_PR_2_1_M0NM; }
            set { objShift_PR_2_1_M0NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M1_NM
        {
            get { return objShift_PR_2_1_M1NM; }
            set { objShift_PR_2_1_M1NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M2_NM
        {
            get { return objShift_PR_2_1_M2NM; }
            set { objShift_PR_2_1_M2NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M3_NM
        {
            get { return objShift_PR_2_1_M3NM; }
            set { objShift_PR_2_1_M3NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M4_NM
        {
            get { return objShift_PR_2_1_M4NM; }
            set { objShift_PR_2_1_M4NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M5_NM
        {
            get { return objShift_PR_2_1_M5NM; }
            set { objShift_PR_2_1_M5NM = value; }
        }
        // 2<1 NM
        public DIWAAdaptionValue Shift_PR_2_1_M6_NM
        {
            get { return objShift_PR_2_1_M6NM; }
            set { objShift_PR_2_1_M6NM = value; }
        }

        // PM 
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M0_PM
        {
            // Start of the PR 2-3 properties.
            get { return objShift_PR_2_3_M0PM; }
            set { objShift_PR_2_3_M0PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M1_PM
        {
            get { return objShift_PR_2_3_M1PM; }
            set { objShift_PR_2_3_M1PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M2_PM
        {
            get { return objShift_PR_2_3_M2PM; }
            set { objShift_PR_2_3_M2PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M3_PM
        {
            get { return objShift_PR_2_3_M3PM; }
            set { objShift_PR_2_3_M3PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M4_PM
        {
            get { return objShift_PR_2_3_M4PM; }
            set { objShift_PR_2_3_M4PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M5_PM
        {
            get { return objShift_PR_2_3_M5PM; }
            set { objShift_PR_2_3_M5PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M6_PM
        {
            get { return objShift_PR_2_3_M6PM; }
            set { objShift_PR_2_3_M6PM = value; }
        }
        // 2<3 PM
        public DIWAAdaptionValue Shift_PR_2_3_M_KD
        {
            // Getter for the PR 2-3 KD entry.
            get { return objShift_PR_2_3_MKD; }
            set { objShift_PR_2_3_MKD = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M0_NM
        {
            // Start of the PR 2-3 NM getters.
            get { return objShift_PR_2_3_M0NM; }
            set { objShift_PR_2_3_M0NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M1_NM
        {
            get { return objShift_PR_2_3_M1NM; }
            set { objShift_PR_2_3_M1NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M2_NM
        {
            get { return objShift_PR_2_3_M2NM; }
            set { objShift_PR_2_3_M2NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M3_NM
        {
            get { return objShift_PR_2_3_M3NM; }
            set { objShift_PR_2_3_M3NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M4_NM
        {
            get { return objShift_PR_2_3_M4NM; }
            set { objShift_PR_2_3_M4NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M5_NM
        {
            get { return objShift_PR_2_3_M5NM; }
            set { objShift_PR_2_3_M5NM = value; }
        }
        // 2<3 NM
        public DIWAAdaptionValue Shift_PR_2_3_M6_NM
        {
            get { return objShift_PR_2_3_M6NM; }
            set { objShift_PR_2_3_M6NM = value; }
        }

        // PM 
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M0_PM
        {
            // Start of the PR 3-2 properties.
            get { return objShift_PR_3_2_M0PM; }
            set { objShift_PR_3_2_M0PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M1_PM
        {
            get { return objShift_PR_3_2_M1PM; }
            set { objShift_PR_3_2_M1PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M2_PM
        {
            get { return objShift_PR_3_2_M2PM; }
            set { objShift_PR_3_2_M2PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M3_PM
        {
            get { return objShift_PR_3_2_M3PM; }
            set { objShift_PR_3_2_M3PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M4_PM
        {
            get { return objShift_PR_3_2_M4PM; }
            set { objShift_PR_3_2_M4PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M5_PM
        {
            get { return objShift_PR_3_2_M5PM; }
            set { objShift_PR_3_2_M5PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M6_PM
        {
            get { return objShift_PR_3_2_M6PM; }
            set { objShift_PR_3_2_M6PM = value; }
        }
        // 3<2 PM
        public DIWAAdaptionValue Shift_PR_3_2_M_KD
        {
            // Getter for the PR 3-2 KD entry.
            get { return objShift_PR_3_2_MKD; }
            set { objShift_PR_3_2_MKD = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M0_NM
        {
            // Start of the PR 3-2 NM getters.
            get { return objShift_PR_3_2_M0NM; }
            set { objShift_PR_3_2_M0NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M1_NM
        {
            get { return objShift_PR_3_2_M1NM; }
            set { objShift_PR_3_2_M1NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M2_NM
        {
            get { return objShift_PR_3_2_M2NM; }
            set { objShift_PR_3_2_M2NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M3_NM
        {
            get { return objShift_PR_3_2_M3NM; }
            set { objShift_PR_3_2_M3NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M4_NM
        {
            get { return objShift_PR_3_2_M4NM; }
            set { objShift_PR_3_2_M4NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M5_NM
        {
            get { return objShift_PR_3_2_M5NM; }
            set { objShift_PR_3_2_M5NM = value; }
        }
        // 3<2 NM
        public DIWAAdaptionValue Shift_PR_3_2_M6_NM
        {
            get { return objShift_PR_3_2_M6NM; }
            set { objShift_PR_3_2_M6NM = value; }
        }

        // PM 
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M0_PM
        {
            // Start of the PR 3-4 properties.
            get { return objShift_PR_3_4_M0PM; }
            set { objShift_PR_3_4_M0PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M1_PM
        {
            get { return objShift_PR_3_4_M1PM; }
            set { objShift_PR_3_4_M1PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M2_PM
        {
            get { return objShift_PR_3_4_M2PM; }
            set { objShift_PR_3_4_M2PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M3_PM
        {
            get { return objShift_PR_3_4_M3PM; }
            set { objShift_PR_3_4_M3PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M4_PM
        {
            get { return objShift_PR_3_4_M4PM; }
            set { objShift_PR_3_4_M4PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M5_PM
        {
            get { return objShift_PR_3_4_M5PM; }
            set { objShift_PR_3_4_M5PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M6_PM
        {
            get { return objShift_PR_3_4_M6PM; }
            set { objShift_PR_3_4_M6PM = value; }
        }
        // 3<4 PM
        public DIWAAdaptionValue Shift_PR_3_4_M_KD
        {
            // Getter for the PR 3-4 KD entry.
            get { return objShift_PR_3_4_MKD; }
            set { objShift_PR_3_4_MKD = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M0_NM
        {
            // Start of the PR 3-4 NM getters.
            get { return objShift_PR_3_4_M0NM; }
            set { objShift_PR_3_4_M0NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M1_NM
        {
            get { return objShift_PR_3_4_M1NM; }
            set { objShift_PR_3_4_M1NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M2_NM
        {
            get { return objShift_PR_3_4_M2NM; }
            set { objShift_PR_3_4_M2NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M3_NM
        {
            get { return objShift_PR_3_4_M3NM; }
            set { objShift_PR_3_4_M3NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M4_NM
        {
            get { return objShift_PR_3_4_M4NM; }
            set { objShift_PR_3_4_M4NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M5_NM
        {
            get { return objShift_PR_3_4_M5NM; }
            set { objShift_PR_3_4_M5NM = value; }
        }
        // 3<4 NM
        public DIWAAdaptionValue Shift_PR_3_4_M6_NM
        {
            get { return objShift_PR_3_4_M6NM; }
            set { objShift_PR_3_4_M6NM = value; }
        }

        // PM 
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M0_PM
        {
            // Start of the PR 4-3 properties, the last block of shift entries.
            get { return objShift_PR_4_3_M0PM; }
            set { objShift_PR_4_3_M0PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M1_PM
        {
            get { return objShift_PR_4_3_M1PM; }
            set { objShift_PR_4_3_M1PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M2_PM
        {
            get { return objShift_PR_4_3_M2PM; }
            set { objShift_PR_4_3_M2PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M3_PM
        {
            get { return objShift_PR_4_3_M3PM; }
            set { objShift_PR_4_3_M3PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M4_PM
        {
            get { return objShift_PR_4_3_M4PM; }
            set { objShift_PR_4_3_M4PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M5_PM
        {
            get { return objShift_PR_4_3_M5PM; }
            set { objShift_PR_4_3_M5PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M6_PM
        {
            get { return objShift_PR_4_3_M6PM; }
            set { objShift_PR_4_3_M6PM = value; }
        }
        // 4<3 PM
        public DIWAAdaptionValue Shift_PR_4_3_M_KD
        {
            // Getter for the PR 4-3 KD entry.
            get { return objShift_PR_4_3_MKD; }
            set { objShift_PR_4_3_MKD = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M0_NM
        {
            // Start of the PR 4-3 NM getters.
            get { return objShift_PR_4_3_M0NM; }
            set { objShift_PR_4_3_M0NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M1_NM
        {
            get { return objShift_PR_4_3_M1NM; }
            set { objShift_PR_4_3_M1NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M2_NM
        {
            get { return objShift_PR_4_3_M2NM; }
            set { objShift_PR_4_3_M2NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M3_NM
        {
            get { return objShift_PR_4_3_M3NM; }
            set { objShift_PR_4_3_M3NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M4_NM
        {
            get { return objShift_PR_4_3_M4NM; }
            set { objShift_PR_4_3_M4NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M5_NM
        {
            get { return objShift_PR_4_3_M5NM; }
            set { objShift_PR_4_3_M5NM = value; }
        }
        // 4<3 NM
        public DIWAAdaptionValue Shift_PR_4_3_M6_NM
        {
            get { return objShift_PR_4_3_M6NM; }
            // Last shift-entry setter; the counter properties follow.
            set { objShift_PR_4_3_M6NM = value; }
        }

        #region Data for Shift Pressure Counter
        // Data for Shift Pressure Counter
        // 1->2
        public int ShiftCounter_1_2_M0_PM
        {
            // Counter getters return Constants.i32NotAvailable until a caller stores a count;
            // nothing in the class increments them.
            get { return iShiftCounter_1_2_M0PM; }
            // Stores any int; the class does not keep counters non-negative or increasing.
            set { iShiftCounter_1_2_M0PM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M1 PM slot.
        /// </summary>
        public int ShiftCounter_1_2_M1_PM
        {
            get { return iShiftCounter_1_2_M1PM; }
            set { iShiftCounter_1_2_M1PM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M2 PM slot.
        /// </summary>
        public int ShiftCounter_1_2_M2_PM
        {
            get { return iShiftCounter_1_2_M2PM; }
            set { iShiftCounter_1_2_M2PM = value; }
        }
        public int ShiftCounter_1_2_M3_PM
        {
            get { return iShiftCounter_1_2_M3PM; }
            set { iShiftCounter_1_2_M3PM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M4 PM slot.
        /// </summary>
        public int ShiftCounter_1_2_M4_PM
        {
            get { return iShiftCounter_1_2_M4PM; }
            set { iShiftCounter_1_2_M4PM = value; }
        }
        public int ShiftCounter_1_2_M5_PM
        {
            get { return iShiftCounter_1_2_M5PM; }
            set { iShiftCounter_1_2_M5PM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M6 PM slot.
        /// </summary>
        public int ShiftCounter_1_2_M6_PM
        {
            get { return iShiftCounter_1_2_M6PM; }
            set { iShiftCounter_1_2_M6PM = value; }
        }
        /// <summary>
        /// The 1-2 KD counter property backs iShiftCounter_1_2_M7KD, the one counter field with
        /// M7KD in its name, while the property uses M_KD like every other direction.
        /// </summary>
        public int ShiftCounter_1_2_M_KD
        {
            // Returns the M7KD field, not a field named MKD.
            get { return iShiftCounter_1_2_M7KD; }
            // Writes the M7KD field; no separate MKD counter exists for 1-2.
            set { iShiftCounter_1_2_M7KD = value; }
        }
        // 1_2 NM
        public int ShiftCounter_1_2_M0_NM
        {
            // Start of the 1-2 NM counter getters, M0 to M6.
            get { return iShiftCounter_1_2_M0NM; }
            set { iShiftCounter_1_2_M0NM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M1 NM slot.
        /// </summary>
        public int ShiftCounter_1_2_M1_NM
        {
            get { return iShiftCounter_1_2_M1NM; }
            set { iShiftCounter_1_2_M1NM = value; }
        }
        public int ShiftCounter_1_2_M2_NM
        {
            get { return iShiftCounter_1_2_M2NM; }
            set { iShiftCounter_1_2_M2NM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M3 NM slot.
        /// </summary>
        public int ShiftCounter_1_2_M3_NM
        {
            get { return iShiftCounter_1_2_M3NM; }
            set { iShiftCounter_1_2_M3NM = value; }
        }
        public int ShiftCounter_1_2_M4_NM
        {
            get { return iShiftCounter_1_2_M4NM; }
            set { iShiftCounter_1_2_M4NM = value; }
        }
        public int ShiftCounter_1_2_M5_NM
        {
            get { return iShiftCounter_1_2_M5NM; }
            set { iShiftCounter_1_2_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 1-2 M6 NM slot, the last for 1-2.
        /// </summary>
        public int ShiftCounter_1_2_M6_NM
        {
            get { return iShiftCounter_1_2_M6NM; }
            set { iShiftCounter_1_2_M6NM = value; }
        }

        // 2->1
        public int ShiftCounter_2_1_M0_PM
        {
            // Start of the 2-1 counter properties, following the 1-2 layout.
            get { return iShiftCounter_2_1_M0PM; }
            set { iShiftCounter_2_1_M0PM = value; }
        }
        public int ShiftCounter_2_1_M1_PM
        {
            get { return iShiftCounter_2_1_M1PM; }
            set { iShiftCounter_2_1_M1PM = value; }
        }
        public int ShiftCounter_2_1_M2_PM
        {
            get { return iShiftCounter_2_1_M2PM; }
            set { iShiftCounter_2_1_M2PM = value; }
        }
        /// <summary>
        /// Counter for the 2-1 M3 PM slot.
        /// </summary>
        public int ShiftCounter_2_1_M3_PM
        {
            get { return iShiftCounter_2_1_M3PM; }
            set { iShiftCounter_2_1_M3PM = value; }
        }
        public int ShiftCounter_2_1_M4_PM
        {
            get { return iShiftCounter_2_1_M4PM; }
            set { iShiftCounter_2_1_M4PM = value; }
        }
        public int ShiftCounter_2_1_M5_PM
        {
            get { return iShiftCounter_2_1_M5PM; }
            set { iShiftCounter_2_1_M5PM = value; }
        }
        public int ShiftCounter_2_1_M6_PM
        {
            get { return iShiftCounter_2_1_M6PM; }
            set { iShiftCounter_2_1_M6PM = value; }
        }
        /// <summary>
        /// 2-1 KD counter property, backed by iShiftCounter_2_1_MKD.
        /// </summary>
        public int ShiftCounter_2_1_M_KD
        {
            // Returns the 2-1 KD counter as stored.
            get { return iShiftCounter_2_1_MKD; }
            set { iShiftCounter_2_1_MKD = value; }
        }
        // 2_1 NM
        public int ShiftCounter_2_1_M0_NM
        {
            // Start of the 2-1 NM counter getters.
            get { return iShiftCounter_2_1_M0NM; }
            set { iShiftCounter_2_1_M0NM = value; }
        }
        public int ShiftCounter_2_1_M1_NM
        {
            get { return iShiftCounter_2_1_M1NM; }
            set { iShiftCounter_2_1_M1NM = value; }
        }
        public int ShiftCounter_2_1_M2_NM
        {
            get { return iShiftCounter_2_1_M2NM; }
            set { iShiftCounter_2_1_M2NM = value; }
        }
        public int ShiftCounter_2_1_M3_NM
        {
            get { return iShiftCounter_2_1_M3NM; }
            set { iShiftCounter_2_1_M3NM = value; }
        }
        public int ShiftCounter_2_1_M4_NM
        {
            get { return iShiftCounter_2_1_M4NM; }
            set { iShiftCounter_2_1_M4NM = value; }
        }
        public int ShiftCounter_2_1_M5_NM
        {
            get { return iShiftCounter_2_1_M5NM; }
            set { iShiftCounter_2_1_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 2-1 M6 NM slot.
        /// </summary>
        public int ShiftCounter_2_1_M6_NM
        {
            get { return iShiftCounter_2_1_M6NM; }
            set { iShiftCounter_2_1_M6NM = value; }
        }

        // 2->3
        public int ShiftCounter_2_3_M0_PM
        {
            // Start of the 2-3 counter properties.
            get { return iShiftCounter_2_3_M0PM; }
            set { iShiftCounter_2_3_M0PM = value; }
        }
        public int ShiftCounter_2_3_M1_PM
        {
            get { return iShiftCounter_2_3_M1PM; }
            set { iShiftCounter_2_3_M1PM = value; }
        }
        public int ShiftCounter_2_3_M2_PM
        {
            get { return iShiftCounter_2_3_M2PM; }
            set { iShiftCounter_2_3_M2PM = value; }
        }
        public int ShiftCounter_2_3_M3_PM
        {
            get { return iShiftCounter_2_3_M3PM; }
            set { iShiftCounter_2_3_M3PM = value; }
        }
        public int ShiftCounter_2_3_M4_PM
        {
            get { return iShiftCounter_2_3_M4PM; }
            set { iShiftCounter_2_3_M4PM = value; }
        }
        public int ShiftCounter_2_3_M5_PM
        {
            get { return iShiftCounter_2_3_M5PM; }
            set { iShiftCounter_2_3_M5PM = value; }
        }
        public int ShiftCounter_2_3_M6_PM
        {
            get { return iShiftCounter_2_3_M6PM; }
            set { iShiftCounter_2_3_M6PM = value; }
        }
        /// <summary>
        /// 2-3 KD counter property.
        /// </summary>
        public int ShiftCounter_2_3_M_KD
        {
            get { return iShiftCounter_2_3_MKD; }
            set { iShiftCounter_2_3_MKD = value; }
        }
        // 2_3 NM
        public int ShiftCounter_2_3_M0_NM
        {
            // Start of the 2-3 NM counter getters.
            get { return iShiftCounter_2_3_M0NM; }
            set { iShiftCounter_2_3_M0NM = value; }
        }
        public int ShiftCounter_2_3_M1_NM
        {
            get { return iShiftCounter_2_3_M1NM; }
            set { iShiftCounter_2_3_M1NM = value; }
        }
        public int ShiftCounter_2_3_M2_NM
        {
            get { return iShiftCounter_2_3_M2NM; }
            set { iShiftCounter_2_3_M2NM = value; }
        }
        public int ShiftCounter_2_3_M3_NM
        {
            get { return iShiftCounter_2_3_M3NM; }
            set { iShiftCounter_2_3_M3NM = value; }
        }
        public int ShiftCounter_2_3_M4_NM
        {
            get { return iShiftCounter_2_3_M4NM; }
            set { iShiftCounter_2_3_M4NM = value; }
        }
        public int ShiftCounter_2_3_M5_NM
        {
            get { return iShiftCounter_2_3_M5NM; }
            set { iShiftCounter_2_3_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 2-3 M6 NM slot.
        /// </summary>
        public int ShiftCounter_2_3_M6_NM
        {
            get { return iShiftCounter_2_3_M6NM; }
            set { iShiftCounter_2_3_M6NM = value; }
        }

        // 3->2
        public int ShiftCounter_3_2_M0_PM
        {
            // Start of the 3-2 counter properties; each pairs by name with a
            // ShiftPressureCurve_3_2 property.
            get { return iShiftCounter_3_2_M0PM; }
            set { iShiftCounter_3_2_M0PM = value; }
        }
        public int ShiftCounter_3_2_M1_PM
        {
            get { return iShiftCounter_3_2_M1PM; }
            set { iShiftCounter_3_2_M1PM = value; }
        }
        public int ShiftCounter_3_2_M2_PM
        {
            get { return iShiftCounter_3_2_M2PM; }
            set { iShiftCounter_3_2_M2PM = value; }
        }
        public int ShiftCounter_3_2_M3_PM
        {
            get { return iShiftCounter_3_2_M3PM; }
            set { iShiftCounter_3_2_M3PM = value; }
        }
        public int ShiftCounter_3_2_M4_PM
        {
            get { return iShiftCounter_3_2_M4PM; }
            set { iShiftCounter_3_2_M4PM = value; }
        }
        public int ShiftCounter_3_2_M5_PM
        {
            get { return iShiftCounter_3_2_M5PM; }
            set { iShiftCounter_3_2_M5PM = value; }
        }
        public int ShiftCounter_3_2_M6_PM
        {
            get { return iShiftCounter_3_2_M6PM; }
            set { iShiftCounter_3_2_M6PM = value; }
        }
        /// <summary>
        /// 3-2 KD counter property.
        /// </summary>
        public int ShiftCounter_3_2_M_KD
        {
            get { return iShiftCounter_3_2_MKD; }
            set { iShiftCounter_3_2_MKD = value; }
        }
        // 3_2 NM
        public int ShiftCounter_3_2_M0_NM
        {
            // Start of the 3-2 NM counter getters.
            get { return iShiftCounter_3_2_M0NM; }
            set { iShiftCounter_3_2_M0NM = value; }
        }
        public int ShiftCounter_3_2_M1_NM
        {
            get { return iShiftCounter_3_2_M1NM; }
            set { iShiftCounter_3_2_M1NM = value; }
        }
        public int ShiftCounter_3_2_M2_NM
        {
            get { return iShiftCounter_3_2_M2NM; }
            set { iShiftCounter_3_2_M2NM = value; }
        }
        public int ShiftCounter_3_2_M3_NM
        {
            get { return iShiftCounter_3_2_M3NM; }
            set { iShiftCounter_3_2_M3NM = value; }
        }
        public int ShiftCounter_3_2_M4_NM
        {
            get { return iShiftCounter_3_2_M4NM; }
            set { iShiftCounter_3_2_M4NM = value; }
        }
        public int ShiftCounter_3_2_M5_NM
        {
            get { return iShiftCounter_3_2_M5NM; }
            set { iShiftCounter_3_2_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 3-2 M6 NM slot.
        /// </summary>
        public int ShiftCounter_3_2_M6_NM
        {
            get { return iShiftCounter_3_2_M6NM; }
            set { iShiftCounter_3_2_M6NM = value; }
        }

        // 3->4
        public int ShiftCounter_3_4_M0_PM
        {
            // Start of the 3-4 counter properties; 3-4 has counters but no pressure slots.
            get { return iShiftCounter_3_4_M0PM; }
            set { iShiftCounter_3_4_M0PM = value; }
        }
        public int ShiftCounter_3_4_M1_PM
        {
            get { return iShiftCounter_3_4_M1PM; }
            set { iShiftCounter_3_4_M1PM = value; }
        }
        public int ShiftCounter_3_4_M2_PM
        {
            get { return iShiftCounter_3_4_M2PM; }
            set { iShiftCounter_3_4_M2PM = value; }
        }
        public int ShiftCounter_3_4_M3_PM
        {
            get { return iShiftCounter_3_4_M3PM; }
            set { iShiftCounter_3_4_M3PM = value; }
        }
        public int ShiftCounter_3_4_M4_PM
        {
            get { return iShiftCounter_3_4_M4PM; }
            set { iShiftCounter_3_4_M4PM = value; }
        }
        public int ShiftCounter_3_4_M5_PM
        {
            get { return iShiftCounter_3_4_M5PM; }
            set { iShiftCounter_3_4_M5PM = value; }
        }
        public int ShiftCounter_3_4_M6_PM
        {
            get { return iShiftCounter_3_4_M6PM; }
            set { iShiftCounter_3_4_M6PM = value; }
        }
        /// <summary>
        /// 3-4 KD counter property.
        /// </summary>
        public int ShiftCounter_3_4_M_KD
        {
            get { return iShiftCounter_3_4_MKD; }
            set { iShiftCounter_3_4_MKD = value; }
        }
        // 3_4 NM
        public int ShiftCounter_3_4_M0_NM
        {
            // Start of the 3-4 NM counter getters.
            get { return iShiftCounter_3_4_M0NM; }
            set { iShiftCounter_3_4_M0NM = value; }
        }
        public int ShiftCounter_3_4_M1_NM
        {
            get { return iShiftCounter_3_4_M1NM; }
            set { iShiftCounter_3_4_M1NM = value; }
        }
        public int ShiftCounter_3_4_M2_NM
        {
            get { return iShiftCounter_3_4_M2NM; }
            set { iShiftCounter_3_4_M2NM = value; }
        }
        public int ShiftCounter_3_4_M3_NM
        {
            get { return iShiftCounter_3_4_M3NM; }
            set { iShiftCounter_3_4_M3NM = value; }
        }
        public int ShiftCounter_3_4_M4_NM
        {
            get { return iShiftCounter_3_4_M4NM; }
            set { iShiftCounter_3_4_M4NM = value; }
        }
        public int ShiftCounter_3_4_M5_NM
        {
            get { return iShiftCounter_3_4_M5NM; }
            set { iShiftCounter_3_4_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 3-4 M6 NM slot.
        /// </summary>
        public int ShiftCounter_3_4_M6_NM
        {
            get { return iShiftCounter_3_4_M6NM; }
            set { iShiftCounter_3_4_M6NM = value; }
        }

        // 4->3
        public int ShiftCounter_4_3_M0_PM
        {
            // Start of the 4-3 counter properties, paired by name with the ShiftPressureCurve_4_3
            // properties.
            get { return iShiftCounter_4_3_M0PM; }
            set { iShiftCounter_4_3_M0PM = value; }
        }
        public int ShiftCounter_4_3_M1_PM
        {
            get { return iShiftCounter_4_3_M1PM; }
            set { iShiftCounter_4_3_M1PM = value; }
        }
        public int ShiftCounter_4_3_M2_PM
        {
            get { return iShiftCounter_4_3_M2PM; }
            set { iShiftCounter_4_3_M2PM = value; }
        }
        public int ShiftCounter_4_3_M3_PM
        {
            get { return iShiftCounter_4_3_M3PM; }
            set { iShiftCounter_4_3_M3PM = value; }
        }
        public int ShiftCounter_4_3_M4_PM
        {
            get { return iShiftCounter_4_3_M4PM; }
            set { iShiftCounter_4_3_M4PM = value; }
        }
        public int ShiftCounter_4_3_M5_PM
        {
            get { return iShiftCounter_4_3_M5PM; }
            set { iShiftCounter_4_3_M5PM = value; }
        }
        public int ShiftCounter_4_3_M6_PM
        {
            get { return iShiftCounter_4_3_M6PM; }
            set { iShiftCounter_4_3_M6PM = value; }
        }
        /// <summary>
        /// 4-3 KD counter property.
        /// </summary>
        public int ShiftCounter_4_3_M_KD
        {
            get { return iShiftCounter_4_3_MKD; }
            set { iShiftCounter_4_3_MKD = value; }
        }
        // 4_3 NM
        public int ShiftCounter_4_3_M0_NM
        {
            // Start of the 4-3 NM counter getters.
            get { return iShiftCounter_4_3_M0NM; }
            set { iShiftCounter_4_3_M0NM = value; }
        }
        public int ShiftCounter_4_3_M1_NM
        {
            get { return iShiftCounter_4_3_M1NM; }
            set { iShiftCounter_4_3_M1NM = value; }
        }
        public int ShiftCounter_4_3_M2_NM
        {
            get { return iShiftCounter_4_3_M2NM; }
            set { iShiftCounter_4_3_M2NM = value; }
        }
        public int ShiftCounter_4_3_M3_NM
        {
            get { return iShiftCounter_4_3_M3NM; }
            set { iShiftCounter_4_3_M3NM = value; }
        }
        public int ShiftCounter_4_3_M4_NM
        {
            get { return iShiftCounter_4_3_M4NM; }
            set { iShiftCounter_4_3_M4NM = value; }
        }
        public int ShiftCounter_4_3_M5_NM
        {
            get { return iShiftCounter_4_3_M5NM; }
            set { iShiftCounter_4_3_M5NM = value; }
        }
        /// <summary>
        /// Counter for the 4-3 M6 NM slot, the last shift counter.
        /// </summary>
        public int ShiftCounter_4_3_M6_NM
        {
            get { return iShiftCounter_4_3_M6NM; }
            // Last counter setter; like the others, it accepts any int.
            set { iShiftCounter_4_3_M6NM = value; }
        }
        #endregion

        // min. value (mbar) shift pressure support detection PM 3<->2 and PM 4<->3
        // PM 3<->2
        public double ShiftPressureCurve_3_2_M0_PM
        {
            // Returns -1 until a caller stores a value; a reader has to test for -1, not
            // Constants.i32NotAvailable, to spot an unset slot.
            get { return fShiftPressureCurve_3_2_M0PM; }
            // Stores any double, with no check against the limits or the 3-2 adaption entries.
            set { fShiftPressureCurve_3_2_M0PM = value; }
        }
        /// <summary>
        /// 3-2 M1 PM pressure value.
        /// </summary>
        public double ShiftPressureCurve_3_2_M1_PM
        {
            get { return fShiftPressureCurve_3_2_M1PM; }
            set { fShiftPressureCurve_3_2_M1PM = value; }
        }
        public double ShiftPressureCurve_3_2_M2_PM
        {
            get { return fShiftPressureCurve_3_2_M2PM; }
            set { fShiftPressureCurve_3_2_M2PM = value; }
        }
        /// <summary>
        /// 3-2 M3 PM pressure value.
        /// </summary>
        public double ShiftPressureCurve_3_2_M3_PM
        {
            get { return fShiftPressureCurve_3_2_M3PM; }
            set { fShiftPressureCurve_3_2_M3PM = value; }
        }
        public double ShiftPressureCurve_3_2_M4_PM
        {
            get { return fShiftPressureCurve_3_2_M4PM; }
            set { fShiftPressureCurve_3_2_M4PM = value; }
        }
        public double ShiftPressureCurve_3_2_M5_PM
        {
            get { return fShiftPressureCurve_3_2_M5PM; }
            set { fShiftPressureCurve_3_2_M5PM = value; }
        }
        /// <summary>
        /// 3-2 M6 PM pressure value.
        /// </summary>
        public double ShiftPressureCurve_3_2_M6_PM
        {
            get { return fShiftPressureCurve_3_2_M6PM; }
            set { fShiftPressureCurve_3_2_M6PM = value; }
        }
        /// <summary>
        /// 3-2 KD pressure value, backed by fShiftPressureCurve_3_2_MKD.
        /// </summary>
        public double ShiftPressureCurve_3_2_M_KD
        {
            // Returns the 3-2 KD pressure value, -1 if unset.
            get { return fShiftPressureCurve_3_2_MKD; }
            set { fShiftPressureCurve_3_2_MKD = value; }
        }
        // 3_2 NM
        public double ShiftPressureCurve_3_2_M0_NM
        {
            // Start of the 3-2 NM pressure getters.
            get { return fShiftPressureCurve_3_2_M0NM; }
            set { fShiftPressureCurve_3_2_M0NM = value; }
        }
        public double ShiftPressureCurve_3_2_M1_NM
        {
            get { return fShiftPressureCurve_3_2_M1NM; }
            set { fShiftPressureCurve_3_2_M1NM = value; }
        }
        public double ShiftPressureCurve_3_2_M2_NM
        {
            get { return fShiftPressureCurve_3_2_M2NM; }
            set { fShiftPressureCurve_3_2_M2NM = value; }
        }
        public double ShiftPressureCurve_3_2_M3_NM
        {
            get { return fShiftPressureCurve_3_2_M3NM; }
            set { fShiftPressureCurve_3_2_M3NM = value; }
        }
        public double ShiftPressureCurve_3_2_M4_NM
        {
            get { return fShiftPressureCurve_3_2_M4NM; }
            set { fShiftPressureCurve_3_2_M4NM = value; }
        }
        public double ShiftPressureCurve_3_2_M5_NM
        {
            get { return fShiftPressureCurve_3_2_M5NM; }
            set { fShiftPressureCurve_3_2_M5NM = value; }
        }
        /// <summary>
        /// 3-2 M6 NM pressure value.
        /// </summary>
        public double ShiftPressureCurve_3_2_M6_NM
        {
            get { return fShiftPressureCurve_3_2_M6NM; }
            set { fShiftPressureCurve_3_2_M6NM = value; }
        }

        // PM 4<->3
        public double ShiftPressureCurve_4_3_M0_PM
        {
            // Start of the 4-3 pressure properties, the same layout and -1 start value as 3-2.
            get { return fShiftPressureCurve_4_3_M0PM; }
            set { fShiftPressureCurve_4_3_M0PM = value; }
        }
        public double ShiftPressureCurve_4_3_M1_PM
        {
            get { return fShiftPressureCurve_4_3_M1PM; }
            set { fShiftPressureCurve_4_3_M1PM = value; }
        }
        public double ShiftPressureCurve_4_3_M2_PM
        {
            get { return fShiftPressureCurve_4_3_M2PM; }
            set { fShiftPressureCurve_4_3_M2PM = value; }
        }
        /// <summary>
        /// 4-3 M3 PM pressure value.
        /// </summary>
        public double ShiftPressureCurve_4_3_M3_PM
        {
            get { return fShiftPressureCurve_4_3_M3PM; }
            set { fShiftPressureCurve_4_3_M3PM = value; }
        }
        public double ShiftPressureCurve_4_3_M4_PM
        {
            get { return fShiftPressureCurve_4_3_M4PM; }
            set { fShiftPressureCurve_4_3_M4PM = value; }
        }
        public double ShiftPressureCurve_4_3_M5_PM
        {
            get { return fShiftPressureCurve_4_3_M5PM; }
            set { fShiftPressureCurve_4_3_M5PM = value; }
        }
        public double ShiftPressureCurve_4_3_M6_PM
        {
            get { return fShiftPressureCurve_4_3_M6PM; }
            set { fShiftPressureCurve_4_3_M6PM = value; }
        }
        /// <summary>
        /// 4-3 KD pressure value.
        /// </summary>
        public double ShiftPressureCurve_4_3_M_KD
        {
            get { return fShiftPressureCurve_4_3_MKD; }
            set { fShiftPressureCurve_4_3_MKD = value; }
        }
        // 4_3 NM
        public double ShiftPressureCurve_4_3_M0_NM
        {
            // Start of the 4-3 NM pressure getters.
            get { return fShiftPressureCurve_4_3_M0NM; }
            set { fShiftPressureCurve_4_3_M0NM = value; }
        }
        public double ShiftPressureCurve_4_3_M1_NM
        {
            get { return fShiftPressureCurve_4_3_M1NM; }
            set { fShiftPressureCurve_4_3_M1NM = value; }
        }
        public double ShiftPressureCurve_4_3_M2_NM
        {
            get { return fShiftPressureCurve_4_3_M2NM; }
            set { fShiftPressureCurve_4_3_M2NM = value; }
        }
        public double ShiftPressureCurve_4_3_M3_NM
        {
            get { return fShiftPressureCurve_4_3_M3NM; }
            set { fShiftPressureCurve_4_3_M3NM = value; }
        }
        public double ShiftPressureCurve_4_3_M4_NM
        {
            get { return fShiftPressureCurve_4_3_M4NM; }
            set { fShiftPressureCurve_4_3_M4NM = value; }
        }
        public double ShiftPressureCurve_4_3_M5_NM
        {
            get { return fShiftPressureCurve_4_3_M5NM; }
            set { fShiftPressureCurve_4_3_M5NM = value; }
        }
        /// <summary>
        /// 4-3 M6 NM pressure value, the last pressure property.
        /// </summary>
        public double ShiftPressureCurve_4_3_M6_NM
        {
            get { return fShiftPressureCurve_4_3_M6NM; }
            // Last pressure setter; like the rest, it accepts negative values other than -1
            // without complaint.
            set { fShiftPressureCurve_4_3_M6NM = value; }
        }

        // Brakes
        public DIWAAdaptionValue Brake_PA_M0
        {
            // Getter for PA brake entry M0, built from the Brake_PA_PM_0 settings unless a caller
            // replaced it.
            get { return objBrake_PA_M0; }
            // Replaces the PA brake entry with no check.
            set { objBrake_PA_M0 = value; }
        }
        /// <summary>
        /// PA brake entry M1.
        /// </summary>
        public DIWAAdaptionValue Brake_PA_M1
        {
            get { return objBrake_PA_M1; }
            set { objBrake_PA_M1 = value; }
        }
        public DIWAAdaptionValue Brake_PA_M2
        {
            get { return objBrake_PA_M2; }
            set { objBrake_PA_M2 = value; }
        }
        public DIWAAdaptionValue Brake_PA_M3
        {
            get { return objBrake_PA_M3; }
            set { objBrake_PA_M3 = value; }
        }
        /// <summary>
        /// PA brake entry M4.
        /// </summary>
        public DIWAAdaptionValue Brake_PA_M4
        {
            get { return objBrake_PA_M4; }
            set { objBrake_PA_M4 = value; }
        }
        public DIWAAdaptionValue Brake_PA_M5
        {
            get { return objBrake_PA_M5; }
            set { objBrake_PA_M5 = value; }
        }
        public DIWAAdaptionValue Brake_PA_M6
        {
            get { return objBrake_PA_M6; }
            set { objBrake_PA_M6 = value; }
        }
        /// <summary>
        /// PA brake entry M7, the one built from the KD brake settings.
        /// </summary>
        public DIWAAdaptionValue Brake_PA_M7
        {
            // Returns the KD-based brake entry stored under index 7.
            get { return objBrake_PA_M7; }
            set { objBrake_PA_M7 = value; }
        }

        /// <summary>
        /// Getter for PR brake entry M0; the PR brake entries are the ones the brake PR limits
        /// above are named for.
        /// </summary>
        public DIWAAdaptionValue Brake_PR_M0
        {
            // Returns the PR brake M0 entry as stored.
            get { return objBrake_PR_M0; }
            set { objBrake_PR_M0 = value; }
        }
        public DIWAAdaptionValue Brake_PR_M1
        {
            get { return objBrake_PR_M1; }
            set { objBrake_PR_M1 = value; }
        }
        public DIWAAdaptionValue Brake_PR_M2
        {
            get { return objBrake_PR_M2; }
            set { objBrake_PR_M2 = value; }
        }
        /// <summary>
        /// PR brake entry M3.
        /// </summary>
        public DIWAAdaptionValue Brake_PR_M3
        {
            get { return objBrake_PR_M3; }
            set { objBrake_PR_M3 = value; }
        }
        public DIWAAdaptionValue Brake_PR_M4
        {
            get { return objBrake_PR_M4; }
            set { objBrake_PR_M4 = value; }
        }
        public DIWAAdaptionValue Brake_PR_M5
        {
            get { return objBrake_PR_M5; }
            set { objBrake_PR_M5 = value; }
        }
        public DIWAAdaptionValue Brake_PR_M6
        {
            get { return objBrake_PR_M6; }
            set { objBrake_PR_M6 = value; }
        }
        /// <summary>
        /// PR brake entry M7, built from the Brake_PR_KD settings.
        /// </summary>
        public DIWAAdaptionValue Brake_PR_M7
        {
            // Returns the KD-based PR brake entry.
            get { return objBrake_PR_M7; }
            set { objBrake_PR_M7 = value; }
        }

        // Aktualisierung bei Adaptionswerten für Schalten M0, M1..., MKD
        public int BrakeCounter_M0
        {
            // Returns Constants.i32NotAvailable until a caller stores a count; one counter serves
            // both brake sets at this index.
            get { return iBrakeCounter_M0; }
            // Stores any int without checks.
            set { iBrakeCounter_M0 = value; }
        }
        public int BrakeCounter_M1
        {
            get { return iBrakeCounter_M1; }
            set { iBrakeCounter_M1 = value; }
        }
        /// <summary>
        /// Brake counter M2.
        /// </summary>
        public int BrakeCounter_M2
        {
            get { return iBrakeCounter_M2; }
            set { iBrakeCounter_M2 = value; }
        }
        public int BrakeCounter_M3
        {
            get { return iBrakeCounter_M3; }
            set { iBrakeCounter_M3 = value; }
        }
        public int BrakeCounter_M4
        {
            get { return iBrakeCounter_M4; }
            set { iBrakeCounter_M4 = value; }
        }
        /// <summary>
        /// Brake counter M5.
        /// </summary>
        public int BrakeCounter_M5
        {
            get { return iBrakeCounter_M5; }
            set { iBrakeCounter_M5 = value; }
        }
        public int BrakeCounter_M6
        {
            get { return iBrakeCounter_M6; }
            set { iBrakeCounter_M6 = value; }
        }
        /// <summary>
        /// Brake counter M7, matching the KD-based brake entries by index.
        /// </summary>
        public int BrakeCounter_M7
        {
            get { return iBrakeCounter_M7; }
            // Last brake counter setter.
            set { iBrakeCounter_M7 = value; }
        }
        // Oelverlustdetektion
        // Abtriebsdrehzahl - Turbinendrehzahl bei Retarder, zwei erste Gaenge beim Anruecktnehmen der 100% Nabe
        public double TransmissionSlip_GearRetarder
        {
            // The property name ends in GearRetarder while the field is
            // iTransmissionSlip_Retarder, so a search for either name alone finds only one of
            // them. It returns the not-available marker, as a double, until set.
            get { return iTransmissionSlip_Retarder; }
            // Stores any double; nothing here links the slip values to each other or to the
            // limits.
            set { iTransmissionSlip_Retarder = value; }
        }
        // Abtriebsdrehzahl - Turbinendrehzahl bei einem Anruecktnehmen der 100% Nabe
        public double TransmissionSlip_Gear1
        {
            // Returns the Gear1 slip, or the not-available marker widened to double if no caller
            // has set it.
            get { return iTransmissionSlip_Gear1; }
            set { iTransmissionSlip_Gear1 = value; }
        }
        // Abtriebsdrehzahl - Turbinendrehzahl bei zweitem Anruecktnehmen der 100% Nabe
        public double TransmissionSlip_Gear2
        {
            // Returns the Gear2 slip as stored.
            get { return iTransmissionSlip_Gear2; }
            set { iTransmissionSlip_Gear2 = value; }
        }
        // Abtriebsdrehzahl - Turbinendrehzahl bei drittem Anruecktnehmen der 100% Nabe
        public double TransmissionSlip_Gear3
        {
            // Returns the Gear3 slip as stored.
            get { return iTransmissionSlip_Gear3; }
            set { iTransmissionSlip_Gear3 = value; }
        }
        // Abtriebsdrehzahl - Turbinendrehzahl bei viertem Anruecktnehmen der 100% Nabe
        public double TransmissionSlip_Gear4
        {
            // Returns the Gear4 slip as stored.
            get { return iTransmissionSlip_Gear4; }
            // Last setter in the class; like every other one, it only assigns the field.
            set { iTransmissionSlip_Gear4 = value; }
        }
    }
}
