/*
 * Holds one snapshot of DIWA adaption data together with the limits and per-slot thresholds used
 * to judge it. The constructor builds one Settings object and fills every field from it or from a
 * "not available" marker: eight Double limits, 112 DIWAAdaptionValue slots (48 shift PA, 48 shift
 * PR, 16 brake), 56 Int32 counters, 16 shift pressure curve doubles and five transmission slip
 * doubles. After that, code elsewhere writes received values through the setters and sets
 * DataIsValid and Status. Nothing here parses a response or compares a value with a limit. Every
 * property is a plain pass-through with no checks, so construct first, then fill, then read.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Class for all relevant form the CBU received DIWA adaption data
    /// 
    /// This data has been received with the diagnotic request 2212 80 WMB Transmission pressure data
    /// and traction and friction torque. The CBU will return here a data array with the old adaption values
    /// of gears, served motion, stopped motion.
    /// </summary>
    public class DIWAAdaptionAnalysis
    {
        /// <summary>
        /// The eight limits form a 2×2×2 grid: Shift or Brake, PA or PR, and Warning or Error. The
        /// constructor copies them from the DIWAAdaptionSets settings group. Double is a value
        /// type, so each field holds its own number, and changing the settings object later does
        /// not reach an analysis that already exists.
        /// </summary>
        private Double iLimitShiftPAWarning;
        /// <summary>
        /// This is the error counterpart of the field above. Nothing in this class requires an
        /// error limit to be larger or smaller than its warning limit. Whatever order the settings
        /// supply is kept as it is.
        /// </summary>
        private Double iLimitShiftPAError;
        private Double iLimitShiftPRWarning;
        private Double iLimitShiftPRError;
        /// <summary>
        /// The brake limits are declared PR before PA. The shift limits above are declared PA
        /// before PR. Only the names link a field to its settings key, so match by name and not by
        /// position.
        /// </summary>
        private Double iLimitBrakePRWarning;
        private Double iLimitBrakePRError;
        private Double iLimitBrakePAWarning;
        private Double iLimitBrakePAError;


        /// <summary>
        /// Limits for evaluation
        /// </summary>
        public Double LimitBrakePRError
        {
            // The eight limit properties are declared brake first and shift last, which is the
            // reverse of the field order. Each getter returns the stored number. Each setter
            // overwrites it for this instance only, with no range check, so NaN, negative or
            // swapped warning/error values are accepted and stored.
            get
            {
                return this.iLimitBrakePRError;
            }
            set
            {
                this.iLimitBrakePRError = value;
            }
        }
        /// <summary>
        /// This is the warning partner of LimitBrakePRError. The class keeps both but never
        /// compares one with the other or with a received value. The code that classifies results
        /// must read both properties and apply them itself.
        /// </summary>
        public Double LimitBrakePRWarning
        {
            get
            {
                return this.iLimitBrakePRWarning;
            }
            set
            {
                this.iLimitBrakePRWarning = value;
            }
        }
        /// <summary>
        /// The brake limit for PA motion is held apart from the PR one, so the two motion types can
        /// be judged against different thresholds. Assigning here replaces the value copied from
        /// settings in the constructor.
        /// </summary>
        public Double LimitBrakePAError
        {
            get
            {
                return this.iLimitBrakePAError;
            }
            set
            {
                this.iLimitBrakePAError = value;
            }
        }
        /// <summary>
        /// Reading this right after construction gives the LimitBrakePAWarning value from settings.
        /// It gives something else only if a caller has assigned this property since then.
        /// </summary>
        public Double LimitBrakePAWarning
        {
            get
            {
                return this.iLimitBrakePAWarning;
            }
            set
            {
                this.iLimitBrakePAWarning = value;
            }
        }

        /// <summary>
        /// The shift limits follow the same get/set pattern as the brake limits. They are not tied
        /// to any one gear change or slot. One LimitShiftPRError value covers all 48 Shift_PR
        /// slots.
        /// </summary>
        public Double LimitShiftPRError
        {
            get
            {
                return this.iLimitShiftPRError;
            }
            set
            {
                this.iLimitShiftPRError = value;
            }
        }
        /// <summary>
        /// This is the warning threshold for all 48 Shift_PR slots. It is separate from the
        /// per-slot warning offsets handed to each DIWAAdaptionValue in the constructor, so there
        /// are two layers of thresholds: eight global limits and a set of offsets for each slot.
        /// </summary>
        public Double LimitShiftPRWarning
        {
            get
            {
                return this.iLimitShiftPRWarning;
            }
            set
            {
                this.iLimitShiftPRWarning = value;
            }
        }
        /// <summary>
        /// This is the shift error limit for PA motion. Like the other limits, it is a single
        /// Double shared by the six gear changes and eight slots of the Shift_PA group.
        /// </summary>
        public Double LimitShiftPAError
        {
            get
            {
                return this.iLimitShiftPAError;
            }
            set
            {
                this.iLimitShiftPAError = value;
            }
        }
        /// <summary>
        /// This is the last of the eight limit properties. Its field is filled first in the
        /// constructor, because the constructor fills the limits shift first, in field order, and
        /// not in the order the properties are declared.
        /// </summary>
        public Double LimitShiftPAWarning
        {
            get
            {
                return this.iLimitShiftPAWarning;
            }
            set
            {
                this.iLimitShiftPAWarning = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DIWAAdaptionAnalysis()
        {
            // A new instance does not claim to hold received data. Code that reads the analysis
            // should check DataIsValid before trusting the slot values, because right now they
            // hold only settings-derived thresholds and sentinels.
            this.bDataIsValid = false;
            // Status is set separately from the validity flag. Both start in their "nothing
            // received" state, and both must be updated by whoever fills the analysis.
            this.objStatus = DIWAAdaptionStatus.NotAvailable;

            // Each analysis creates its own Settings instance, and every value read below comes
            // from that one object's AllSettings.DIWAAdaptionSets group. The limits and all slot
            // thresholds therefore come from one consistent source at construction time.
            VALLAREX.BasisApplicationLayer.Settings.Settings settings = new VALLAREX.BasisApplicationLayer.Settings.Settings();

            // Copying into fields means the limit getters do not reach back into settings later.
            // For example, if LimitShiftPAWarning in settings changes after this point, this
            // instance keeps the number it read here until its setter is called.
            this.iLimitShiftPAWarning = settings.AllSettings.DIWAAdaptionSets.LimitShiftPAWarning;
            this.iLimitShiftPAError = settings.AllSettings.DIWAAdaptionSets.LimitShiftPAError;
            this.iLimitShiftPRWarning = settings.AllSettings.DIWAAdaptionSets.LimitShiftPRWarning;
            this.iLimitShiftPRError = settings.AllSettings.DIWAAdaptionSets.LimitShiftPRError;
            this.iLimitBrakePRWarning = settings.AllSettings.DIWAAdaptionSets.LimitBrakePRWarning;
            this.iLimitBrakePRError = settings.AllSettings.DIWAAdaptionSets.LimitBrakePRError;
            this.iLimitBrakePAWarning = settings.AllSettings.DIWAAdaptionSets.LimitBrakePAWarning;
            this.iLimitBrakePAError = settings.AllSettings.DIWAAdaptionSets.LimitBrakePAError;

            // Shift data
            this.objShift_PA_1_2_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_0);
            // Each slot gets its own DIWAAdaptionValue built from three settings entries with the
            // same suffix: the warning offset, the error offset and the evaluate-state entry. Note
            // the extra underscore in the key suffix: field objShift_PA_1_2_M1 reads keys ending
            // _PA_1_2_M_1.
            this.objShift_PA_1_2_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_1);
            this.objShift_PA_1_2_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_2);
            this.objShift_PA_1_2_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_3);
            this.objShift_PA_1_2_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_4);
            this.objShift_PA_1_2_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_5);
            this.objShift_PA_1_2_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_6);
            this.objShift_PA_1_2_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_1_2_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_1_2_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_1_2_M_7);

            // This block repeats the pattern for the 2_1 gear change. The field name, the three
            // settings key names and the slot digit must all agree. If a line picked up another
            // slot's keys, that slot would silently be judged with the wrong offsets, because
            // nothing cross-checks them.
            this.objShift_PA_2_1_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_0);
            this.objShift_PA_2_1_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_1);
            this.objShift_PA_2_1_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_2);
            this.objShift_PA_2_1_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_3);
            this.objShift_PA_2_1_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_4);
            this.objShift_PA_2_1_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_5);
            this.objShift_PA_2_1_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_6);
            this.objShift_PA_2_1_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_1_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_1_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_1_M_7);

            // These are the 2_3 slots, M0 to M7. Adding a ninth slot would need a new field, a new
            // property, a new line here and three new entries in the DIWAAdaptionSets settings
            // group, or this line would not compile.
            this.objShift_PA_2_3_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_0);
            this.objShift_PA_2_3_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_1);
            this.objShift_PA_2_3_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_2);
            this.objShift_PA_2_3_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_3);
            this.objShift_PA_2_3_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_4);
            this.objShift_PA_2_3_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_5);
            this.objShift_PA_2_3_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_6);
            this.objShift_PA_2_3_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_2_3_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_2_3_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_2_3_M_7);

            // These are the 3_2 PA slots. The 3_2 gear change is one of the two changes that also
            // have shift pressure curve values, set further down. The curve values are plain
            // doubles, not DIWAAdaptionValue objects.
            this.objShift_PA_3_2_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_0);
            this.objShift_PA_3_2_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_1);
            this.objShift_PA_3_2_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_2);
            this.objShift_PA_3_2_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_3);
            this.objShift_PA_3_2_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_4);
            this.objShift_PA_3_2_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_5);
            this.objShift_PA_3_2_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_6);
            this.objShift_PA_3_2_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_2_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_2_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_2_M_7);

            // These are the 3_4 PA slots. The constructor fills them in the same order as the
            // field declarations, so the blocks of constructor lines and the field regions can be
            // compared side by side.
            this.objShift_PA_3_4_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_0);
            this.objShift_PA_3_4_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_1);
            this.objShift_PA_3_4_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_2);
            this.objShift_PA_3_4_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_3);
            this.objShift_PA_3_4_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_4);
            this.objShift_PA_3_4_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_5);
            this.objShift_PA_3_4_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_6);
            this.objShift_PA_3_4_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_3_4_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_3_4_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_3_4_M_7);

            // The 4_3 block is the last of the six PA gear changes: 1_2, 2_1, 2_3, 3_2, 3_4 and
            // 4_3. That gives 6 × 8 = 48 Shift_PA slots in all.
            this.objShift_PA_4_3_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_0);
            this.objShift_PA_4_3_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_1);
            this.objShift_PA_4_3_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_2);
            this.objShift_PA_4_3_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_3);
            this.objShift_PA_4_3_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_4);
            this.objShift_PA_4_3_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_5);
            this.objShift_PA_4_3_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_6);
            this.objShift_PA_4_3_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PA_4_3_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PA_4_3_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PA_4_3_M_7);

            // Shift retarder data
            this.objShift_PR_1_2_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_0);
            // The PR slots use their own OffsetWarningShift_PR, OffsetErrorShift_PR and
            // EvalutateStateShift_PR keys, so one gear change and slot can have different
            // thresholds in PA and PR motion. Example: Shift_PR_1_2_M1 reads the three keys ending
            // _PR_1_2_M_1, not the PA ones.
            this.objShift_PR_1_2_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_1);
            this.objShift_PR_1_2_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_2);
            this.objShift_PR_1_2_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_3);
            this.objShift_PR_1_2_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_4);
            this.objShift_PR_1_2_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_5);
            this.objShift_PR_1_2_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_6);
            this.objShift_PR_1_2_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_1_2_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_1_2_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_1_2_M_7);

            // These are the 2_1 PR slots. The settings keys change only in the PA/PR letter and
            // the digits, so when adding or moving a line, compare the whole key name and not just
            // the end of the line.
            this.objShift_PR_2_1_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_0);
            this.objShift_PR_2_1_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_1);
            this.objShift_PR_2_1_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_2);
            this.objShift_PR_2_1_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_3);
            this.objShift_PR_2_1_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_4);
            this.objShift_PR_2_1_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_5);
            this.objShift_PR_2_1_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_6);
            this.objShift_PR_2_1_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_1_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_1_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_1_M_7);

            // These are the 2_3 PR slots. Like every slot here, each receives thresholds only.
            // Received adaption values reach these objects only through code outside this class
            // that works on what the Shift_PR_2_3 getters return or replaces them through the
            // setters.
            this.objShift_PR_2_3_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_0);
            this.objShift_PR_2_3_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_1);
            this.objShift_PR_2_3_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_2);
            this.objShift_PR_2_3_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_3);
            this.objShift_PR_2_3_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_4);
            this.objShift_PR_2_3_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_5);
            this.objShift_PR_2_3_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_6);
            this.objShift_PR_2_3_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_2_3_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_2_3_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_2_3_M_7);

            // These are the 3_2 PR slots. Their shift pressure curve values are not split by PA
            // and PR: only one fShiftPressureCurve_3_2 value exists per slot.
            this.objShift_PR_3_2_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_0);
            this.objShift_PR_3_2_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_1);
            this.objShift_PR_3_2_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_2);
            this.objShift_PR_3_2_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_3);
            this.objShift_PR_3_2_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_4);
            this.objShift_PR_3_2_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_5);
            this.objShift_PR_3_2_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_6);
            this.objShift_PR_3_2_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_2_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_2_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_2_M_7);

            // These are the 3_4 PR slots. Worked trace for slot M6: objShift_PR_3_4_M6 is built
            // from OffsetWarningShift_PR_3_4_M_6, OffsetErrorShift_PR_3_4_M_6 and
            // EvalutateStateShift_PR_3_4_M_6, read from the same settings instance as the limits.
            this.objShift_PR_3_4_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_0);
            this.objShift_PR_3_4_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_1);
            this.objShift_PR_3_4_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_2);
            this.objShift_PR_3_4_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_3);
            this.objShift_PR_3_4_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_4);
            this.objShift_PR_3_4_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_5);
            this.objShift_PR_3_4_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_6);
            this.objShift_PR_3_4_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_3_4_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_3_4_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_3_4_M_7);

            // The 4_3 PR block completes the second group of 48 shift slots. The 96 shift slots
            // are each built here, but only 48 shift counters follow, because counters exist per
            // gear change and slot with no PA/PR split.
            this.objShift_PR_4_3_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_0);
            this.objShift_PR_4_3_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_1);
            this.objShift_PR_4_3_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_2);
            this.objShift_PR_4_3_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_3);
            this.objShift_PR_4_3_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_4);
            this.objShift_PR_4_3_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_5);
            this.objShift_PR_4_3_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_6);
            this.objShift_PR_4_3_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningShift_PR_4_3_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorShift_PR_4_3_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateShift_PR_4_3_M_7);

            // Counters start at Constants.i32NotAvailable and not at zero, so "never received"
            // stays distinct from "received and zero". A consumer should compare a counter with
            // that constant before using it as a count.
            this.iShiftCounter_1_2_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_1_2_M7 = Constants.i32NotAvailable;

            // These are the 2_1 counters. The one counter per slot is shared by the matching
            // Shift_PA_2_1 and Shift_PR_2_1 slots, since the class has no separate PR counters.
            this.iShiftCounter_2_1_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_2_1_M7 = Constants.i32NotAvailable;

            // The 2_3 counters use the same sentinel. Because the counters are Int32, whatever
            // fills them must keep received counts within the Int32 range, since the setters store
            // the value without checking it.
            this.iShiftCounter_2_3_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_2_3_M7 = Constants.i32NotAvailable;

            // These are the 3_2 counters. Together with the shift pressure curve fields further
            // down, 3_2 has counters, curve values and both PA and PR slots.
            this.iShiftCounter_3_2_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_3_2_M7 = Constants.i32NotAvailable;

            // These are the 3_4 counters. They are set to the sentinel in the same slot order, M0
            // to M7, as the DIWAAdaptionValue fields, which keeps the blocks aligned for reading.
            this.iShiftCounter_3_4_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_3_4_M7 = Constants.i32NotAvailable;

            // The 4_3 counters are the last of the 48 shift counters. Every shift counter field is
            // assigned somewhere in these six blocks before the constructor returns.
            this.iShiftCounter_4_3_M0 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M1 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M2 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M3 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M4 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M5 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M6 = Constants.i32NotAvailable;
            this.iShiftCounter_4_3_M7 = Constants.i32NotAvailable;

            // Shift pressure
            this.fShiftPressureCurve_3_2_M0 = -1;
            // The pressure curve values start at -1 rather than at Constants.i32NotAvailable. A
            // consumer must test these doubles for -1, not for the counter sentinel. The literal
            // -1 is exactly representable as a double, so an equality test with -1 works until a
            // received value overwrites it.
            this.fShiftPressureCurve_3_2_M1 = -1;
            this.fShiftPressureCurve_3_2_M2 = -1;
            this.fShiftPressureCurve_3_2_M3 = -1;
            this.fShiftPressureCurve_3_2_M4 = -1;
            this.fShiftPressureCurve_3_2_M5 = -1;
            this.fShiftPressureCurve_3_2_M6 = -1;
            this.fShiftPressureCurve_3_2_M7 = -1;
            // Only the 3_2 and 4_3 gear changes have pressure curve fields, eight slots each, for
            // 16 in total. No other gear change has a curve value anywhere in this class.
            this.fShiftPressureCurve_4_3_M0 = -1;
            this.fShiftPressureCurve_4_3_M1 = -1;
            this.fShiftPressureCurve_4_3_M2 = -1;
            this.fShiftPressureCurve_4_3_M3 = -1;
            this.fShiftPressureCurve_4_3_M4 = -1;
            this.fShiftPressureCurve_4_3_M5 = -1;
            this.fShiftPressureCurve_4_3_M6 = -1;
            this.fShiftPressureCurve_4_3_M7 = -1;

            // The brake slots have no gear-change part in their names, only PA/PR and a slot
            // digit. They are still built from three settings entries each, for example
            // objBrake_PA_M1 from OffsetWarningBrake_PA_M_1, OffsetErrorBrake_PA_M_1 and
            // EvalutateStateBrake_PA_M_1.
            this.objBrake_PA_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_0);
            this.objBrake_PA_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_1);
            this.objBrake_PA_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_2);
            this.objBrake_PA_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_3);
            this.objBrake_PA_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_4);
            this.objBrake_PA_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_5);
            this.objBrake_PA_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_6);
            this.objBrake_PA_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PA_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PA_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PA_M_7);

            // These are the brake PR slots, from their own Brake_PR keys. With the PA block above,
            // this makes 16 brake slots, bringing the constructor's DIWAAdaptionValue total to 48
            // + 48 + 16 = 112.
            this.objBrake_PR_M0 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_0, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_0, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_0);
            this.objBrake_PR_M1 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_1, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_1, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_1);
            this.objBrake_PR_M2 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_2, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_2, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_2);
            this.objBrake_PR_M3 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_3, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_3, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_3);
            this.objBrake_PR_M4 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_4, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_4, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_4);
            this.objBrake_PR_M5 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_5, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_5, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_5);
            this.objBrake_PR_M6 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_6, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_6, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_6);
            this.objBrake_PR_M7 = new DIWAAdaptionValue(settings.AllSettings.DIWAAdaptionSets.OffsetWarningBrake_PR_M_7, settings.AllSettings.DIWAAdaptionSets.OffsetErrorBrake_PR_M_7, settings.AllSettings.DIWAAdaptionSets.EvalutateStateBrake_PR_M_7);

            // Brake
            this.iBrakeCounter_M0 = Constants.i32NotAvailable;
            // There are eight brake counters, one per slot and shared by Brake_PA and Brake_PR,
            // like the shift counters. They start at the same Int32 sentinel as the shift
            // counters.
            this.iBrakeCounter_M1 = Constants.i32NotAvailable;
            this.iBrakeCounter_M2 = Constants.i32NotAvailable;
            this.iBrakeCounter_M3 = Constants.i32NotAvailable;
            this.iBrakeCounter_M4 = Constants.i32NotAvailable;
            this.iBrakeCounter_M5 = Constants.i32NotAvailable;
            this.iBrakeCounter_M6 = Constants.i32NotAvailable;
            this.iBrakeCounter_M7 = Constants.i32NotAvailable;

            // Machine gun
            this.iTransmissionSlip_Retarder = Constants.i32NotAvailable;
            // The slip fields are Double, but they are seeded from the Int32 constant. C# widens
            // Int32 to Double implicitly and exactly, so comparing TransmissionSlip_Gear1 with
            // Constants.i32NotAvailable still matches before any received value arrives.
            this.iTransmissionSlip_Gear1 = Constants.i32NotAvailable;
            this.iTransmissionSlip_Gear2 = Constants.i32NotAvailable;
            this.iTransmissionSlip_Gear3 = Constants.i32NotAvailable;
            this.iTransmissionSlip_Gear4 = Constants.i32NotAvailable;
        }

        /// <summary>
        /// If true the analysis contains valid adaption data
        /// </summary>
        private Boolean bDataIsValid;
        /// <summary>
        /// DataIsValid is a plain flag. Setting it does not change Status, and changing Status does
        /// not change it, so whoever fills the analysis must keep the two consistent.
        /// </summary>
        public Boolean DataIsValid
        {
            get
            {
                return this.bDataIsValid;
            }
            set
            {
                this.bDataIsValid = value;
            }
        }

        /// <summary>
        /// Status of adaption data analysis
        /// </summary>
        private DIWAAdaptionStatus objStatus;
        /// <summary>
        /// Status holds any DIWAAdaptionStatus value the caller assigns. The only value this class
        /// itself sets is NotAvailable, in the constructor.
        /// </summary>
        public DIWAAdaptionStatus Status
        {
            get
            {
                return this.objStatus;
            }
            set
            {
                this.objStatus = value;
            }
        }


        #region Shift data
        /// <summary>
        /// These are the PA shift slots for the 1_2 gear change, matching the "1.2 gear shift"
        /// wording in the property summaries. The eight fields per gear change are suffixed M0 to
        /// M7, and the same suffixes appear on the PR, brake, counter and curve fields.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_1_2_M0;
        private DIWAAdaptionValue objShift_PA_1_2_M1;
        private DIWAAdaptionValue objShift_PA_1_2_M2;
        private DIWAAdaptionValue objShift_PA_1_2_M3;
        private DIWAAdaptionValue objShift_PA_1_2_M4;
        private DIWAAdaptionValue objShift_PA_1_2_M5;
        private DIWAAdaptionValue objShift_PA_1_2_M6;
        private DIWAAdaptionValue objShift_PA_1_2_M7;
        
        /// <summary>
        /// These are the 2_1 PA fields. Like every DIWAAdaptionValue field here, they are given a
        /// value in the constructor, so a freshly built analysis has each slot set.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_2_1_M0;
        private DIWAAdaptionValue objShift_PA_2_1_M1;
        private DIWAAdaptionValue objShift_PA_2_1_M2;
        private DIWAAdaptionValue objShift_PA_2_1_M3;
        private DIWAAdaptionValue objShift_PA_2_1_M4;
        private DIWAAdaptionValue objShift_PA_2_1_M5;
        private DIWAAdaptionValue objShift_PA_2_1_M6;
        private DIWAAdaptionValue objShift_PA_2_1_M7;
        
        /// <summary>
        /// These are the 2_3 PA fields. The declaration order here matches the constructor and the
        /// property region, in the gear-change order 1_2, 2_1, 2_3, 3_2, 3_4, 4_3.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_2_3_M0;
        private DIWAAdaptionValue objShift_PA_2_3_M1;
        private DIWAAdaptionValue objShift_PA_2_3_M2;
        private DIWAAdaptionValue objShift_PA_2_3_M3;
        private DIWAAdaptionValue objShift_PA_2_3_M4;
        private DIWAAdaptionValue objShift_PA_2_3_M5;
        private DIWAAdaptionValue objShift_PA_2_3_M6;
        private DIWAAdaptionValue objShift_PA_2_3_M7;

        /// <summary>
        /// These are the 3_2 PA fields. This gear change also has eight Int32 counters and eight
        /// double curve values declared further down, so a slot's full data is spread over three
        /// fields.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_3_2_M0;
        private DIWAAdaptionValue objShift_PA_3_2_M1;
        private DIWAAdaptionValue objShift_PA_3_2_M2;
        private DIWAAdaptionValue objShift_PA_3_2_M3;
        private DIWAAdaptionValue objShift_PA_3_2_M4;
        private DIWAAdaptionValue objShift_PA_3_2_M5;
        private DIWAAdaptionValue objShift_PA_3_2_M6;
        private DIWAAdaptionValue objShift_PA_3_2_M7;
        
        /// <summary>
        /// These are the 3_4 PA fields. They are private and reached only through the matching
        /// Shift_PA_3_4 properties.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_3_4_M0;
        private DIWAAdaptionValue objShift_PA_3_4_M1;
        private DIWAAdaptionValue objShift_PA_3_4_M2;
        private DIWAAdaptionValue objShift_PA_3_4_M3;
        private DIWAAdaptionValue objShift_PA_3_4_M4;
        private DIWAAdaptionValue objShift_PA_3_4_M5;
        private DIWAAdaptionValue objShift_PA_3_4_M6;
        private DIWAAdaptionValue objShift_PA_3_4_M7;

        /// <summary>
        /// These are the 4_3 PA fields, the last PA block. The PR fields that follow use the same
        /// gear changes in the same order.
        /// </summary>
        private DIWAAdaptionValue objShift_PA_4_3_M0;
        private DIWAAdaptionValue objShift_PA_4_3_M1;
        private DIWAAdaptionValue objShift_PA_4_3_M2;
        private DIWAAdaptionValue objShift_PA_4_3_M3;
        private DIWAAdaptionValue objShift_PA_4_3_M4;
        private DIWAAdaptionValue objShift_PA_4_3_M5;
        private DIWAAdaptionValue objShift_PA_4_3_M6;
        private DIWAAdaptionValue objShift_PA_4_3_M7;

        /// <summary>
        /// The PR shift fields begin here with 1_2. The property summaries describe them as
        /// retarder driven motion, against power driven motion for PA.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_1_2_M0;
        private DIWAAdaptionValue objShift_PR_1_2_M1;
        private DIWAAdaptionValue objShift_PR_1_2_M2;
        private DIWAAdaptionValue objShift_PR_1_2_M3;
        private DIWAAdaptionValue objShift_PR_1_2_M4;
        private DIWAAdaptionValue objShift_PR_1_2_M5;
        private DIWAAdaptionValue objShift_PR_1_2_M6;
        private DIWAAdaptionValue objShift_PR_1_2_M7;

        /// <summary>
        /// These are the 2_1 PR fields. Each is paired by suffix with a PA field of the same gear
        /// change and slot, but the two objects are built separately, from separate settings keys.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_2_1_M0;
        private DIWAAdaptionValue objShift_PR_2_1_M1;
        private DIWAAdaptionValue objShift_PR_2_1_M2;
        private DIWAAdaptionValue objShift_PR_2_1_M3;
        private DIWAAdaptionValue objShift_PR_2_1_M4;
        private DIWAAdaptionValue objShift_PR_2_1_M5;
        private DIWAAdaptionValue objShift_PR_2_1_M6;
        private DIWAAdaptionValue objShift_PR_2_1_M7;

        /// <summary>
        /// These are the 2_3 PR fields. There are 48 PR fields in all, six gear changes times eight
        /// slots.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_2_3_M0;
        private DIWAAdaptionValue objShift_PR_2_3_M1;
        private DIWAAdaptionValue objShift_PR_2_3_M2;
        private DIWAAdaptionValue objShift_PR_2_3_M3;
        private DIWAAdaptionValue objShift_PR_2_3_M4;
        private DIWAAdaptionValue objShift_PR_2_3_M5;
        private DIWAAdaptionValue objShift_PR_2_3_M6;
        private DIWAAdaptionValue objShift_PR_2_3_M7;

        /// <summary>
        /// These are the 3_2 PR fields. The single fShiftPressureCurve_3_2 value of each slot sits
        /// beside both this PR slot and its PA twin.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_3_2_M0;
        private DIWAAdaptionValue objShift_PR_3_2_M1;
        private DIWAAdaptionValue objShift_PR_3_2_M2;
        private DIWAAdaptionValue objShift_PR_3_2_M3;
        private DIWAAdaptionValue objShift_PR_3_2_M4;
        private DIWAAdaptionValue objShift_PR_3_2_M5;
        private DIWAAdaptionValue objShift_PR_3_2_M6;
        private DIWAAdaptionValue objShift_PR_3_2_M7;

        /// <summary>
        /// These are the 3_4 PR fields. They are filled in the constructor from Shift_PR_3_4
        /// settings keys with the _M_ suffix form.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_3_4_M0;
        private DIWAAdaptionValue objShift_PR_3_4_M1;
        private DIWAAdaptionValue objShift_PR_3_4_M2;
        private DIWAAdaptionValue objShift_PR_3_4_M3;
        private DIWAAdaptionValue objShift_PR_3_4_M4;
        private DIWAAdaptionValue objShift_PR_3_4_M5;
        private DIWAAdaptionValue objShift_PR_3_4_M6;
        private DIWAAdaptionValue objShift_PR_3_4_M7;

        /// <summary>
        /// These are the 4_3 PR fields, the last shift fields of this type. Brake DIWAAdaptionValue
        /// fields are declared in the Brake data region.
        /// </summary>
        private DIWAAdaptionValue objShift_PR_4_3_M0;
        private DIWAAdaptionValue objShift_PR_4_3_M1;
        private DIWAAdaptionValue objShift_PR_4_3_M2;
        private DIWAAdaptionValue objShift_PR_4_3_M3;
        private DIWAAdaptionValue objShift_PR_4_3_M4;
        private DIWAAdaptionValue objShift_PR_4_3_M5;
        private DIWAAdaptionValue objShift_PR_4_3_M6;
        private DIWAAdaptionValue objShift_PR_4_3_M7;

        /// <summary>
        /// Pressure adaption of 1.2 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_1_2_M0
        {
            // Each slot property simply gets or replaces the stored DIWAAdaptionValue. A value
            // assigned through a setter takes the place of the one built in the constructor, so
            // the settings-derived offsets remain only if the new value carries them too.
            get
            {
                return this.objShift_PA_1_2_M0;
            }
            set
            {
                this.objShift_PA_1_2_M0 = value;
            }
        }
        /// <summary>
        /// This follows the same get/set pattern as Shift_PA_1_2_M0. Only the summary above M0
        /// documents the group, but it applies to all eight 1_2 PA properties.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_1_2_M1
        {
            get
            {
                return this.objShift_PA_1_2_M1;
            }
            set
            {
                this.objShift_PA_1_2_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_1_2_M2
        {
            get
            {
                return this.objShift_PA_1_2_M2;
            }
            set
            {
                this.objShift_PA_1_2_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_1_2_M3
        {
            get
            {
                return this.objShift_PA_1_2_M3;
            }
            set
            {
                this.objShift_PA_1_2_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_1_2_M4
        {
            get
            {
                return this.objShift_PA_1_2_M4;
            }
            set
            {
                this.objShift_PA_1_2_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_1_2_M5
        {
            get
            {
                return this.objShift_PA_1_2_M5;
            }
            set
            {
                this.objShift_PA_1_2_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_1_2_M6
        {
            get
            {
                return this.objShift_PA_1_2_M6;
            }
            set
            {
                this.objShift_PA_1_2_M6 = value;
            }
        }
        /// <summary>
        /// M7 is the last 1_2 PA slot. There is no indexer or array, so code that walks all slots
        /// must name each property, and a ninth slot would need new code everywhere a caller lists
        /// them.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_1_2_M7
        {
            get
            {
                return this.objShift_PA_1_2_M7;
            }
            set
            {
                this.objShift_PA_1_2_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 2.1 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_2_1_M0
        {
            // These are the 2_1 PA properties. Their setters accept any value, and nothing checks
            // that a value assigned here came from the 2_1 part of the received data.
            get
            {
                return this.objShift_PA_2_1_M0;
            }
            set
            {
                this.objShift_PA_2_1_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M1
        {
            get
            {
                return this.objShift_PA_2_1_M1;
            }
            set
            {
                this.objShift_PA_2_1_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M2
        {
            get
            {
                return this.objShift_PA_2_1_M2;
            }
            set
            {
                this.objShift_PA_2_1_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M3
        {
            get
            {
                return this.objShift_PA_2_1_M3;
            }
            set
            {
                this.objShift_PA_2_1_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M4
        {
            get
            {
                return this.objShift_PA_2_1_M4;
            }
            set
            {
                this.objShift_PA_2_1_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M5
        {
            get
            {
                return this.objShift_PA_2_1_M5;
            }
            set
            {
                this.objShift_PA_2_1_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_1_M6
        {
            get
            {
                return this.objShift_PA_2_1_M6;
            }
            set
            {
                this.objShift_PA_2_1_M6 = value;
            }
        }
        /// <summary>
        /// This is the last 2_1 PA slot. The matching counter is ShiftCounter_2_1_M7, declared in
        /// the counter region below.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_2_1_M7
        {
            get
            {
                return this.objShift_PA_2_1_M7;
            }
            set
            {
                this.objShift_PA_2_1_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 2.3 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_2_3_M0
        {
            // These are the 2_3 PA properties. Until something assigns them, their getters return
            // the objects built in the constructor from the Shift_PA_2_3 settings keys.
            get
            {
                return this.objShift_PA_2_3_M0;
            }
            set
            {
                this.objShift_PA_2_3_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M1
        {
            get
            {
                return this.objShift_PA_2_3_M1;
            }
            set
            {
                this.objShift_PA_2_3_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M2
        {
            get
            {
                return this.objShift_PA_2_3_M2;
            }
            set
            {
                this.objShift_PA_2_3_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M3
        {
            get
            {
                return this.objShift_PA_2_3_M3;
            }
            set
            {
                this.objShift_PA_2_3_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M4
        {
            get
            {
                return this.objShift_PA_2_3_M4;
            }
            set
            {
                this.objShift_PA_2_3_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M5
        {
            get
            {
                return this.objShift_PA_2_3_M5;
            }
            set
            {
                this.objShift_PA_2_3_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M6
        {
            get
            {
                return this.objShift_PA_2_3_M6;
            }
            set
            {
                this.objShift_PA_2_3_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_2_3_M7
        {
            get
            {
                return this.objShift_PA_2_3_M7;
            }
            set
            {
                this.objShift_PA_2_3_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 3.2 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_3_2_M0
        {
            // These are the 3_2 PA properties. The curve values for the same slots are read
            // through ShiftPressureCurve_3_2_M0 to M7, not through these objects.
            get
            {
                return this.objShift_PA_3_2_M0;
            }
            set
            {
                this.objShift_PA_3_2_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M1
        {
            get
            {
                return this.objShift_PA_3_2_M1;
            }
            set
            {
                this.objShift_PA_3_2_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M2
        {
            get
            {
                return this.objShift_PA_3_2_M2;
            }
            set
            {
                this.objShift_PA_3_2_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M3
        {
            get
            {
                return this.objShift_PA_3_2_M3;
            }
            set
            {
                this.objShift_PA_3_2_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M4
        {
            get
            {
                return this.objShift_PA_3_2_M4;
            }
            set
            {
                this.objShift_PA_3_2_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M5
        {
            get
            {
                return this.objShift_PA_3_2_M5;
            }
            set
            {
                this.objShift_PA_3_2_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M6
        {
            get
            {
                return this.objShift_PA_3_2_M6;
            }
            set
            {
                this.objShift_PA_3_2_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_2_M7
        {
            get
            {
                return this.objShift_PA_3_2_M7;
            }
            set
            {
                this.objShift_PA_3_2_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 3.4 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_3_4_M0
        {
            // These are the 3_4 PA properties. They follow the same pass-through pattern as the
            // other slot properties, with no validation and no change notification on set.
            get
            {
                return this.objShift_PA_3_4_M0;
            }
            set
            {
                this.objShift_PA_3_4_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M1
        {
            get
            {
                return this.objShift_PA_3_4_M1;
            }
            set
            {
                this.objShift_PA_3_4_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M2
        {
            get
            {
                return this.objShift_PA_3_4_M2;
            }
            set
            {
                this.objShift_PA_3_4_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M3
        {
            get
            {
                return this.objShift_PA_3_4_M3;
            }
            set
            {
                this.objShift_PA_3_4_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M4
        {
            get
            {
                return this.objShift_PA_3_4_M4;
            }
            set
            {
                this.objShift_PA_3_4_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M5
        {
            get
            {
                return this.objShift_PA_3_4_M5;
            }
            set
            {
                this.objShift_PA_3_4_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M6
        {
            get
            {
                return this.objShift_PA_3_4_M6;
            }
            set
            {
                this.objShift_PA_3_4_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_3_4_M7
        {
            get
            {
                return this.objShift_PA_3_4_M7;
            }
            set
            {
                this.objShift_PA_3_4_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 4.3 gear shift in power driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PA_4_3_M0
        {
            // These are the 4_3 PA properties. They end the PA shift region, which has 48
            // properties.
            get
            {
                return this.objShift_PA_4_3_M0;
            }
            set
            {
                this.objShift_PA_4_3_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M1
        {
            get
            {
                return this.objShift_PA_4_3_M1;
            }
            set
            {
                this.objShift_PA_4_3_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M2
        {
            get
            {
                return this.objShift_PA_4_3_M2;
            }
            set
            {
                this.objShift_PA_4_3_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M3
        {
            get
            {
                return this.objShift_PA_4_3_M3;
            }
            set
            {
                this.objShift_PA_4_3_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M4
        {
            get
            {
                return this.objShift_PA_4_3_M4;
            }
            set
            {
                this.objShift_PA_4_3_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M5
        {
            get
            {
                return this.objShift_PA_4_3_M5;
            }
            set
            {
                this.objShift_PA_4_3_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PA_4_3_M6
        {
            get
            {
                return this.objShift_PA_4_3_M6;
            }
            set
            {
                this.objShift_PA_4_3_M6 = value;
            }
        }
        /// <summary>
        /// This is the last PA shift property. After it come the PR properties, in the same
        /// gear-change order.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_4_3_M7
        {
            get
            {
                return this.objShift_PA_4_3_M7;
            }
            set
            {
                this.objShift_PA_4_3_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 1.2 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_1_2_M0
        {
            // These are the 1_2 PR properties. They read and write the PR fields only, so
            // assigning here leaves the PA object for the same slot unchanged.
            get
            {
                return this.objShift_PR_1_2_M0;
            }
            set
            {
                this.objShift_PR_1_2_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M1
        {
            get
            {
                return this.objShift_PR_1_2_M1;
            }
            set
            {
                this.objShift_PR_1_2_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M2
        {
            get
            {
                return this.objShift_PR_1_2_M2;
            }
            set
            {
                this.objShift_PR_1_2_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M3
        {
            get
            {
                return this.objShift_PR_1_2_M3;
            }
            set
            {
                this.objShift_PR_1_2_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M4
        {
            get
            {
                return this.objShift_PR_1_2_M4;
            }
            set
            {
                this.objShift_PR_1_2_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M5
        {
            get
            {
                return this.objShift_PR_1_2_M5;
            }
            set
            {
                this.objShift_PR_1_2_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M6
        {
            get
            {
                return this.objShift_PR_1_2_M6;
            }
            set
            {
                this.objShift_PR_1_2_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_1_2_M7
        {
            get
            {
                return this.objShift_PR_1_2_M7;
            }
            set
            {
                this.objShift_PR_1_2_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 2.1 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_2_1_M0
        {
            // These are the 2_1 PR properties. They follow the same pattern, and the summary above
            // M0 covers all eight.
            get
            {
                return this.objShift_PR_2_1_M0;
            }
            set
            {
                this.objShift_PR_2_1_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M1
        {
            get
            {
                return this.objShift_PR_2_1_M1;
            }
            set
            {
                this.objShift_PR_2_1_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M2
        {
            get
            {
                return this.objShift_PR_2_1_M2;
            }
            set
            {
                this.objShift_PR_2_1_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M3
        {
            get
            {
                return this.objShift_PR_2_1_M3;
            }
            set
            {
                this.objShift_PR_2_1_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M4
        {
            get
            {
                return this.objShift_PR_2_1_M4;
            }
            set
            {
                this.objShift_PR_2_1_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M5
        {
            get
            {
                return this.objShift_PR_2_1_M5;
            }
            set
            {
                this.objShift_PR_2_1_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M6
        {
            get
            {
                return this.objShift_PR_2_1_M6;
            }
            set
            {
                this.objShift_PR_2_1_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_1_M7
        {
            get
            {
                return this.objShift_PR_2_1_M7;
            }
            set
            {
                this.objShift_PR_2_1_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 2.3 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_2_3_M0
        {
            // These are the 2_3 PR properties. Until replaced, each returns the value built from
            // its OffsetWarningShift_PR_2_3, OffsetErrorShift_PR_2_3 and
            // EvalutateStateShift_PR_2_3 keys.
            get
            {
                return this.objShift_PR_2_3_M0;
            }
            set
            {
                this.objShift_PR_2_3_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M1
        {
            get
            {
                return this.objShift_PR_2_3_M1;
            }
            set
            {
                this.objShift_PR_2_3_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M2
        {
            get
            {
                return this.objShift_PR_2_3_M2;
            }
            set
            {
                this.objShift_PR_2_3_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M3
        {
            get
            {
                return this.objShift_PR_2_3_M3;
            }
            set
            {
                this.objShift_PR_2_3_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M4
        {
            get
            {
                return this.objShift_PR_2_3_M4;
            }
            set
            {
                this.objShift_PR_2_3_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M5
        {
            get
            {
                return this.objShift_PR_2_3_M5;
            }
            set
            {
                this.objShift_PR_2_3_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M6
        {
            get
            {
                return this.objShift_PR_2_3_M6;
            }
            set
            {
                this.objShift_PR_2_3_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_2_3_M7
        {
            get
            {
                return this.objShift_PR_2_3_M7;
            }
            set
            {
                this.objShift_PR_2_3_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 3.2 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_3_2_M0
        {
            // These are the 3_2 PR properties. The constructor fills them in the same pattern as
            // the 3_2 PA slots, with PR keys.
            get
            {
                return this.objShift_PR_3_2_M0;
            }
            set
            {
                this.objShift_PR_3_2_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M1
        {
            get
            {
                return this.objShift_PR_3_2_M1;
            }
            set
            {
                this.objShift_PR_3_2_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M2
        {
            get
            {
                return this.objShift_PR_3_2_M2;
            }
            set
            {
                this.objShift_PR_3_2_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M3
        {
            get
            {
                return this.objShift_PR_3_2_M3;
            }
            set
            {
                this.objShift_PR_3_2_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M4
        {
            get
            {
                return this.objShift_PR_3_2_M4;
            }
            set
            {
                this.objShift_PR_3_2_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M5
        {
            get
            {
                return this.objShift_PR_3_2_M5;
            }
            set
            {
                this.objShift_PR_3_2_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M6
        {
            get
            {
                return this.objShift_PR_3_2_M6;
            }
            set
            {
                this.objShift_PR_3_2_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_2_M7
        {
            get
            {
                return this.objShift_PR_3_2_M7;
            }
            set
            {
                this.objShift_PR_3_2_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 3.4 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_3_4_M0
        {
            // These are the 3_4 PR properties. Slot M5 here maps to field objShift_PR_3_4_M5 and
            // to settings keys ending _PR_3_4_M_5.
            get
            {
                return this.objShift_PR_3_4_M0;
            }
            set
            {
                this.objShift_PR_3_4_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M1
        {
            get
            {
                return this.objShift_PR_3_4_M1;
            }
            set
            {
                this.objShift_PR_3_4_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M2
        {
            get
            {
                return this.objShift_PR_3_4_M2;
            }
            set
            {
                this.objShift_PR_3_4_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M3
        {
            get
            {
                return this.objShift_PR_3_4_M3;
            }
            set
            {
                this.objShift_PR_3_4_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M4
        {
            get
            {
                return this.objShift_PR_3_4_M4;
            }
            set
            {
                this.objShift_PR_3_4_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M5
        {
            get
            {
                return this.objShift_PR_3_4_M5;
            }
            set
            {
                this.objShift_PR_3_4_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M6
        {
            get
            {
                return this.objShift_PR_3_4_M6;
            }
            set
            {
                this.objShift_PR_3_4_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_3_4_M7
        {
            get
            {
                return this.objShift_PR_3_4_M7;
            }
            set
            {
                this.objShift_PR_3_4_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of 4.3 gear shift in retarder driven motion
        /// </summary>
        public DIWAAdaptionValue Shift_PR_4_3_M0
        {
            // These are the 4_3 PR properties. They are the last shift slot properties before the
            // counter fields.
            get
            {
                return this.objShift_PR_4_3_M0;
            }
            set
            {
                this.objShift_PR_4_3_M0 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M1
        {
            get
            {
                return this.objShift_PR_4_3_M1;
            }
            set
            {
                this.objShift_PR_4_3_M1 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M2
        {
            get
            {
                return this.objShift_PR_4_3_M2;
            }
            set
            {
                this.objShift_PR_4_3_M2 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M3
        {
            get
            {
                return this.objShift_PR_4_3_M3;
            }
            set
            {
                this.objShift_PR_4_3_M3 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M4
        {
            get
            {
                return this.objShift_PR_4_3_M4;
            }
            set
            {
                this.objShift_PR_4_3_M4 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M5
        {
            get
            {
                return this.objShift_PR_4_3_M5;
            }
            set
            {
                this.objShift_PR_4_3_M5 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M6
        {
            get
            {
                return this.objShift_PR_4_3_M6;
            }
            set
            {
                this.objShift_PR_4_3_M6 = value;
            }
        }
        public DIWAAdaptionValue Shift_PR_4_3_M7
        {
            get
            {
                return this.objShift_PR_4_3_M7;
            }
            set
            {
                this.objShift_PR_4_3_M7 = value;
            }
        }

        /// <summary>
        /// The shift counters are declared per gear change and slot, with no PA/PR split. For each
        /// gear change, one counter sits beside two DIWAAdaptionValue slots with the same suffix.
        /// </summary>
        private Int32 iShiftCounter_1_2_M0;
        private Int32 iShiftCounter_1_2_M1;
        private Int32 iShiftCounter_1_2_M2;
        private Int32 iShiftCounter_1_2_M3;
        private Int32 iShiftCounter_1_2_M4;
        private Int32 iShiftCounter_1_2_M5;
        private Int32 iShiftCounter_1_2_M6;
        private Int32 iShiftCounter_1_2_M7;

        /// <summary>
        /// These are the 2_1 counters. They are Int32, so a received count is held as a signed
        /// 32-bit number.
        /// </summary>
        private Int32 iShiftCounter_2_1_M0;
        private Int32 iShiftCounter_2_1_M1;
        private Int32 iShiftCounter_2_1_M2;
        private Int32 iShiftCounter_2_1_M3;
        private Int32 iShiftCounter_2_1_M4;
        private Int32 iShiftCounter_2_1_M5;
        private Int32 iShiftCounter_2_1_M6;
        private Int32 iShiftCounter_2_1_M7;

        /// <summary>
        /// These are the 2_3 counters, set to the sentinel in the constructor like the rest.
        /// </summary>
        private Int32 iShiftCounter_2_3_M0;
        private Int32 iShiftCounter_2_3_M1;
        private Int32 iShiftCounter_2_3_M2;
        private Int32 iShiftCounter_2_3_M3;
        private Int32 iShiftCounter_2_3_M4;
        private Int32 iShiftCounter_2_3_M5;
        private Int32 iShiftCounter_2_3_M6;
        private Int32 iShiftCounter_2_3_M7;

        /// <summary>
        /// These are the 3_2 counters. This gear change is one of the two that also have shift
        /// pressure curve fields.
        /// </summary>
        private Int32 iShiftCounter_3_2_M0;
        private Int32 iShiftCounter_3_2_M1;
        private Int32 iShiftCounter_3_2_M2;
        private Int32 iShiftCounter_3_2_M3;
        private Int32 iShiftCounter_3_2_M4;
        private Int32 iShiftCounter_3_2_M5;
        private Int32 iShiftCounter_3_2_M6;
        private Int32 iShiftCounter_3_2_M7;

        /// <summary>
        /// These are the 3_4 counters. There are 48 shift counter fields: six gear changes times
        /// eight slots.
        /// </summary>
        private Int32 iShiftCounter_3_4_M0;
        private Int32 iShiftCounter_3_4_M1;
        private Int32 iShiftCounter_3_4_M2;
        private Int32 iShiftCounter_3_4_M3;
        private Int32 iShiftCounter_3_4_M4;
        private Int32 iShiftCounter_3_4_M5;
        private Int32 iShiftCounter_3_4_M6;
        private Int32 iShiftCounter_3_4_M7;

        /// <summary>
        /// These are the 4_3 counters, the last shift counter block.
        /// </summary>
        private Int32 iShiftCounter_4_3_M0;
        private Int32 iShiftCounter_4_3_M1;
        private Int32 iShiftCounter_4_3_M2;
        private Int32 iShiftCounter_4_3_M3;
        private Int32 iShiftCounter_4_3_M4;
        private Int32 iShiftCounter_4_3_M5;
        private Int32 iShiftCounter_4_3_M6;
        private Int32 iShiftCounter_4_3_M7;

        /// <summary>
        /// Shift counters
        /// </summary>
        public Int32 ShiftCounter_1_2_M0
        {
            // Each counter getter returns the stored Int32 as it is, including the sentinel before
            // any assignment. The setter takes any Int32, including negative numbers.
            get
            {
                return this.iShiftCounter_1_2_M0;
            }
            set
            {
                this.iShiftCounter_1_2_M0 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M1
        {
            get
            {
                return this.iShiftCounter_1_2_M1;
            }
            set
            {
                this.iShiftCounter_1_2_M1 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M2
        {
            get
            {
                return this.iShiftCounter_1_2_M2;
            }
            set
            {
                this.iShiftCounter_1_2_M2 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M3
        {
            get
            {
                return this.iShiftCounter_1_2_M3;
            }
            set
            {
                this.iShiftCounter_1_2_M3 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M4
        {
            get
            {
                return this.iShiftCounter_1_2_M4;
            }
            set
            {
                this.iShiftCounter_1_2_M4 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M5
        {
            get
            {
                return this.iShiftCounter_1_2_M5;
            }
            set
            {
                this.iShiftCounter_1_2_M5 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M6
        {
            get
            {
                return this.iShiftCounter_1_2_M6;
            }
            set
            {
                this.iShiftCounter_1_2_M6 = value;
            }
        }
        public Int32 ShiftCounter_1_2_M7
        {
            get
            {
                return this.iShiftCounter_1_2_M7;
            }
            set
            {
                this.iShiftCounter_1_2_M7 = value;
            }
        }
        /// <summary>
        /// These are the 2_1 counter properties. They follow the same pattern as the 1_2 ones,
        /// without a summary of their own.
        /// </summary>
        public Int32 ShiftCounter_2_1_M0
        {
            get
            {
                return this.iShiftCounter_2_1_M0;
            }
            set
            {
                this.iShiftCounter_2_1_M0 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M1
        {
            get
            {
                return this.iShiftCounter_2_1_M1;
            }
            set
            {
                this.iShiftCounter_2_1_M1 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M2
        {
            get
            {
                return this.iShiftCounter_2_1_M2;
            }
            set
            {
                this.iShiftCounter_2_1_M2 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M3
        {
            get
            {
                return this.iShiftCounter_2_1_M3;
            }
            set
            {
                this.iShiftCounter_2_1_M3 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M4
        {
            get
            {
                return this.iShiftCounter_2_1_M4;
            }
            set
            {
                this.iShiftCounter_2_1_M4 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M5
        {
            get
            {
                return this.iShiftCounter_2_1_M5;
            }
            set
            {
                this.iShiftCounter_2_1_M5 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M6
        {
            get
            {
                return this.iShiftCounter_2_1_M6;
            }
            set
            {
                this.iShiftCounter_2_1_M6 = value;
            }
        }
        public Int32 ShiftCounter_2_1_M7
        {
            get
            {
                return this.iShiftCounter_2_1_M7;
            }
            set
            {
                this.iShiftCounter_2_1_M7 = value;
            }
        }
        /// <summary>
        /// These are the 2_3 counter properties. A reader should test for Constants.i32NotAvailable
        /// before showing or summing them.
        /// </summary>
        public Int32 ShiftCounter_2_3_M0
        {
            get
            {
                return this.iShiftCounter_2_3_M0;
            }
            set
            {
                this.iShiftCounter_2_3_M0 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M1
        {
            get
            {
                return this.iShiftCounter_2_3_M1;
            }
            set
            {
                this.iShiftCounter_2_3_M1 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M2
        {
            get
            {
                return this.iShiftCounter_2_3_M2;
            }
            set
            {
                this.iShiftCounter_2_3_M2 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M3
        {
            get
            {
                return this.iShiftCounter_2_3_M3;
            }
            set
            {
                this.iShiftCounter_2_3_M3 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M4
        {
            get
            {
                return this.iShiftCounter_2_3_M4;
            }
            set
            {
                this.iShiftCounter_2_3_M4 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M5
        {
            get
            {
                return this.iShiftCounter_2_3_M5;
            }
            set
            {
                this.iShiftCounter_2_3_M5 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M6
        {
            get
            {
                return this.iShiftCounter_2_3_M6;
            }
            set
            {
                this.iShiftCounter_2_3_M6 = value;
            }
        }
        public Int32 ShiftCounter_2_3_M7
        {
            get
            {
                return this.iShiftCounter_2_3_M7;
            }
            set
            {
                this.iShiftCounter_2_3_M7 = value;
            }
        }
        /// <summary>
        /// These are the 3_2 counter properties. Their slots line up by suffix with
        /// ShiftPressureCurve_3_2_M0 to M7.
        /// </summary>
        public Int32 ShiftCounter_3_2_M0
        {
            get
            {
                return this.iShiftCounter_3_2_M0;
            }
            set
            {
                this.iShiftCounter_3_2_M0 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M1
        {
            get
            {
                return this.iShiftCounter_3_2_M1;
            }
            set
            {
                this.iShiftCounter_3_2_M1 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M2
        {
            get
            {
                return this.iShiftCounter_3_2_M2;
            }
            set
            {
                this.iShiftCounter_3_2_M2 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M3
        {
            get
            {
                return this.iShiftCounter_3_2_M3;
            }
            set
            {
                this.iShiftCounter_3_2_M3 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M4
        {
            get
            {
                return this.iShiftCounter_3_2_M4;
            }
            set
            {
                this.iShiftCounter_3_2_M4 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M5
        {
            get
            {
                return this.iShiftCounter_3_2_M5;
            }
            set
            {
                this.iShiftCounter_3_2_M5 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M6
        {
            get
            {
                return this.iShiftCounter_3_2_M6;
            }
            set
            {
                this.iShiftCounter_3_2_M6 = value;
            }
        }
        public Int32 ShiftCounter_3_2_M7
        {
            get
            {
                return this.iShiftCounter_3_2_M7;
            }
            set
            {
                this.iShiftCounter_3_2_M7 = value;
            }
        }
        /// <summary>
        /// These are the 3_4 counter properties. They are plain Int32 pass-throughs with no range
        /// check.
        /// </summary>
        public Int32 ShiftCounter_3_4_M0
        {
            get
            {
                return this.iShiftCounter_3_4_M0;
            }
            set
            {
                this.iShiftCounter_3_4_M0 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M1
        {
            get
            {
                return this.iShiftCounter_3_4_M1;
            }
            set
            {
                this.iShiftCounter_3_4_M1 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M2
        {
            get
            {
                return this.iShiftCounter_3_4_M2;
            }
            set
            {
                this.iShiftCounter_3_4_M2 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M3
        {
            get
            {
                return this.iShiftCounter_3_4_M3;
            }
            set
            {
                this.iShiftCounter_3_4_M3 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M4
        {
            get
            {
                return this.iShiftCounter_3_4_M4;
            }
            set
            {
                this.iShiftCounter_3_4_M4 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M5
        {
            get
            {
                return this.iShiftCounter_3_4_M5;
            }
            set
            {
                this.iShiftCounter_3_4_M5 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M6
        {
            get
            {
                return this.iShiftCounter_3_4_M6;
            }
            set
            {
                this.iShiftCounter_3_4_M6 = value;
            }
        }
        public Int32 ShiftCounter_3_4_M7
        {
            get
            {
                return this.iShiftCounter_3_4_M7;
            }
            set
            {
                this.iShiftCounter_3_4_M7 = value;
            }
        }
        /// <summary>
        /// These are the 4_3 counter properties, the last shift counters. They line up by suffix
        /// with ShiftPressureCurve_4_3_M0 to M7.
        /// </summary>
        public Int32 ShiftCounter_4_3_M0
        {
            get
            {
                return this.iShiftCounter_4_3_M0;
            }
            set
            {
                this.iShiftCounter_4_3_M0 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M1
        {
            get
            {
                return this.iShiftCounter_4_3_M1;
            }
            set
            {
                this.iShiftCounter_4_3_M1 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M2
        {
            get
            {
                return this.iShiftCounter_4_3_M2;
            }
            set
            {
                this.iShiftCounter_4_3_M2 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M3
        {
            get
            {
                return this.iShiftCounter_4_3_M3;
            }
            set
            {
                this.iShiftCounter_4_3_M3 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M4
        {
            get
            {
                return this.iShiftCounter_4_3_M4;
            }
            set
            {
                this.iShiftCounter_4_3_M4 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M5
        {
            get
            {
                return this.iShiftCounter_4_3_M5;
            }
            set
            {
                this.iShiftCounter_4_3_M5 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M6
        {
            get
            {
                return this.iShiftCounter_4_3_M6;
            }
            set
            {
                this.iShiftCounter_4_3_M6 = value;
            }
        }
        public Int32 ShiftCounter_4_3_M7
        {
            get
            {
                return this.iShiftCounter_4_3_M7;
            }
            set
            {
                this.iShiftCounter_4_3_M7 = value;
            }
        }


        /// <summary>
        /// Adaption values of shift pressure curve
        /// </summary>
        private double fShiftPressureCurve_3_2_M0;
        /// <summary>
        /// The curve fields are doubles that start at -1 in the constructor. Unlike the slot
        /// objects, they carry no warning or error offsets from settings.
        /// </summary>
        private double fShiftPressureCurve_3_2_M1;
        private double fShiftPressureCurve_3_2_M2;
        private double fShiftPressureCurve_3_2_M3;
        private double fShiftPressureCurve_3_2_M4;
        private double fShiftPressureCurve_3_2_M5;
        private double fShiftPressureCurve_3_2_M6;
        private double fShiftPressureCurve_3_2_M7;
        /// <summary>
        /// The 4_3 curve fields are declared in the same list as the 3_2 ones, without a break, for
        /// 16 curve fields in total.
        /// </summary>
        private double fShiftPressureCurve_4_3_M0;
        private double fShiftPressureCurve_4_3_M1;
        private double fShiftPressureCurve_4_3_M2;
        private double fShiftPressureCurve_4_3_M3;
        private double fShiftPressureCurve_4_3_M4;
        private double fShiftPressureCurve_4_3_M5;
        private double fShiftPressureCurve_4_3_M6;
        private double fShiftPressureCurve_4_3_M7;
        /// <summary>
        /// The curve getters return -1 until a value is assigned. A caller that treats the result
        /// as a real pressure value must first rule out that starting value.
        /// </summary>
        public double ShiftPressureCurve_3_2_M0
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M0;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M0 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M1
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M1;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M1 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M2
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M2;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M2 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M3
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M3;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M3 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M4
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M4;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M4 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M5
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M5;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M5 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M6
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M6;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M6 = value;
            }
        }
        public double ShiftPressureCurve_3_2_M7
        {
            get
            {
                return this.fShiftPressureCurve_3_2_M7;
            }
            set
            {
                this.fShiftPressureCurve_3_2_M7 = value;
            }
        }
        /// <summary>
        /// These are the 4_3 curve properties. They follow the same pattern and have the same -1
        /// starting value as the 3_2 ones.
        /// </summary>
        public double ShiftPressureCurve_4_3_M0
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M0;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M0 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M1
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M1;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M1 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M2
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M2;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M2 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M3
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M3;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M3 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M4
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M4;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M4 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M5
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M5;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M5 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M6
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M6;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M6 = value;
            }
        }
        public double ShiftPressureCurve_4_3_M7
        {
            get
            {
                return this.fShiftPressureCurve_4_3_M7;
            }
            set
            {
                this.fShiftPressureCurve_4_3_M7 = value;
            }
        }
        #endregion


        #region Brake data

        /// <summary>
        /// The brake PA slots are keyed only by the suffixes M0 to M7. There is no gear-change
        /// part, unlike the shift slots.
        /// </summary>
        private DIWAAdaptionValue objBrake_PA_M0;
        private DIWAAdaptionValue objBrake_PA_M1;
        private DIWAAdaptionValue objBrake_PA_M2;
        private DIWAAdaptionValue objBrake_PA_M3;
        private DIWAAdaptionValue objBrake_PA_M4;
        private DIWAAdaptionValue objBrake_PA_M5;
        private DIWAAdaptionValue objBrake_PA_M6;
        private DIWAAdaptionValue objBrake_PA_M7;

        /// <summary>
        /// These are the brake PR slots, built from their own Brake_PR settings keys, so one slot's
        /// PA and PR thresholds can differ.
        /// </summary>
        private DIWAAdaptionValue objBrake_PR_M0;
        private DIWAAdaptionValue objBrake_PR_M1;
        private DIWAAdaptionValue objBrake_PR_M2;
        private DIWAAdaptionValue objBrake_PR_M3;
        private DIWAAdaptionValue objBrake_PR_M4;
        private DIWAAdaptionValue objBrake_PR_M5;
        private DIWAAdaptionValue objBrake_PR_M6;
        private DIWAAdaptionValue objBrake_PR_M7;

        /// <summary>
        /// Pressure adaption of dynamic brake in power driven motion
        /// </summary>
        public DIWAAdaptionValue Brake_PA_M0
        {
            // The brake properties are plain get/set like the shift ones. Assigning here replaces
            // the object built from the OffsetWarningBrake_PA_M keys for that slot.
            get
            {
                return this.objBrake_PA_M0;
            }
            set
            {
                this.objBrake_PA_M0 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M1
        {
            get
            {
                return this.objBrake_PA_M1;
            }
            set
            {
                this.objBrake_PA_M1 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M2
        {
            get
            {
                return this.objBrake_PA_M2;
            }
            set
            {
                this.objBrake_PA_M2 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M3
        {
            get
            {
                return this.objBrake_PA_M3;
            }
            set
            {
                this.objBrake_PA_M3 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M4
        {
            get
            {
                return this.objBrake_PA_M4;
            }
            set
            {
                this.objBrake_PA_M4 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M5
        {
            get
            {
                return this.objBrake_PA_M5;
            }
            set
            {
                this.objBrake_PA_M5 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M6
        {
            get
            {
                return this.objBrake_PA_M6;
            }
            set
            {
                this.objBrake_PA_M6 = value;
            }
        }
        public DIWAAdaptionValue Brake_PA_M7
        {
            get
            {
                return this.objBrake_PA_M7;
            }
            set
            {
                this.objBrake_PA_M7 = value;
            }
        }

        /// <summary>
        /// Pressure adaption of dynamic brake retarding driven motion
        /// </summary>
        public DIWAAdaptionValue Brake_PR_M0
        {
            // These are the brake PR properties. Until assigned, each returns the value built from
            // keys such as OffsetErrorBrake_PR_M_3 for slot M3.
            get
            {
                return this.objBrake_PR_M0;
            }
            set
            {
                this.objBrake_PR_M0 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M1
        {
            get
            {
                return this.objBrake_PR_M1;
            }
            set
            {
                this.objBrake_PR_M1 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M2
        {
            get
            {
                return this.objBrake_PR_M2;
            }
            set
            {
                this.objBrake_PR_M2 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M3
        {
            get
            {
                return this.objBrake_PR_M3;
            }
            set
            {
                this.objBrake_PR_M3 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M4
        {
            get
            {
                return this.objBrake_PR_M4;
            }
            set
            {
                this.objBrake_PR_M4 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M5
        {
            get
            {
                return this.objBrake_PR_M5;
            }
            set
            {
                this.objBrake_PR_M5 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M6
        {
            get
            {
                return this.objBrake_PR_M6;
            }
            set
            {
                this.objBrake_PR_M6 = value;
            }
        }
        public DIWAAdaptionValue Brake_PR_M7
        {
            get
            {
                return this.objBrake_PR_M7;
            }
            set
            {
                this.objBrake_PR_M7 = value;
            }
        }

        /// <summary>
        /// There are eight brake counters, shared by PA and PR, with no gear-change split. All
        /// start at Constants.i32NotAvailable.
        /// </summary>
        private Int32 iBrakeCounter_M0;
        private Int32 iBrakeCounter_M1;
        private Int32 iBrakeCounter_M2;
        private Int32 iBrakeCounter_M3;
        private Int32 iBrakeCounter_M4;
        private Int32 iBrakeCounter_M5;
        private Int32 iBrakeCounter_M6;
        private Int32 iBrakeCounter_M7;

        /// <summary>
        /// Brake counters
        /// </summary>
        public Int32 BrakeCounter_M0
        {
            // The brake counter getters return the stored Int32, which is the sentinel until set.
            // The setters store any Int32 unchanged.
            get
            {
                return this.iBrakeCounter_M0;
            }
            set
            {
                this.iBrakeCounter_M0 = value;
            }
        }
        public Int32 BrakeCounter_M1
        {
            get
            {
                return this.iBrakeCounter_M1;
            }
            set
            {
                this.iBrakeCounter_M1 = value;
            }
        }
        public Int32 BrakeCounter_M2
        {
            get
            {
                return this.iBrakeCounter_M2;
            }
            set
            {
                this.iBrakeCounter_M2 = value;
            }
        }
        public Int32 BrakeCounter_M3
        {
            get
            {
                return this.iBrakeCounter_M3;
            }
            set
            {
                this.iBrakeCounter_M3 = value;
            }
        }
        public Int32 BrakeCounter_M4
        {
            get
            {
                return this.iBrakeCounter_M4;
            }
            set
            {
                this.iBrakeCounter_M4 = value;
            }
        }
        public Int32 BrakeCounter_M5
        {
            get
            {
                return this.iBrakeCounter_M5;
            }
            set
            {
                this.iBrakeCounter_M5 = value;
            }
        }
        public Int32 BrakeCounter_M6
        {
            get
            {
                return this.iBrakeCounter_M6;
            }
            set
            {
                this.iBrakeCounter_M6 = value;
            }
        }
        public Int32 BrakeCounter_M7
        {
            get
            {
                return this.iBrakeCounter_M7;
            }
            set
            {
                this.iBrakeCounter_M7 = value;
            }
        }
        #endregion


        #region Machine gun data
        /// <summary>
        /// These Double fields carry an "i" prefix like Int32 fields, but they hold doubles. Code
        /// that assigns them may pass a fractional slip value without losing the fraction.
        /// </summary>
        private Double iTransmissionSlip_Retarder;
        private Double iTransmissionSlip_Gear1;
        private Double iTransmissionSlip_Gear2;
        private Double iTransmissionSlip_Gear3;
        private Double iTransmissionSlip_Gear4;

        /// <summary>
        /// Machine gun data
        /// </summary>
        public Double TransmissionSlip_GearRetarder
        {
            // The property is named TransmissionSlip_GearRetarder, but its field is
            // iTransmissionSlip_Retarder. Search by both names when tracing where the retarder
            // slip value is read or written.
            get
            {
                return this.iTransmissionSlip_Retarder;
            }
            set
            {
                this.iTransmissionSlip_Retarder = value;
            }
        }
        /// <summary>
        /// These are the slip values for gears one to four. Each starts at the widened Int32
        /// sentinel and is stored as given by the setter.
        /// </summary>
        public Double TransmissionSlip_Gear1
        {
            get
            {
                return this.iTransmissionSlip_Gear1;
            }
            set
            {
                this.iTransmissionSlip_Gear1 = value;
            }
        }
        public Double TransmissionSlip_Gear2
        {
            get
            {
                return this.iTransmissionSlip_Gear2;
            }
            set
            {
                this.iTransmissionSlip_Gear2 = value;
            }
        }
        public Double TransmissionSlip_Gear3
        {
            get
            {
                return this.iTransmissionSlip_Gear3;
            }
            set
            {
                this.iTransmissionSlip_Gear3 = value;
            }
        }
        /// <summary>
        /// Gear 4 is the last of the five slip values: one retarder value and four gear values.
        /// There is no slip value per slot suffix such as M0.
        /// </summary>
        public Double TransmissionSlip_Gear4
        {
            get
            {
                return this.iTransmissionSlip_Gear4;
            }
            set
            {
                this.iTransmissionSlip_Gear4 = value;
            }
        }
        #endregion
    }
}
