/*
 * Serializable containers hold the data fields read from an ECU file of this KWP DIWA3 E310
 * variant, and they carry no parsing or checking logic of their own. ECUField is the common base:
 * each data field class below inherits its validity flag and error code. The adaption types nest
 * several levels deep, and every constructor builds its whole subtree at once, so a new top-level
 * field can be walked without null checks unless a setter later assigns null. Every class here is
 * marked Serializable, so an entire field graph can be serialized in one step as long as the
 * referenced value types are serializable too.
 */
using System;
using System.Collections.Generic;

/*****************************************************************************/
/*                              DIWA3-E310 Sub Classes                       */
/*****************************************************************************/
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /******************************************************************************/
    /*                       ECUField                                             */
    /******************************************************************************/
    /// <summary>
    /// Base class for all KWP ECU file data fields.
    /// </summary>
    [Serializable()]
    public class ECUField
    {
        /// <summary>
        /// Starts false, and nothing in this base sets it to true, so outside code has to flip it
        /// through DataIsValid once a field has been read in full.
        /// </summary>
        private bool                    bDataIsValid;
        /// <summary>
        /// Starts as ECUFileDataCorrupt, so a field that was created but never filled reports
        /// itself as corrupt.
        /// </summary>
        private ErrorHandling           mErrorCode;


        /// <summary>
        /// Marks the ECU Data as valid or invalid.
        /// </summary>
        /// <value>True: Datafield has been read completely without any errors or warnings. 
        ///         False: Datafield is corrupt.</value>
        public bool DataIsValid
        {
            get { return bDataIsValid; }
            // Setting this does not touch ErrorCode, so a field marked valid keeps whatever error
            // code it last had, ECUFileDataCorrupt by default.
            set { bDataIsValid = value; }
        }
        /// <summary>
        /// Constructor for the class ECUField.
        /// </summary>
        public ECUField()
        {
            // The defaults are pessimistic: a new field counts as invalid and corrupt until a
            // reader overwrites both values.
            bDataIsValid = false;
            mErrorCode = ErrorHandling.ECUFileDataCorrupt;
        }
        /// <summary>
        /// Error Code of the ECU Data if not valid. (e.g. CRC incorrect)
        /// </summary>
        public ErrorHandling ErrorCode
        {
            get { return mErrorCode; }
            // This setter is independent of DataIsValid, so callers that want the two to agree
            // must set both themselves.
            set { mErrorCode = value; }
        }
    }
    /******************************************************************************/
    /*                       ADAPTION Data                                        */
    /******************************************************************************/

    #region Adaption Data Classes

    /// <summary>
    /// Class containing ece pressure pro. correct. values.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionShiftPressureCorrection
    {
        /// <summary>
        /// The class has one correction value for each of the six shift directions between gears 1
        /// and 4, and each field gets its own DoubleValue in the constructor.
        /// </summary>
        private DoubleValue objShift1_2;
        private DoubleValue objShift2_1;
        private DoubleValue objShift2_3;
        private DoubleValue objShift3_2;
        private DoubleValue objShift3_4;
        private DoubleValue objShift4_3;

        public DoubleValue Shift1_2
        {
            get { return objShift1_2; }
            set { objShift1_2 = value; }
        }
        public DoubleValue Shift2_1
        {
            get { return objShift2_1; }
            set { objShift2_1 = value; }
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
        /// Each field gets its own new DoubleValue, so no two shift directions share an instance
        /// and writing to one leaves the others alone.
        /// </summary>
        public DIWA3_E310_AdaptionShiftPressureCorrection()
        {
            objShift1_2 = new DoubleValue();
            objShift2_1 = new DoubleValue();
            objShift2_3 = new DoubleValue();
            objShift3_2 = new DoubleValue();
            objShift3_4 = new DoubleValue();
            objShift4_3 = new DoubleValue();
        }
    }
    /// <summary>
    /// Class containing ece shift counter values.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionCounter
    {
        /// <summary>
        /// The class has the same six shift directions as the pressure correction, but it holds
        /// IntValue counters in place of DoubleValue.
        /// </summary>
        private IntValue objShift1_2;
        private IntValue objShift2_1;
        private IntValue objShift2_3;
        private IntValue objShift3_2;
        private IntValue objShift3_4;
        private IntValue objShift4_3;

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

        public DIWA3_E310_AdaptionCounter()
        {
            objShift1_2 = new IntValue();
            objShift2_1 = new IntValue();
            objShift2_3 = new IntValue();
            objShift3_2 = new IntValue();
            objShift3_4 = new IntValue();
            objShift4_3 = new IntValue();
        }
    }
    /// <summary>
    /// Class containing ece pressure curve values.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionPressureCurve
    {
        /// <summary>
        /// Only the two downshifts 3→2 and 4→3 are held here, unlike the six directions in the
        /// sibling classes.
        /// </summary>
        private IntValue objShift3_2;
        private IntValue objShift4_3;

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

        public DIWA3_E310_AdaptionPressureCurve()
        {
            objShift3_2 = new IntValue();
            objShift4_3 = new IntValue();
        }
    }

    /// <summary>
    /// Class containing ece engine torque adaption values.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionDataEngineTorqueClass
    {
        /// <summary>
        /// PA and PR use the same correction type, but the constructor makes a separate instance
        /// for each, so their values never alias.
        /// </summary>
        private DIWA3_E310_AdaptionShiftPressureCorrection objPressurePAcorrect;
        private DIWA3_E310_AdaptionShiftPressureCorrection objPressurePRcorrect;
        private DIWA3_E310_AdaptionCounter objAdaptionCounter;
        private DIWA3_E310_AdaptionPressureCurve objAdaptionPressureCurve;

        public DIWA3_E310_AdaptionShiftPressureCorrection PressurePAcorrect
        {
            get { return objPressurePAcorrect; }
            set { objPressurePAcorrect = value; }
        }
        public DIWA3_E310_AdaptionShiftPressureCorrection PressurePRcorrect
        {
            get { return objPressurePRcorrect; }
            set { objPressurePRcorrect = value; }
        }
        public DIWA3_E310_AdaptionCounter AdaptionCounter
        {
            get { return objAdaptionCounter; }
            set { objAdaptionCounter = value; }
        }
        public DIWA3_E310_AdaptionPressureCurve PressureCurve
        {
            get { return objAdaptionPressureCurve; }
            set { objAdaptionPressureCurve = value; }
        }

        /// <summary>
        /// One torque class allocates 2 corrections × 6 DoubleValue = 12 DoubleValue, plus 6
        /// IntValue counters and 2 IntValue curve points, so 8 IntValue in all.
        /// </summary>
        public DIWA3_E310_AdaptionDataEngineTorqueClass()
        {
            objPressurePAcorrect = new DIWA3_E310_AdaptionShiftPressureCorrection();
            objPressurePRcorrect = new DIWA3_E310_AdaptionShiftPressureCorrection();
            objAdaptionCounter = new DIWA3_E310_AdaptionCounter();
            objAdaptionPressureCurve = new DIWA3_E310_AdaptionPressureCurve();
        }
    }

    /// <summary>
    /// Class containing ece speed adaption values.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionDataSpeedClass
    {
        /// <summary>
        /// These are plain value fields and not wrapper objects, so a speed class has no per-value
        /// state beyond the number itself.
        /// </summary>
        private double dPAcorrect;
        private double dPRcorrect;
        private int iCounter;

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
        /// The zeros only restate the C# field defaults, so a new speed class reads 0 for all three
        /// values.
        /// </summary>
        public DIWA3_E310_AdaptionDataSpeedClass()
        {
            dPAcorrect = 0;
            dPRcorrect = 0;
            iCounter = 0;
        }
    }
    /// <summary>
    /// Class containing ece shift adaption related data.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionShift
    {
        /// <summary>
        /// The eight torque classes are separate named fields and not an array, so code that visits
        /// all of them must name each one from 0 to 7.
        /// </summary>
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass0;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass1;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass2;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass3;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass4;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass5;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass6;
        private DIWA3_E310_AdaptionDataEngineTorqueClass objEngineTorqueClass7;

        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass0
        {
            get { return objEngineTorqueClass0; }
            set { objEngineTorqueClass0 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass1
        {
            get { return objEngineTorqueClass1; }
            set { objEngineTorqueClass1 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass2
        {
            get { return objEngineTorqueClass2; }
            set { objEngineTorqueClass2 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass3
        {
            get { return objEngineTorqueClass3; }
            set { objEngineTorqueClass3 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass4
        {
            get { return objEngineTorqueClass4; }
            set { objEngineTorqueClass4 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass5
        {
            get { return objEngineTorqueClass5; }
            set { objEngineTorqueClass5 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass6
        {
            get { return objEngineTorqueClass6; }
            set { objEngineTorqueClass6 = value; }
        }
        public DIWA3_E310_AdaptionDataEngineTorqueClass EngineTorqueClass7
        {
            get { return objEngineTorqueClass7; }
            set { objEngineTorqueClass7 = value; }
        }

        /// <summary>
        /// Eight torque classes at 12 DoubleValue and 8 IntValue each mean that one shift adaption
        /// object allocates 96 DoubleValue and 64 IntValue instances.
        /// </summary>
        public DIWA3_E310_AdaptionShift()
        {
            objEngineTorqueClass0 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass1 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass2 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass3 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass4 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass5 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass6 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
            objEngineTorqueClass7 = new DIWA3_E310_AdaptionDataEngineTorqueClass();
        }
    }

    /// <summary>
    /// Class containing ece brake adaption related data.
    /// </summary>
    [Serializable()]
    public class DIWA3_E310_AdaptionBrake
    {
        /// <summary>
        /// Eight speed classes mirror the eight torque classes of the shift adaption, and each one
        /// holds two doubles and an int counter.
        /// </summary>
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass0;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass1;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass2;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass3;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass4;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass5;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass6;
        private DIWA3_E310_AdaptionDataSpeedClass objSpeedClass7;
        /// <summary>
        /// The slip values sit beside the speed classes and not inside them: one for the retarder
        /// and one for each of gears 1 to 4.
        /// </summary>
        private double dTransmissionSlipRetarder;
        private double dTransmissionSlip1Gear;
        private double dTransmissionSlip2Gear;
        private double dTransmissionSlip3Gear;
        private double dTransmissionSlip4Gear;

        public double TransmissionSlipRetarder
        {
            get { return dTransmissionSlipRetarder; }
            set {dTransmissionSlipRetarder = value;}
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
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass0
        {
            get { return objSpeedClass0; }
            set { objSpeedClass0 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass1
        {
            get { return objSpeedClass1; }
            set { objSpeedClass1 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass2
        {
            get { return objSpeedClass2; }
            set { objSpeedClass2 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass3
        {
            get { return objSpeedClass3; }
            set { objSpeedClass3 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass4
        {
            get { return objSpeedClass4; }
            set { objSpeedClass4 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass5
        {
            get { return objSpeedClass5; }
            set { objSpeedClass5 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass6
        {
            get { return objSpeedClass6; }
            set { objSpeedClass6 = value; }
        }
        public DIWA3_E310_AdaptionDataSpeedClass SpeedClass7
        {
            get { return objSpeedClass7; }
            set { objSpeedClass7 = value; }
        }

        /// <summary>
        /// Every speed class is allocated here, so reading SpeedClass0 to SpeedClass7 on a new
        /// object never gives null.
        /// </summary>
        public DIWA3_E310_AdaptionBrake()
        {
            objSpeedClass0 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass1 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass2 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass3 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass4 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass5 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass6 = new DIWA3_E310_AdaptionDataSpeedClass();
            objSpeedClass7 = new DIWA3_E310_AdaptionDataSpeedClass();

            // As with the speed classes, these zeros match the C# defaults.
            dTransmissionSlipRetarder = 0;
            dTransmissionSlip1Gear = 0;
            dTransmissionSlip2Gear = 0;
            dTransmissionSlip3Gear = 0;
            dTransmissionSlip4Gear = 0;
        }
    }

    #endregion

	/********************************************************************************************/
	/*								KWP DIWA3 E310: ECUDataFields				                */
	/********************************************************************************************/

	#region KWP Data Field Classes

	[Serializable()]
	public class KWP_DIWA3_E310_ECUAdaptionDataField : ECUField
	{
        /// <summary>
        /// The adaption field combines the shift and brake subtrees, and it inherits its validity
        /// flag and error code from ECUField.
        /// </summary>
        private DIWA3_E310_AdaptionShift objAdaptionShift;
        private DIWA3_E310_AdaptionBrake objAdaptionBrake;
        
        public DIWA3_E310_AdaptionShift ShiftAdaption
        {
            get { return objAdaptionShift; }
            set { objAdaptionShift = value; }
        }

        public DIWA3_E310_AdaptionBrake BrakeAdaption
        {
            get { return objAdaptionBrake; }
            set { objAdaptionBrake = value; }
        }

        /// <summary>
        /// A single construction builds the whole adaption graph: 8 torque classes under shift, and
        /// 8 speed classes plus 5 slip values under brake.
        /// </summary>
        public KWP_DIWA3_E310_ECUAdaptionDataField()
        {
            objAdaptionShift = new DIWA3_E310_AdaptionShift();
            objAdaptionBrake = new DIWA3_E310_AdaptionBrake();
        }
    }

    [Serializable()]
    public class KWP_DIWA3_E310_ECUServiceDataField : ECUField
    {
        /// <summary>
        /// Starts as an empty list and not null, so callers can Add or enumerate at once; the order
        /// is whatever order items are added in.
        /// </summary>
        private List<ServiceDataValue> oaSeviceList;        

        /// <summary>
        /// List containing all Service Data from ECU.
        /// </summary>
        public List<ServiceDataValue> ServiceData
        {
            get { return oaSeviceList; }
            set { oaSeviceList = value; }
        }

        public KWP_DIWA3_E310_ECUServiceDataField()
        {
            oaSeviceList = new List<ServiceDataValue>();
        }
    }

    /// <summary>
    /// Contains the runtime data of the ECU data field.
    /// </summary>
    [Serializable()]
    public class KWP_DIWA3_E310_ECURuntimeDataField : ECUField
    {
        /// <summary>
        /// Starts at the shared i32NotAvailable sentinel, so a runtime field whose version was
        /// never read can be told apart from a real version number.
        /// </summary>
        private int iVersion;
        /// <summary>
        /// Keyed by int; Dictionary.Add throws on a duplicate key while the indexer overwrites, so
        /// filling code must pick one of these knowingly.
        /// </summary>
        private Dictionary<int, RuntimeDataField> diDataFields;
        /// <summary>
        /// A nested runtime field of the E200 type travels inside this E310 field and has its own
        /// validity flag.
        /// </summary>
        private KWP_DIWA3_E200_EcuRuntimeDataField objE200RuntimeData;
        

        public KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData
        {
            get { return objE200RuntimeData; }
            set { objE200RuntimeData = value; }
        }	
        public int Version
        {
            get { return iVersion; }
            set { iVersion = value; }
        }
        public Dictionary<int, RuntimeDataField> DataFields
        {
            get { return diDataFields; }
            set { diDataFields = value; }
        }

        public KWP_DIWA3_E310_ECURuntimeDataField()
        {
            diDataFields = new Dictionary<int, RuntimeDataField>();
            iVersion = VALLAREX.BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            objE200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
            // The nested E200 data is marked invalid explicitly, so it reads as absent until
            // something fills it and sets it true.
            objE200RuntimeData.DataIsValid = false;
        }
    }

    /// <summary>
    /// Contains the history data of the ECU data field.
    /// </summary>
    [Serializable()]
    public class KWP_DIWA3_E310_ECUHistoryDataField : ECUField
	{
        /// <summary>
        /// Starts empty and not null, so enumerating an unread history is safe.
        /// </summary>
        private List<HistoryDataValue> oaHistoryData;
        /// <summary>
        /// Availability is separate from the inherited DataIsValid: one says the data was present
        /// in the file, the other that it was read without error.
        /// </summary>
        private bool bHistoryDataisAvailable;


        /// <summary>
        /// List containing History Data from ECU.
        /// </summary>
        public List<HistoryDataValue> HistoryData
        {
            get { return oaHistoryData; }
            set { oaHistoryData = value; }
        }

        /// <summary>
        /// true if History Data was available in ECUFile.
        /// </summary>
        public bool DataIsAvailable
        {
            get { return bHistoryDataisAvailable; }
            set { bHistoryDataisAvailable = value; }
        }

        public KWP_DIWA3_E310_ECUHistoryDataField()
        {
            oaHistoryData = new List<HistoryDataValue>();
            bHistoryDataisAvailable = false;
        }
    }

    /// <summary>
    /// Contains the scourcer data of the ECU data field.
    /// </summary>
    [Serializable()]
    public class KWP_DIWA3_E310_ECUScourcerDataField : ECUField
    {
        /// <summary>
        /// The backing fields are declared at the end of the class; C# does not depend on
        /// declaration order, so this constructor can assign them first.
        /// </summary>
        public KWP_DIWA3_E310_ECUScourcerDataField()
        {
            oaMessages = new List<ScourcerDataValue>();
            // Defaults to NotAvailable and Unknown, which matches bAvailable being false for a
            // field that was never read.
            mScourcerState = ScourcerState.NotAvailable;
            mCANProtocol = Defines.CANProtocol.Unknown;
            bAvailable = false;
        }

        public ScourcerState ScourcerState
        {
            get { return mScourcerState; }
            set { mScourcerState = value; }
        }

        public Defines.CANProtocol CANProtocol
        {
            get { return mCANProtocol; }
            set { mCANProtocol = value; }
        }

        /// <summary>
        /// true if Scourcer Data was available in ECUFile.
        /// </summary>
        public bool DataIsAvailable
        {
            get { return bAvailable; }
            set { bAvailable = value; }
        }

        /// <summary>
        /// List containing Scourcer messages from ECU.
        /// </summary>
        public List<ScourcerDataValue> Messages
        {
            get { return oaMessages; }
            set { oaMessages = value; }
        }

        /// <summary>
        /// Starts empty and not null, like the other list-based fields in this namespace.
        /// </summary>
        private List<ScourcerDataValue> oaMessages;
        private ScourcerState mScourcerState;
        private Defines.CANProtocol mCANProtocol;
        private bool bAvailable;
    }

    /// <summary>
    /// Contains the DataSet data of the ECU data field.
    /// </summary>
    [Serializable()]
    public class KWP_DIWA3_E310_ECUDataSetDataField : ECUField
    {     
        /// <summary>
        /// Starts as an empty string, so callers get "" and not null when no data set was loaded.
        /// </summary>
        private string strIntelHexString;

        public string IntelHex
        {
            get { return strIntelHexString; }
            set { strIntelHexString = value; }
        }

        public KWP_DIWA3_E310_ECUDataSetDataField()
        {
            strIntelHexString = "";
        }
    }
    #endregion
}
