/*
 * Holds the DIWA.5H adaption data as a tree of objects: the field holds one shift part and one
 * brake part, the shift part holds fifteen torque class objects, and the brake part holds five
 * slip values and eight speed class objects. Each constructor builds its own children, so after
 * new KWP_DIWA5H_ECUAdaptionDataField() every nested object exists and a reader can set values at
 * any depth without null checks. The slip values start at 0.0 because nothing sets them. The
 * setters are public, so a caller can still swap a part or put null in its place.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Container for the DIWA.5H adaption data (diag save area 2): shift adaption per engine torque
    /// class (positive and negative moment, kick down) and brake adaption per speed class.
    /// The constructor creates every nested object, so the readers can fill them directly.
    /// </summary>
    public class KWP_DIWA5H_ECUAdaptionDataField : ECUField
    {
        /// <summary>
        /// The constructor creates this object; replacing it drops every value a reader already
        /// wrote into the old one.
        /// </summary>
        public DIWA5H_AdaptionShift ShiftAdaption { get; set; }
        public DIWA5H_AdaptionBrake BrakeAdaption { get; set; }

        /// <summary>
        /// Builds both parts, and each part's own constructor then builds its classes, so this one
        /// call yields the whole tree.
        /// </summary>
        public KWP_DIWA5H_ECUAdaptionDataField()
        {
            ShiftAdaption = new DIWA5H_AdaptionShift();
            BrakeAdaption = new DIWA5H_AdaptionBrake();
        }
    }

    /// <summary>
    /// Shift adaption of the DIWA.5H: one engine torque class per positive and negative moment, plus kick down.
    /// </summary>
    public class DIWA5H_AdaptionShift
    {
        /// <summary>
        /// The positive moment classes run from 0 to 6, seven objects, and seven negative ones
        /// below mirror them; their names spell Negativ without the e, so code that names them must
        /// use that spelling.
        /// </summary>
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass0PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass1PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass2PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass3PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass4PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass5PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass6PositiveMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass0NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass1NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass2NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass3NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass4NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass5NegativMoment { get; set; }
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClass6NegativMoment { get; set; }
        /// <summary>
        /// Kick down has a single class, outside the numbered range.
        /// </summary>
        public DIWA5_AdaptionDataEngineTorqueClass EngineTorqueClassKickDown { get; set; }

        /// <summary>
        /// Creates all fifteen objects; a property added above must also be created here, or it
        /// stays null.
        /// </summary>
        public DIWA5H_AdaptionShift()
        {
            EngineTorqueClass0PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass1PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass2PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass3PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass4PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass5PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass6PositiveMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass0NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass1NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass2NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass3NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass4NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass5NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClass6NegativMoment = new DIWA5_AdaptionDataEngineTorqueClass();
            EngineTorqueClassKickDown = new DIWA5_AdaptionDataEngineTorqueClass();
        }
    }

    /// <summary>
    /// Brake adaption of the DIWA.5H: transmission slip values and one speed class per speed range, plus kick down.
    /// </summary>
    public class DIWA5H_AdaptionBrake
    {
        /// <summary>
        /// The constructor does not set this, so a slip value that a reader never fills reads as
        /// 0.0 and cannot be told apart from a measured zero.
        /// </summary>
        public double TransmissionSlipRetarder { get; set; }
        public double TransmissionSlip1Gear { get; set; }
        public double TransmissionSlip2Gear { get; set; }
        public double TransmissionSlip3Gear { get; set; }
        public double TransmissionSlip4Gear { get; set; }
        /// <summary>
        /// Speed classes 0 to 6 plus kick down make eight objects, the same count as the shift
        /// classes of one moment direction plus kick down.
        /// </summary>
        public DIWA5_AdaptionDataSpeedClass SpeedClass0 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass1 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass2 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass3 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass4 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass5 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClass6 { get; set; }
        public DIWA5_AdaptionDataSpeedClass SpeedClassKickDown { get; set; }

        /// <summary>
        /// Creates only the eight speed classes; the doubles keep their default.
        /// </summary>
        public DIWA5H_AdaptionBrake()
        {
            SpeedClass0 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass1 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass2 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass3 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass4 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass5 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClass6 = new DIWA5_AdaptionDataSpeedClass();
            SpeedClassKickDown = new DIWA5_AdaptionDataSpeedClass();
        }
    }
}
