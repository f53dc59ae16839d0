/*
 * Holds one snapshot of named diagnostic values as a plain data object: a first group of fields
 * prefixed APP and a second prefixed MC, each exposed through a matching get/set property. The
 * constructor puts every field into a known empty state. Enums get their NotDefined or
 * NOT_AVAILABLE member, integers get Constants.i32NotAvailable and flags get false, and the
 * inherited DataIsValid is set to false. Callers fill the object by assigning properties one at a
 * time. No property checks, converts or links values, so the order of assignment does not matter
 * and whoever writes the fields must keep them consistent.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;


namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Inherits DataIsValid from ECUField; this class only clears it in the constructor and never
    /// sets it to true, so any code that fills the properties must raise it afterwards.
    /// </summary>
    public class UDS_EventMem_Entrie_Desireds : ECUField
    {
        #region APP & VC

        /// <summary>
        /// Enum-typed state fields; the constructor starts each at its NotDefined or NOT_AVAILABLE
        /// member so an unfilled entry can be told apart from one holding a real state.
        /// </summary>
        private OperationStateAPPCType objAPP_OperationStateAPPC;
        private DeviceStatusDIWAhybridType objAPP_DeviceStatusDIWAhybrid;
        private stateDeviceManager_SC_Type objAPP_stateDeviceManager_SC;
        private stateDeviceManager_MC_Type objAPP_stateDeviceManager_MC;

        private DeviceStatusSUCType objAPP_DeviceStatusSUC;

        private DeviceStatusASMType objAPP_DeviceStatusASM;
        /// <summary>
        /// Desired and actual flags are stored separately and never compared here; both start
        /// false, so a false value alone cannot tell a written false from a field never filled.
        /// </summary>
        private bool bAPP_PEN_ASM_Desired;
        private bool bAPP_PEN_ASM_Actual;
        private bool bAPP_safetyClearance_IGBT;
        private bool bAPP_safetyClearance_ESrelays;
        /// <summary>
        /// Int32 values use Constants.i32NotAvailable as their empty marker instead of a nullable
        /// type, so readers must compare against that constant before treating a value as a
        /// reading; for example a new entry returns Constants.i32NotAvailable from
        /// APP_TorqueActual, not 0.
        /// </summary>
        private Int32 iAPP_TorqueActual;
        private Int32 iAPP_TorqueMin;
        private Int32 iAPP_TorqueMax;
        private Int32 iAPP_TorqueSetPointASM;
        private Int32 iAPP_PercentLowerLimitAlterationASM;
        private Int32 iAPP_PercentUpperLimitAlterationASM;
        private MagnetizationASMType objAPP_magnetizationASM;

        private bool bAPP_PEN_ES_Desired;
        private bool bAPP_PEN_ES_Actual;   
        private Int32 iAPP_PowerActualES;
        private Int32 iAPP_PowerMin;
        private Int32 iAPP_PowerMax;
        private Int32 iAPP_PowerSetPoint;
        /// <summary>
        /// Back APP_PercentLowerLimitAlterationES and APP_PercentUpperLimitAlterationES even though
        /// they lack the ES suffix; the ASM pair above has its own separate fields.
        /// </summary>
        private Int32 iAPP_PercentLowerLimitAlteration;
        private Int32 iAPP_PercentUpperLimitAlteration;

        private Int32 iAPP_EnergieEfficientBrakingTorque;
        private Int32 iAPP_EnergieEfficientDrivingTorque;

        private bool bAPP_ReloadEMS;

        private bool bAPP_ReloadSUC;
        private bool bAPP_UnloadSUC;
        private bool bAPP_SymmLogicSUC;

        private Int32 iAPP_VoltageDCLinkActual;

        private Int32 iAPP_EngineTorque;
        private Int32 iAPP_VehicleSpeed;
        #endregion

        /// <summary>
        /// Second group of state fields, all enum-typed and all reset to NotDefined in the
        /// constructor; none share storage with the APP fields of the same type, so
        /// objMC_magnetizationASM and objAPP_magnetizationASM can hold different values.
        /// </summary>
        private MagnetizationASMType objMC_magnetizationASM;
        private LimitStatusPWLType objMC_limitStatusPWL;
        private LimitStatusVTLType objMC_limitStatusVTL;
        private LimitStatusFTCType objMC_limitStatusFTC;
        private DCLC_ES_Type objMC_DCLC_ES;
        private DCLC_ASM_Type objMC_DCLC_ASM;
        private StateDeviceManagerType objMC_stateDeviceManager;
        private StateDeviceESType objMC_stateDeviceES;
        /// <summary>
        /// Uses the MS prefix rather than MC and is exposed as MS_stateDeviceASM, so searching for
        /// MC_ names will not find it.
        /// </summary>
        private StateDeviceASMType objMS_stateDeviceASM;


        /// <summary>
        /// Every field is assigned explicitly rather than left at the language default: an
        /// unassigned enum field would hold whichever member has value 0 and an Int32 would hold 0,
        /// and either could be mistaken for real data.
        /// </summary>
        public UDS_EventMem_Entrie_Desireds()
        {
            objAPP_OperationStateAPPC               = OperationStateAPPCType.NotDefined;
            objAPP_DeviceStatusDIWAhybrid           = DeviceStatusDIWAhybridType.NOT_AVAILABLE;
            objAPP_stateDeviceManager_SC            = stateDeviceManager_SC_Type.NotDefined;
            objAPP_stateDeviceManager_MC = stateDeviceManager_MC_Type.NotDefined;

            objAPP_DeviceStatusSUC = DeviceStatusSUCType.NOT_AVAILABLE;

            objAPP_DeviceStatusASM                  = DeviceStatusASMType.NOT_AVAILABLE;
            bAPP_PEN_ASM_Desired                    = false;
            bAPP_PEN_ASM_Actual                     = false;
            bAPP_safetyClearance_IGBT               = false;
            bAPP_safetyClearance_ESrelays           = false;
            // Torque limits and set point all start at the same marker, so comparing TorqueMin
            // against TorqueMax on an unfilled entry compares two equal markers, not real bounds.
            iAPP_TorqueActual                       = Constants.i32NotAvailable;
            iAPP_TorqueMin                          = Constants.i32NotAvailable;
            iAPP_TorqueMax                          = Constants.i32NotAvailable;
            iAPP_TorqueSetPointASM                  = Constants.i32NotAvailable;
            iAPP_PercentLowerLimitAlterationASM     = Constants.i32NotAvailable;
            iAPP_PercentUpperLimitAlterationASM     = Constants.i32NotAvailable;
            objAPP_magnetizationASM                 = MagnetizationASMType.NotDefined;

            bAPP_PEN_ES_Desired                     = false;
            bAPP_PEN_ES_Actual                      = false;
            iAPP_PowerActualES                      = Constants.i32NotAvailable;
            iAPP_PowerMin                           = Constants.i32NotAvailable;
            iAPP_PowerMax                           = Constants.i32NotAvailable;
            iAPP_PowerSetPoint                      = Constants.i32NotAvailable;
            iAPP_PercentLowerLimitAlteration        = Constants.i32NotAvailable;
            iAPP_PercentUpperLimitAlteration        = Constants.i32NotAvailable;
            iAPP_EnergieEfficientBrakingTorque      = Constants.i32NotAvailable;
            iAPP_EnergieEfficientDrivingTorque      = Constants.i32NotAvailable;
            bAPP_ReloadEMS                          = false;
            bAPP_ReloadSUC                          = false;
            bAPP_UnloadSUC                          = false;
            bAPP_SymmLogicSUC                       = false;

            iAPP_VoltageDCLinkActual                = Constants.i32NotAvailable;

            iAPP_EngineTorque                       = Constants.i32NotAvailable;
            iAPP_VehicleSpeed                       = Constants.i32NotAvailable;


            objMC_magnetizationASM                  = MagnetizationASMType.NotDefined;
            objMC_limitStatusPWL                    = LimitStatusPWLType.NotDefined;
            objMC_limitStatusVTL                    = LimitStatusVTLType.NotDefined;
            objMC_limitStatusFTC                    = LimitStatusFTCType.NotDefined;
            objMC_DCLC_ES                           = DCLC_ES_Type.NotDefined;
            objMC_DCLC_ASM                          = DCLC_ASM_Type.NotDefined;
            objMC_stateDeviceManager                = StateDeviceManagerType.NotDefined;
            objMC_stateDeviceES                     = StateDeviceESType.NotDefined;
            objMS_stateDeviceASM                    = StateDeviceASMType.NotDefined;

            // Set last, after all fields are reset; assigning individual properties later does not
            // change it.
            DataIsValid = false;
        }

        #region APP & VC


        /// <summary>
        /// Each property below reads and writes its backing field directly, with no validation,
        /// range check or change notification, so any value of the declared type is accepted as
        /// given, including enum values cast from integers outside the defined members.
        /// </summary>
        public OperationStateAPPCType APP_OperationStateAPPC
        {
            get { return (objAPP_OperationStateAPPC); }
            set { objAPP_OperationStateAPPC = value; }
        }

        public DeviceStatusDIWAhybridType APP_DeviceStatusDIWAhybrid
        {
            get { return (objAPP_DeviceStatusDIWAhybrid); }
            set { objAPP_DeviceStatusDIWAhybrid = value; }
        }

        public stateDeviceManager_SC_Type APP_stateDeviceManager_SC
        {
            get { return (objAPP_stateDeviceManager_SC); }
            set { objAPP_stateDeviceManager_SC = value; }
        }

        public stateDeviceManager_MC_Type APP_stateDeviceManager_MC
        {
            get { return (objAPP_stateDeviceManager_MC); }
            set { objAPP_stateDeviceManager_MC = value; }
        }



        /// <summary>
        /// Enum status properties store whatever is assigned, so a caller can set one back to
        /// NOT_AVAILABLE to mark it empty again.
        /// </summary>
        public DeviceStatusSUCType APP_DeviceStatusSUC
        {
            get { return (objAPP_DeviceStatusSUC); }
            set { objAPP_DeviceStatusSUC = value; }
        }

        public DeviceStatusASMType APP_DeviceStatusASM
        {
            get { return (objAPP_DeviceStatusASM); }
            set { objAPP_DeviceStatusASM = value; }
        }

        /// <summary>
        /// The Desired property is independent of its Actual counterpart; writing one leaves the
        /// other unchanged.
        /// </summary>
        public bool APP_PEN_ASM_Desired
        {
            get { return (bAPP_PEN_ASM_Desired); }
            set { bAPP_PEN_ASM_Desired = value; }
        }

        public bool APP_PEN_ASM_Actual
        {
            get { return (bAPP_PEN_ASM_Actual); }
            set { bAPP_PEN_ASM_Actual = value; }
        }

        public bool APP_SafetyClearance_IGBT
        {
            get { return (bAPP_safetyClearance_IGBT); }
            set { bAPP_safetyClearance_IGBT = value; }
        }

        public bool APP_safetyClearance_ESrelays
        {
            get { return (bAPP_safetyClearance_ESrelays); }
            set { bAPP_safetyClearance_ESrelays = value; }
        }

        public Int32 APP_TorqueActual
        {
            get { return (iAPP_TorqueActual); }
            set { iAPP_TorqueActual = value; }
        }

        public Int32 APP_TorqueMin
        {
            get { return (iAPP_TorqueMin); }
            set { iAPP_TorqueMin = value; }
        }

        public Int32 APP_TorqueMax
        {
            get { return (iAPP_TorqueMax); }
            set { iAPP_TorqueMax = value; }
        }

        public Int32 APP_TorqueSetPointASM
        {
            get { return (iAPP_TorqueSetPointASM); }
            set { iAPP_TorqueSetPointASM = value; }
        }

        public Int32 APP_PercentLowerLimitAlterationASM
        {
            get { return (iAPP_PercentLowerLimitAlterationASM); }
            set { iAPP_PercentLowerLimitAlterationASM = value; }
        }

        public Int32 APP_PercentUpperLimitAlterationASM
        {
            get { return (iAPP_PercentUpperLimitAlterationASM); }
            set { iAPP_PercentUpperLimitAlterationASM = value; }
        }

        public MagnetizationASMType APP_magnetizationASM
        {
            get { return (objAPP_magnetizationASM); }
            set { objAPP_magnetizationASM = value; }
        }

        public bool APP_PEN_ES_Desired
        {
            get { return (bAPP_PEN_ES_Desired); }
            set { bAPP_PEN_ES_Desired = value; }
        }

        public bool APP_PEN_ES_Actual
        {
            get { return (bAPP_PEN_ES_Actual); }
            set { bAPP_PEN_ES_Actual = value; }
        }

        /// <summary>
        /// Power values follow the same marker convention as torque: Constants.i32NotAvailable
        /// until assigned, with no check that PowerMin stays at or below PowerMax.
        /// </summary>
        public Int32 APP_PowerActualES
        {
            get { return (iAPP_PowerActualES); }
            set { iAPP_PowerActualES = value; }
        }

        public Int32 APP_PowerMin
        {
            get { return (iAPP_PowerMin); }
            set { iAPP_PowerMin = value; }
        }

        public Int32 APP_PowerMax
        {
            get { return (iAPP_PowerMax); }
            set { iAPP_PowerMax = value; }
        }

        public Int32 APP_PowerSetPoint
        {
            get { return (iAPP_PowerSetPoint); }
            set { iAPP_PowerSetPoint = value; }
        }

        /// <summary>
        /// Reads and writes iAPP_PercentLowerLimitAlteration, the field without the ES suffix;
        /// APP_PercentLowerLimitAlterationASM uses a different field, so the two percentages never
        /// overwrite each other.
        /// </summary>
        public Int32 APP_PercentLowerLimitAlterationES
        {
            get { return (iAPP_PercentLowerLimitAlteration); }
            set { iAPP_PercentLowerLimitAlteration = value; }
        }

        public Int32 APP_PercentUpperLimitAlterationES
        {
            get { return (iAPP_PercentUpperLimitAlteration); }
            set { iAPP_PercentUpperLimitAlteration = value; }
        }

        /// <summary>
        /// Both energie-efficient torques start at the integer marker and are not tied to
        /// APP_TorqueMin or APP_TorqueMax.
        /// </summary>
        public Int32 APP_EnergieEfficientBrakingTorque
        {
            get { return (iAPP_EnergieEfficientBrakingTorque); }
            set { iAPP_EnergieEfficientBrakingTorque = value; }
        }

        public Int32 APP_EnergieEfficientDrivingTorque
        {
            get { return (iAPP_EnergieEfficientDrivingTorque); }
            set { iAPP_EnergieEfficientDrivingTorque = value; }
        }


        /// <summary>
        /// These four flags are independent; setting ReloadSUC does not clear UnloadSUC, so both
        /// can be true at once.
        /// </summary>
        public bool APP_ReloadEMS
        {
            get { return (bAPP_ReloadEMS); }
            set { bAPP_ReloadEMS = value; }
        }

        public bool APP_ReloadSUC
        {
            get { return (bAPP_ReloadSUC); }
            set { bAPP_ReloadSUC = value; }
        }

        public bool APP_UnloadSUC
        {
            get { return (bAPP_UnloadSUC); }
            set { bAPP_UnloadSUC = value; }
        }

        public bool APP_SymmLogicSUC
        {
            get { return (bAPP_SymmLogicSUC); }
            set { bAPP_SymmLogicSUC = value; }
        }

        /// <summary>
        /// APP_VoltageDCLinkActual, APP_EngineTorque and APP_VehicleSpeed carry no unit or scaling
        /// here; each Int32 is stored exactly as the caller passes it.
        /// </summary>
        public Int32 APP_VoltageDCLinkActual
        {
            get { return (iAPP_VoltageDCLinkActual); }
            set { iAPP_VoltageDCLinkActual = value; }
        }

        public Int32 APP_EngineTorque
        {
            get { return (iAPP_EngineTorque); }
            set { iAPP_EngineTorque = value; }
        }

        public Int32 APP_VehicleSpeed
        {
            get { return (iAPP_VehicleSpeed); }
            set { iAPP_VehicleSpeed = value; }
        }
        #endregion

        /// <summary>
        /// Properties for the MC group follow the same pass-through pattern and stay at NotDefined
        /// unless assigned.
        /// </summary>
        public MagnetizationASMType MC_magnetizationASM
        {
            get { return (objMC_magnetizationASM); }
            set { objMC_magnetizationASM = value; }
        }

        public LimitStatusPWLType MC_limitStatusPWL
        {
            get { return (objMC_limitStatusPWL); }
            set { objMC_limitStatusPWL = value; }
        }

        public LimitStatusVTLType MC_limitStatusVTL
        {
            get { return (objMC_limitStatusVTL); }
            set { objMC_limitStatusVTL = value; }
        }

        public LimitStatusFTCType MC_limitStatusFTC
        {
            get { return (objMC_limitStatusFTC); }
            set { objMC_limitStatusFTC = value; }
        }

        /// <summary>
        /// The DCLC pair are separate enums for ES and ASM, each with its own NotDefined starting
        /// value.
        /// </summary>
        public DCLC_ES_Type MC_DCLC_ES
        {
            get { return (objMC_DCLC_ES); }
            set { objMC_DCLC_ES = value; }
        }

        public DCLC_ASM_Type MC_DCLC_ASM
        {
            get { return (objMC_DCLC_ASM); }
            set { objMC_DCLC_ASM = value; }
        }

        public StateDeviceManagerType MC_stateDeviceManager
        {
            get { return (objMC_stateDeviceManager); }
            set { objMC_stateDeviceManager = value; }
        }

        public StateDeviceESType MC_stateDeviceES
        {
            get { return (objMC_stateDeviceES); }
            set { objMC_stateDeviceES = value; }
        }

        public StateDeviceASMType MS_stateDeviceASM
        {
            get { return (objMS_stateDeviceASM); }
            set { objMS_stateDeviceASM = value; }
        }
    }
}
