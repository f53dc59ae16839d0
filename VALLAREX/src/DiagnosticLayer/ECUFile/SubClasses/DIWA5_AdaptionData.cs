/*
 * Plain data holders for transmission diagnostic data: an oil level trend memory with two FIFO
 * buffers and three level values, and a tree of adaption data. DIWA5_AdaptionShift holds eight
 * DIWA5_AdaptionDataEngineTorqueClass objects. Each of those holds two
 * DIWA5_AdaptionShiftPressureCorrection sets, an DIWA5_AdaptionCounter and a
 * DIWA5_AdaptionPressureCurve. DIWA5_AdaptionBrake holds eight DIWA5_AdaptionDataSpeedClass
 * objects plus five slip values. Every constructor allocates its nested objects, so a freshly
 * built tree has no null members. The setters replace references unchecked, and the getters hand
 * out the stored instances, so callers fill the tree by mutating or swapping these objects.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// class for oel level trend memory client data
    /// </summary>
    public class DIWA5_OELLevelTrendMemory
    {
        /// <summary>
        /// Backs DataIsValid, while bDataIsAvailable backs DataIsAvailable; both start false, so a
        /// new instance reports neither available nor valid data until a caller sets the flags.
        /// </summary>
        bool bDataIsOK;
        bool bDataIsAvailable;
        /// <summary>
        /// The constructor sizes these arrays at 100 and 20 entries, but the setters accept any
        /// array, including null or one of another length, so readers should check Length rather
        /// than assume 100 or 20.
        /// </summary>
        int[] iaFifo100;
        int[] iaFifo20;
        /// <summary>
        /// The constructor starts these three at Constants.i32NotAvailable instead of zero, so an
        /// unread level can be told apart from a stored reading of zero.
        /// </summary>
        int iLastValue;
        int iLowerLevel;
        int iUpperLevel;

        public bool DataIsAvailable
        {
            get { return bDataIsAvailable; }
            set { bDataIsAvailable = value; }
        }

        public bool DataIsValid
        {
            get { return bDataIsOK; }
            set { bDataIsOK = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so writing Fifo100[i] changes
        /// this object's data directly.
        /// </summary>
        public int[] Fifo100
        {
            get { return iaFifo100; }
            set { iaFifo100 = value; }
        }

        public int[] Fifo20
        {
            get { return iaFifo20; }
            set { iaFifo20 = value; }
        }

        public int LastValue
        {
            get { return iLastValue; }
            set { iLastValue = value; }
        }

        public int LowerLevel
        {
            get { return iLowerLevel; }
            set { iLowerLevel = value; }
        }

        public int UpperLevel
        {
            get { return iUpperLevel; }
            set { iUpperLevel = value; }
        }

        /// <summary>
        /// Sets both flags false, the three level values to the not-available marker and both
        /// buffers to fresh arrays.
        /// </summary>
        public DIWA5_OELLevelTrendMemory()
        {
            this.bDataIsOK = false;
            this.bDataIsAvailable = false;
            this.iLastValue = Constants.i32NotAvailable;
            this.iLowerLevel = Constants.i32NotAvailable;
            this.iUpperLevel = Constants.i32NotAvailable;

            // C# fills new int arrays with zeros, so both buffers start as 100 and 20 zero
            // entries, not as not-available markers.
            this.iaFifo100 = new int[100];
            this.iaFifo20 = new int[20];
        }
    }

    /// <summary>
    /// class for adaption data description
    /// </summary>
    public class DIWA5_AdaptionShiftPressureCorrection
    {
        /// <summary>
        /// There is one field for each of the six Shift properties below; each property reads and
        /// writes only the field with the same suffix.
        /// </summary>
        DoubleValue objShift1_2;
        DoubleValue objShift2_1;
        DoubleValue objShift2_3;
        DoubleValue objShift3_2;
        DoubleValue objShift3_4;
        DoubleValue objShift4_3;

        public DoubleValue Shift1_2
        {
            get { return objShift1_2; }
            set { objShift1_2 = value; }
        }
        public DoubleValue Shift2_1
        {
            get { return objShift2_1; }
            set { objShift2_1= value; }
        }
        public DoubleValue Shift2_3
        {
            get { return objShift2_3; }
            set { objShift2_3 = value; }
        }
        public DoubleValue Shift3_2
        {
            get { return objShift3_2; }
            set { objShift3_2 = value; }
        }
        public DoubleValue Shift3_4
        {
            get { return objShift3_4; }
            set { objShift3_4 = value; }
        }
        public DoubleValue Shift4_3
        {
            get { return objShift4_3; }
            set { objShift4_3 = value; }
        }

        /// <summary>
        /// Gives each property its own DoubleValue instance, so no property is null on a fresh
        /// object and no two properties share one instance.
        /// </summary>
        public DIWA5_AdaptionShiftPressureCorrection()
        {
            this.objShift1_2 = new DoubleValue();
            this.objShift2_1 = new DoubleValue();
            this.objShift2_3 = new DoubleValue();
            this.objShift3_2 = new DoubleValue();
            this.objShift3_4 = new DoubleValue();
            this.objShift4_3 = new DoubleValue();
        }
    }

    /// <summary>
    /// Has the same six Shift properties as DIWA5_AdaptionShiftPressureCorrection, but each holds
    /// an IntValue instead of a DoubleValue.
    /// </summary>
    public class DIWA5_AdaptionCounter
    {
        IntValue objShift1_2;
        IntValue objShift2_1;
        IntValue objShift2_3;
        IntValue objShift3_2;
        IntValue objShift3_4;
        IntValue objShift4_3;

        public IntValue Shift1_2
        {
            get { return objShift1_2; }
            set { objShift1_2 = value; }
        }
        public IntValue Shift2_1
        {
            get { return objShift2_1; }
            set { objShift2_1 = value; }
        }
        public IntValue Shift2_3
        {
            get { return objShift2_3; }
            set { objShift2_3 = value; }
        }
        public IntValue Shift3_2
        {
            get { return objShift3_2; }
            set { objShift3_2 = value; }
        }
        public IntValue Shift3_4
        {
            get { return objShift3_4; }
            set { objShift3_4 = value; }
        }
        public IntValue Shift4_3
        {
            get { return objShift4_3; }
            set { objShift4_3 = value; }
        }

        /// <summary>
        /// Allocates a separate IntValue per property, for the same reasons as the pressure
        /// correction constructor: none null, none shared.
        /// </summary>
        public DIWA5_AdaptionCounter()
        {
            this.objShift1_2 = new IntValue();
            this.objShift2_1 = new IntValue();
            this.objShift2_3 = new IntValue();
            this.objShift3_2 = new IntValue();
            this.objShift3_4 = new IntValue();
            this.objShift4_3 = new IntValue();
        }
    }

    /// <summary>
    /// Carries only Shift3_2 and Shift4_3, a subset of the six properties in the counter and
    /// correction classes, so code that copies all six must skip the other four here.
    /// </summary>
    public class DIWA5_AdaptionPressureCurve
    {
        IntValue objShift3_2;
        IntValue objShift4_3;

        public IntValue Shift3_2
        {
            get { return objShift3_2; }
            set { objShift3_2 = value; }
        }
        public IntValue Shift4_3
        {
            get { return objShift4_3; }
            set { objShift4_3 = value; }
        }

        /// <summary>
        /// Allocates both IntValue members so neither property starts null.
        /// </summary>
        public DIWA5_AdaptionPressureCurve()
        {
            this.objShift3_2 = new IntValue();
            this.objShift4_3 = new IntValue();
        }
    }

    /// <summary>
    /// Bundles the adaption values for one engine torque class: a PA and a PR set of shift pressure
    /// corrections, the counters and the pressure curve.
    /// </summary>
    public class DIWA5_AdaptionDataEngineTorqueClass
    {
        DIWA5_AdaptionShiftPressureCorrection objPressurePAcorrect;
        DIWA5_AdaptionShiftPressureCorrection objPressurePRcorrect;
        DIWA5_AdaptionCounter objAdaptionCounter;
        DIWA5_AdaptionPressureCurve objAdaptionPressureCurve;

        public DIWA5_AdaptionShiftPressureCorrection PressurePAcorrect
        {
            get { return objPressurePAcorrect; }
            set { objPressurePAcorrect = value; }
        }
        public DIWA5_AdaptionShiftPressureCorrection PressurePRcorrect
        {
            get { return objPressurePRcorrect; }
            set { objPressurePRcorrect = value; }
        }
        public DIWA5_AdaptionCounter AdaptionCounter
        {
            get { return objAdaptionCounter; }
            set { objAdaptionCounter = value; }
        }
        public DIWA5_AdaptionPressureCurve PressureCurve
        {
            get { return objAdaptionPressureCurve; }
            set { objAdaptionPressureCurve = value; }
        }

        public DIWA5_AdaptionDataEngineTorqueClass()
        {
            // PA and PR get two distinct instances of the same type; assigning one object to both
            // properties would make writes to one show up in the other.
            this.objPressurePAcorrect = new DIWA5_AdaptionShiftPressureCorrection();
            this.objPressurePRcorrect = new DIWA5_AdaptionShiftPressureCorrection();
            this.objAdaptionCounter = new DIWA5_AdaptionCounter();
            this.objAdaptionPressureCurve = new DIWA5_AdaptionPressureCurve();
        }
    }

    /// <summary>
    /// Holds one speed class as plain numbers rather than IntValue or DoubleValue objects: one
    /// counter and the PA and PR correction values.
    /// </summary>
    public class DIWA5_AdaptionDataSpeedClass
    {
        double dPAcorrect;
        double dPRcorrect;
        int iCounter;

        public int AdaptionCounter
        {
            get { return iCounter; }
            set { iCounter = value; }
        }
        public double PRcorrect
        {
            get { return dPRcorrect; }
            set { dPRcorrect = value; }
        }
        public double PAcorrect
        {
            get { return dPAcorrect; }
            set { dPAcorrect = value; }
        }

        /// <summary>
        /// Starts all three values at zero rather than at a not-available marker, so a fresh
        /// instance looks the same as one that holds read zeros.
        /// </summary>
        public DIWA5_AdaptionDataSpeedClass()
        {
            this.iCounter = 0;
            this.dPAcorrect = 0.0;
            this.dPRcorrect = 0.0;
        }
    }

    /// <summary>
    /// The eight torque classes are separate fields, not an array, so a loop over them must name
    /// EngineTorqueClass0 through EngineTorqueClass7 one by one.
    /// </summary>
    public class DIWA5_AdaptionShift
    {
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass0;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass1;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass2;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass3;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass4;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass5;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass6;
        DIWA5_AdaptionDataEngineTorqueClass objEngineTorqueClass7;

        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass0
        {
            get { return objEngineTorqueClass0; }
            set { objEngineTorqueClass0 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass1
        {
            get { return objEngineTorqueClass1; }
            set { objEngineTorqueClass1 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass2
        {
            get { return objEngineTorqueClass2; }
            set { objEngineTorqueClass2 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass3
        {
            get { return objEngineTorqueClass3; }
            set { objEngineTorqueClass3 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass4
        {
            get { return objEngineTorqueClass4; }
            set { objEngineTorqueClass4 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass5
        {
            get { return objEngineTorqueClass5; }
            set { objEngineTorqueClass5 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass6
        {
            get { return objEngineTorqueClass6; }
            set { objEngineTorqueClass6 = value; }
        }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass7
        {
            get { return objEngineTorqueClass7; }
            set { objEngineTorqueClass7 = value; }
        }

        /// <summary>
        /// Builds all eight torque classes. With each one holding two correction sets, a counter
        /// and a curve, a new DIWA5_AdaptionShift holds 8 × 4 = 32 nested objects at the level
        /// below.
        /// </summary>
        public DIWA5_AdaptionShift()
        {
            this.objEngineTorqueClass0 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass1 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass2 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass3 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass4 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass5 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass6 = new DIWA5_AdaptionDataEngineTorqueClass();
            this.objEngineTorqueClass7 = new DIWA5_AdaptionDataEngineTorqueClass();
        }
    }

    /// <summary>
    /// Combines eight speed classes with five slip values, one for the retarder and one for each of
    /// TransmissionSlip1Gear to TransmissionSlip4Gear.
    /// </summary>
    public class DIWA5_AdaptionBrake
    {
        DIWA5_AdaptionDataSpeedClass objSpeedClass0;
        DIWA5_AdaptionDataSpeedClass objSpeedClass1;
        DIWA5_AdaptionDataSpeedClass objSpeedClass2;
        DIWA5_AdaptionDataSpeedClass objSpeedClass3;
        DIWA5_AdaptionDataSpeedClass objSpeedClass4;
        DIWA5_AdaptionDataSpeedClass objSpeedClass5;
        DIWA5_AdaptionDataSpeedClass objSpeedClass6;
        DIWA5_AdaptionDataSpeedClass objSpeedClass7;

        /// <summary>
        /// These slip values are plain doubles that start at zero; the class defines no marker for
        /// an unavailable slip value.
        /// </summary>
        double dTransmissionSlipRetarder;
        double dTransmissionSlip1Gear;
        double dTransmissionSlip2Gear;
        double dTransmissionSlip3Gear;
        double dTransmissionSlip4Gear;

        public double TransmissionSlipRetarder
        {
            get { return dTransmissionSlipRetarder; }
            set { dTransmissionSlipRetarder = value; }
        }
        public double TransmissionSlip1Gear
        {
            get { return dTransmissionSlip1Gear; }
            set { dTransmissionSlip1Gear = value; }
        }
        public double TransmissionSlip2Gear
        {
            get { return dTransmissionSlip2Gear; }
            set { dTransmissionSlip2Gear = value; }
        }
        public double TransmissionSlip3Gear
        {
            get { return dTransmissionSlip3Gear; }
            set { dTransmissionSlip3Gear = value; }
        }
        public double TransmissionSlip4Gear
        {
            get { return dTransmissionSlip4Gear; }
            set { dTransmissionSlip4Gear = value; }
        }

        public DIWA5_AdaptionDataSpeedClass SpeedClass0
        {
            get { return objSpeedClass0; }
            set { objSpeedClass0 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass1
        {
            get { return objSpeedClass1; }
            set { objSpeedClass1 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass2
        {
            get { return objSpeedClass2; }
            set { objSpeedClass2 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass3
        {
            get { return objSpeedClass3; }
            set { objSpeedClass3 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass4
        {
            get { return objSpeedClass4; }
            set { objSpeedClass4 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass5
        {
            get { return objSpeedClass5; }
            set { objSpeedClass5 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass6
        {
            get { return objSpeedClass6; }
            set { objSpeedClass6 = value; }
        }
        public DIWA5_AdaptionDataSpeedClass SpeedClass7
        {
            get { return objSpeedClass7; }
            set { objSpeedClass7 = value; }
        }

        /// <summary>
        /// Allocates all eight speed classes first so no SpeedClass property is null, then zeroes
        /// the slip values.
        /// </summary>
        public DIWA5_AdaptionBrake()
        {
            this.objSpeedClass0 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass1 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass2 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass3 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass4 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass5 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass6 = new DIWA5_AdaptionDataSpeedClass();
            this.objSpeedClass7 = new DIWA5_AdaptionDataSpeedClass();

            // These assignments repeat the C# default of 0.0 for double fields, so a fresh
            // instance holds zero for every slip value.
            this.dTransmissionSlipRetarder = 0.0;
            this.dTransmissionSlip1Gear = 0.0;
            this.dTransmissionSlip2Gear = 0.0;
            this.dTransmissionSlip3Gear = 0.0;
            this.dTransmissionSlip4Gear = 0.0;
        }
    }
}
