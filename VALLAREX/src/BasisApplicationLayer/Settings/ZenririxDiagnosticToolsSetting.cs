namespace VALLAREX.BasisApplicationLayer.Settings
{
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The object that represents the settings of the VALLAREX application.
    /// </summary>
    public partial class ZenririxDiagnosticToolsSetting
    {
        /// <summary>
        /// The object containing parameter for display adaptions.
        /// </summary>
        public partial class DIWAAdaption
        {
            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_1
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_1
            {
                // DIWAAdaption declares no constructor, so the compiler gives it a public
                // parameterless one. XmlSerializer needs that, along with the type being a public
                // nested class, to create this object when it reads the settings file. Every
                // property below starts at its type's default: 0.0 for the offsets and false for
                // the flags.
                get;
                // Keep the setter public. XmlSerializer only writes and reads public properties
                // that have both a getter and a setter, so a private or removed setter would
                // silently drop this value from the file.
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_2
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_2
            {
                // No XmlElement attribute is set, so the property name is also the XML element
                // name. After a rename, existing files no longer fill this property, and it reads
                // back as 0.0.
                get;
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_3
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_3
            {
                // XmlSerializer writes doubles through XmlConvert with the invariant culture. An
                // offset of 1.5 is stored as "1.5" even where the Windows culture uses a decimal
                // comma, and a hand-edited "1,5" fails to parse.
                get;
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_4
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_4
            {
                // No range check is made here. Negative, zero, NaN and infinite values are all
                // kept as given; in the file, NaN is written as "NaN" and positive infinity as
                // "INF".
                get;
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_5
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_6
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P2 ND for DIWA2/3 from P_7
            /// </summary>
            public double OffsetErrorShift_PR_2_3_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_0
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_0
            {
                // Each transition has one property per suffix. The suffix is only part of the
                // name, and no array or indexer links the properties, so choosing a slot by number
                // needs an explicit mapping to the property.
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_1
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_2
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_3
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_4
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_5
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_6
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/2 from P_7
            /// </summary>
            public double OffsetErrorShift_PR_3_2_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_0
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_0
            {
                // If the file was written without this element, XmlSerializer leaves the property
                // as it is, and this offset keeps 0.0. A missing element is not an error.
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_1
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_2
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_3
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_4
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_5
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_6
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P3 ND for DIWA3/4 from P_7
            /// </summary>
            public double OffsetErrorShift_PR_3_4_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_0
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_1
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_2
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_3
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_4
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_5
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_6
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Error shift P4 ND for DIWA4/3 from P_7
            /// </summary>
            public double OffsetErrorShift_PR_4_3_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 0 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 0 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_0
            {
                // This defaults to false. On a new object, or on a file without this element, the
                // open-to-closed switch described above stays off until it is set to true.
                get;
                // XmlSerializer writes this as "true" or "false". On reading it also accepts "1"
                // and "0", but it is case-sensitive: a hand-written "True" makes the whole file
                // fail to deserialize.
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 5 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 5 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 6 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 6 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 7 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PR 7 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PR_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 0 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 0 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_0
            {
                // The PA and PR brake flags with the same suffix are separate values. Setting
                // EvalutateStateBrake_PA_M_n leaves EvalutateStateBrake_PR_M_n unchanged.
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 5 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 5 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 6 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 6 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 7 brake should changed from open to closed, if precharge is closed, but the adapted pressure of PA 7 is not equal as expected.
            /// </summary>
            public bool EvalutateStateBrake_PA_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_0
            {
                // The shift flags are ordered by family (PA, then PR), then by transition, then by
                // suffix M_0 to M_7. Per the summaries, a suffix names the same element in every
                // transition; for example, M_4 is sensor T21 in 1/2, 2/1, 2/3, 3/2, 3/4 and 4/3.
                get;
                // The XML element carries this exact name, so any rename of the property changes
                // which element older files map to.
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 1/2 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 1/2 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_1_2_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/1 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/1 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_1_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 2/3 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 2/3 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_2_3_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/2 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/2 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_2_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 3/4 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 3/4 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_3_4_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PA 4/3 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PA 4/3 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PA_4_3_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_0
            {
                // The PR shift flags cover the same six transitions and eight suffixes as the PA
                // ones: 6 × 8 = 48 flags per family, so 96 in total, each stored as its own
                // element.
                get;
                // Like every flag here, this reads back as false when its element is absent. A
                // file that lists only some flags leaves all the others off.
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 1/2 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 1/2 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_1_2_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/1 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/1 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_1_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 2/3 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 2/3 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_2_3_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/2 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/2 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_2_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 3/4 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 3/4 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_3_4_M_7
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 abutment should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 abutment is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_0
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 shift should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 shift is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_1
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 venting should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 venting is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_2
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 sensor pressure should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 sensor pressure is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_3
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 sensor T21 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 sensor T21 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_4
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 sensor T22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 sensor T22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_5
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 multiplier D25 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 multiplier D25 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_6
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether the status of PR 4/3 multiplier D22 should changed from open to closed, if precharge is closed, but the adapted pressure of PR 4/3 multiplier D22 is not equal as expected.
            /// </summary>
            public bool EvalutateStateShift_PR_4_3_M_7
            {
                get;
                set;
            }
        }
    }
}
