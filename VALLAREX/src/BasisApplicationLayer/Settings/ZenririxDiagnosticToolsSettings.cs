/*
 * Holds a flat table of numeric offsets and on/off flags as plain auto-properties of the nested
 * partial class DIWAHybridAdaption, which sits inside the partial class
 * ZenririxDiagnosticToolsSetting. Nothing here computes, validates or links values: each setter
 * stores what it is given and each getter returns it, so any rule about ranges or consistency is
 * up to the code that fills or reads the object. The members repeat one grid: a prefix, an
 * optional pair of digits matching the region label (suffix _2_3 under "PM2.3" or "PM 2:3"), then
 * a slot that is PM_0 to PM_6, KD, or NM_0 to NM_6. Because the class is nested, callers reach it
 * as ZenririxDiagnosticToolsSetting.DIWAHybridAdaption and create their own instance of it.
 */
namespace VALLAREX.BasisApplicationLayer.Settings
{
    public partial class ZenririxDiagnosticToolsSetting
    {

		/// <summary>
		/// Diwa hybrid adaption settings
		/// </summary>
		public partial class DIWAHybridAdaption
        {
			#region "Offset PM2.1"
			/// <summary>
			/// Offset group for the 2_1 pair. The properties have no initializers, so a new
			/// instance reads 0.0 for every offset until a value is set. This group declares PM
			/// slots 3 to 6 only, where the later offset groups run PM_0 to PM_6, so it holds 12
			/// members (4 PM, 1 KD, 7 NM) rather than 15, and a name composed for PM_0, PM_1 or
			/// PM_2 of this pair matches no property declared here.
			/// </summary>
			public double OffsetErrorShift_PR_2_1_PM_3 { get; set; }
            public double OffsetErrorShift_PR_2_1_PM_4 { get; set; }
            public double OffsetErrorShift_PR_2_1_PM_5 { get; set; }
            public double OffsetErrorShift_PR_2_1_PM_6 { get; set; }
            

            /// <summary>
            /// KD sits between the PM run and the NM run in every group of this class. As a double
            /// with a plain setter, it takes negative numbers, NaN and infinities without any
            /// check.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_KD { get; set; }

            /// <summary>
            /// The NM run covers slots 0 to 6 here and in every later group. Each slot is an
            /// independent property, so setting NM_3 to 1.5 changes only NM_3 and leaves its
            /// neighbours and the matching PM_3 as they were.
            /// </summary>
            public double OffsetErrorShift_PR_2_1_NM_0 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_1 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_2 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_3 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_4 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_5 { get; set; }
            public double OffsetErrorShift_PR_2_1_NM_6 { get; set; }
            #endregion

            #region "Offset PM2.3"
            /// <summary>
            /// Offset group for the 2_3 pair, with the full 15-member grid: PM_0 to PM_6, KD, then
            /// NM_0 to NM_6. Declaration order and the region markers are the only grouping, and
            /// they have no effect at run time.
            /// </summary>
            public double OffsetErrorShift_PR_2_3_PM_0 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_1 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_2 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_3 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_4 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_5 { get; set; }
            public double OffsetErrorShift_PR_2_3_PM_6 { get; set; }


            /// <summary>
            /// Like every double in this class, KD starts at 0.0, so reading it cannot tell an
            /// unset value apart from one explicitly set to zero.
            /// </summary>
            public double OffsetErrorShift_PR_2_3_KD { get; set; }

            /// <summary>
            /// NM slots for the 2_3 pair, laid out the same way as in the other offset groups so
            /// that a pair and a slot index map one-to-one onto a property name.
            /// </summary>
            public double OffsetErrorShift_PR_2_3_NM_0 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_1 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_2 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_3 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_4 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_5 { get; set; }
            public double OffsetErrorShift_PR_2_3_NM_6 { get; set; }
            #endregion

            #region "Offset PM3.2"
            /// <summary>
            /// Offset group for the 3_2 pair, the reverse order of 2_3. The two pairs are separate
            /// sets of members and nothing here keeps them related: setting
            /// OffsetErrorShift_PR_2_3_PM_1 to 0.5 leaves OffsetErrorShift_PR_3_2_PM_1 at its own
            /// value, 0.0 if it was never set.
            /// </summary>
            public double OffsetErrorShift_PR_3_2_PM_0 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_1 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_2 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_3 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_4 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_5 { get; set; }
            public double OffsetErrorShift_PR_3_2_PM_6 { get; set; }


            /// <summary>
            /// KD for the 3_2 pair, independent of the KD members of every other pair.
            /// </summary>
            public double OffsetErrorShift_PR_3_2_KD { get; set; }

            /// <summary>
            /// NM slots 0 to 6 for the 3_2 pair, completing its 15 members.
            /// </summary>
            public double OffsetErrorShift_PR_3_2_NM_0 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_1 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_2 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_3 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_4 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_5 { get; set; }
            public double OffsetErrorShift_PR_3_2_NM_6 { get; set; }
            #endregion

            #region "Offset PM3.4"
            /// <summary>
            /// Offset group for the 3_4 pair, the same 15-member layout as 2_3 and 3_2.
            /// </summary>
            public double OffsetErrorShift_PR_3_4_PM_0 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_1 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_2 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_3 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_4 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_5 { get; set; }
            public double OffsetErrorShift_PR_3_4_PM_6 { get; set; }


            /// <summary>
            /// KD for the 3_4 pair; its setter stores any double as given, with no range limit.
            /// </summary>
            public double OffsetErrorShift_PR_3_4_KD { get; set; }

            /// <summary>
            /// NM slots for the 3_4 pair, again seven entries numbered 0 to 6.
            /// </summary>
            public double OffsetErrorShift_PR_3_4_NM_0 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_1 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_2 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_3 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_4 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_5 { get; set; }
            public double OffsetErrorShift_PR_3_4_NM_6 { get; set; }
            #endregion

            #region "Offset PM4.3"
            /// <summary>
            /// Offset group for the 4_3 pair, the last of five offset groups (2_1, 2_3, 3_2, 3_4,
            /// 4_3). No offset group is declared for 1_2, while the shift flags further down do
            /// cover 1_2, so the offset and flag tables do not line up pair for pair. Counted
            /// across all five groups, 12 + 4 × 15 gives 72 double properties.
            /// </summary>
            public double OffsetErrorShift_PR_4_3_PM_0 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_1 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_2 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_3 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_4 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_5 { get; set; }
            public double OffsetErrorShift_PR_4_3_PM_6 { get; set; }


            /// <summary>
            /// KD for the 4_3 pair, defaulting to 0.0 like the rest.
            /// </summary>
            public double OffsetErrorShift_PR_4_3_KD { get; set; }

            /// <summary>
            /// NM slots for the 4_3 pair, closing the offset part of the class.
            /// </summary>
            public double OffsetErrorShift_PR_4_3_NM_0 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_1 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_2 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_3 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_4 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_5 { get; set; }
            public double OffsetErrorShift_PR_4_3_NM_6 { get; set; }
            #endregion

            #region "EvalState Brake"
            /// <summary>
            /// Brake flags with the PR marker. They carry no pair digits, only the slot grid, so
            /// there are 15 of them, and each bool starts as false in a new instance. The property
            /// names keep the spelling EvalutateState, which is what any name-based lookup has to
            /// match.
            /// </summary>
            public bool EvalutateStateBrake_PR_PM_0 { get; set; }
            public bool EvalutateStateBrake_PR_PM_1 { get; set; }
            public bool EvalutateStateBrake_PR_PM_2 { get; set; }
            public bool EvalutateStateBrake_PR_PM_3 { get; set; }
            public bool EvalutateStateBrake_PR_PM_4 { get; set; }
            public bool EvalutateStateBrake_PR_PM_5 { get; set; }
            public bool EvalutateStateBrake_PR_PM_6 { get; set; }


            /// <summary>
            /// KD brake flag for PR; like every flag here it is a plain stored bool, and setting it
            /// raises no event and triggers no other code.
            /// </summary>
            public bool EvalutateStateBrake_PR_KD { get; set; }

            /// <summary>
            /// NM brake flags for PR, slots 0 to 6.
            /// </summary>
            public bool EvalutateStateBrake_PR_NM_0 { get; set; }
            public bool EvalutateStateBrake_PR_NM_1 { get; set; }
            public bool EvalutateStateBrake_PR_NM_2 { get; set; }
            public bool EvalutateStateBrake_PR_NM_3 { get; set; }
            public bool EvalutateStateBrake_PR_NM_4 { get; set; }
            public bool EvalutateStateBrake_PR_NM_5 { get; set; }
            public bool EvalutateStateBrake_PR_NM_6 { get; set; }
            #endregion

            #region "EvalState Brake Actual"
            /// <summary>
            /// Brake flags with the PA marker, mirroring the PR brake group slot for slot. PR and
            /// PA are distinct properties, so setting EvalutateStateBrake_PR_PM_2 to true leaves
            /// EvalutateStateBrake_PA_PM_2 false unless it is set separately.
            /// </summary>
            public bool EvalutateStateBrake_PA_PM_0 { get; set; }
            public bool EvalutateStateBrake_PA_PM_1 { get; set; }
            public bool EvalutateStateBrake_PA_PM_2 { get; set; }
            public bool EvalutateStateBrake_PA_PM_3 { get; set; }
            public bool EvalutateStateBrake_PA_PM_4 { get; set; }
            public bool EvalutateStateBrake_PA_PM_5 { get; set; }
            public bool EvalutateStateBrake_PA_PM_6 { get; set; }


            /// <summary>
            /// KD brake flag for PA.
            /// </summary>
            public bool EvalutateStateBrake_PA_KD { get; set; }

            /// <summary>
            /// NM brake flags for PA, completing its 15 members.
            /// </summary>
            public bool EvalutateStateBrake_PA_NM_0 { get; set; }
            public bool EvalutateStateBrake_PA_NM_1 { get; set; }
            public bool EvalutateStateBrake_PA_NM_2 { get; set; }
            public bool EvalutateStateBrake_PA_NM_3 { get; set; }
            public bool EvalutateStateBrake_PA_NM_4 { get; set; }
            public bool EvalutateStateBrake_PA_NM_5 { get; set; }
            public bool EvalutateStateBrake_PA_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 1:2"
            /// <summary>
            /// First of six PA shift groups, one per pair 1_2, 2_1, 2_3, 3_2, 3_4 and 4_3, each
            /// with 15 bools, for 90 PA shift flags. The region label "PM 1:2" corresponds to the
            /// name suffix _1_2.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_1_2_PM_6 { get; set; }


            /// <summary>
            /// KD shift flag for PA pair 1_2.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_KD { get; set; }

            /// <summary>
            /// NM shift flags for PA pair 1_2.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_1_2_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 2:1"
            /// <summary>
            /// PA shift flags for pair 2_1. Unlike the 2_1 offset group above, this one declares
            /// all seven PM slots from 0 to 6.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_2_1_PM_6 { get; set; }


            /// <summary>
            /// KD shift flag for PA pair 2_1.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_KD { get; set; }

            public bool EvalutateStateShift_PA_2_1_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_2_1_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 2:3"
            /// <summary>
            /// PA shift flags for pair 2_3, the same 15-member layout.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_2_3_PM_6 { get; set; }


            public bool EvalutateStateShift_PA_2_3_KD { get; set; }

            public bool EvalutateStateShift_PA_2_3_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_2_3_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 3:2"
            /// <summary>
            /// PA shift flags for pair 3_2, separate from the 2_3 flags above; nothing ties the two
            /// directions together.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_3_2_PM_6 { get; set; }


            public bool EvalutateStateShift_PA_3_2_KD { get; set; }

            public bool EvalutateStateShift_PA_3_2_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_3_2_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 3:4"
            /// <summary>
            /// PA shift flags for pair 3_4.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_3_4_PM_6 { get; set; }


            public bool EvalutateStateShift_PA_3_4_KD { get; set; }

            public bool EvalutateStateShift_PA_3_4_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_3_4_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift Actual PM 4:3"
            /// <summary>
            /// PA shift flags for pair 4_3, the last PA shift group.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_PM_0 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_1 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_2 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_3 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_4 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_5 { get; set; }
            public bool EvalutateStateShift_PA_4_3_PM_6 { get; set; }


            /// <summary>
            /// KD shift flag for PA pair 4_3.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_KD { get; set; }

            public bool EvalutateStateShift_PA_4_3_NM_0 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_1 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_2 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_3 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_4 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_5 { get; set; }
            public bool EvalutateStateShift_PA_4_3_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 1:2"
            /// <summary>
            /// First of six PR shift groups, covering the same six pairs and the same slot grid as
            /// the PA shift groups. With the 90 PA shift flags and the 30 brake flags, the shift
            /// and brake regions declare 210 bool properties in all.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_1_2_PM_6 { get; set; }


            /// <summary>
            /// KD shift flag for PR pair 1_2; it is independent of the PA flag with the same pair
            /// and slot.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_KD { get; set; }

            public bool EvalutateStateShift_PR_1_2_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_1_2_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 2:1"
            /// <summary>
            /// PR shift flags for pair 2_1, all seven PM slots present, the same as its PA
            /// counterpart.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_2_1_PM_6 { get; set; }


            public bool EvalutateStateShift_PR_2_1_KD { get; set; }

            public bool EvalutateStateShift_PR_2_1_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_2_1_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 2:3"
            /// <summary>
            /// PR shift flags for pair 2_3.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_2_3_PM_6 { get; set; }


            public bool EvalutateStateShift_PR_2_3_KD { get; set; }

            public bool EvalutateStateShift_PR_2_3_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_2_3_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 3:2"
            /// <summary>
            /// PR shift flags for pair 3_2.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_3_2_PM_6 { get; set; }


            public bool EvalutateStateShift_PR_3_2_KD { get; set; }

            public bool EvalutateStateShift_PR_3_2_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_3_2_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 3:4"
            /// <summary>
            /// PR shift flags for pair 3_4.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_3_4_PM_6 { get; set; }


            public bool EvalutateStateShift_PR_3_4_KD { get; set; }

            public bool EvalutateStateShift_PR_3_4_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_3_4_NM_6 { get; set; }
            #endregion

            #region "EvalState Shift PM 4:3"
            /// <summary>
            /// PR shift flags for pair 4_3, the last group declared. Like every flag in the class,
            /// each one is false until code sets it.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_PM_0 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_1 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_2 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_3 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_4 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_5 { get; set; }
            public bool EvalutateStateShift_PR_4_3_PM_6 { get; set; }


            /// <summary>
            /// KD shift flag for PR pair 4_3.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_KD { get; set; }

            /// <summary>
            /// NM shift flags for PR pair 4_3, slots 0 to 6, closing the last of the 15-member
            /// grids.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_NM_0 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_1 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_2 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_3 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_4 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_5 { get; set; }
            public bool EvalutateStateShift_PR_4_3_NM_6 { get; set; }
            #endregion
        }
    }
}
