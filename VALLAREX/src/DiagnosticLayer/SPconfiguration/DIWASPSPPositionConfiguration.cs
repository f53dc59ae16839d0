/*
 * Holds the switch and character settings for one switch combination; DIWASPConfiguration keeps
 * three of these, for the V24, GND and OPEN cases, and each one starts in an unset state that the
 * constructor gives it.
 */
namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Class for the SP-configuration in regard of Position of the switch and Jumper-configuration
    /// </summary>
    public class DIWASPSPPositionConfiguration 
    {
        /// <summary>
        /// SP1 to SP6 hold the six switch states of this combination and stay Unknown until they
        /// are assigned.
        /// </summary>
        public DIWAECUSwitchStates SP1 { get; set; }
        public DIWAECUSwitchStates SP2 { get; set; }
        public DIWAECUSwitchStates SP3 { get; set; }
        public DIWAECUSwitchStates SP4 { get; set; }
        public DIWAECUSwitchStates SP5 { get; set; }
        public DIWAECUSwitchStates SP6 { get; set; }
        /// <summary>
        /// Unlike the other members this is a plain integer, so its unset value is the
        /// i32NotAvailable constant rather than an enum Unknown; check against that constant before
        /// using it.
        /// </summary>
        public int SensoTopSlider { get; set; }
        /// <summary>
        /// The Character members use the same switch-state enum, so each also reads Unknown until
        /// it is set.
        /// </summary>
        public DIWAECUSwitchStates CharacterActivatAsFix { get; set; }
        public DIWAECUSwitchStates CharacterActivatKickdown { get; set; }
        public DIWAECUSwitchStates CharacterActivatAltTorqueLimit { get; set; }
        public DIWAECUSwitchStates CharacterConsiderACClimit { get; set; }
        public DIWAECUSwitchStates CharacterDeactivateAccelerationLimitAtKickdown { get; set; }
        public DIWAECUSwitchStates CharacterDrivelineDisengageWhileBrakingInFirstGear { get; set; }

        public DIWASPSPPositionConfiguration()
        {
            //all values shall be initialized with unknown/not available
            this.SP1 = DIWAECUSwitchStates.Unknown;
            this.SP2 = DIWAECUSwitchStates.Unknown;
            this.SP3 = DIWAECUSwitchStates.Unknown;
            this.SP4 = DIWAECUSwitchStates.Unknown;
            this.SP5 = DIWAECUSwitchStates.Unknown;
            this.SP6 = DIWAECUSwitchStates.Unknown;
            this.SensoTopSlider = VALLAREX.BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            this.CharacterActivatAsFix = DIWAECUSwitchStates.Unknown;
            this.CharacterActivatKickdown = DIWAECUSwitchStates.Unknown;
            this.CharacterActivatAltTorqueLimit = DIWAECUSwitchStates.Unknown;
            this.CharacterConsiderACClimit = DIWAECUSwitchStates.Unknown;
            this.CharacterDeactivateAccelerationLimitAtKickdown = DIWAECUSwitchStates.Unknown;
            this.CharacterDrivelineDisengageWhileBrakingInFirstGear = DIWAECUSwitchStates.Unknown;
        }
    }
}
