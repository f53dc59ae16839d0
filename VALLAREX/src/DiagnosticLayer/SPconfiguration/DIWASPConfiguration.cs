namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Class for the SP-configuration
    /// </summary>
    public class DIWASPConfiguration 
    {
        /// <summary>
        /// Validity of the SP-configuration
        /// </summary>
        public bool DataIsValid { get; set; }
        /// <summary>
        /// Info about the ECU-platform/variants 
        /// </summary>
        public DIWASPConfigurationVariants ConfigurationVariant { get; set; }
        /// <summary>
        /// Position, the detected SP-configuration corresponds to, UNKOWN if it does not fit to any predefined position
        /// </summary>
        public DIWASPPosition SPPosition { get; set; }
        /// <summary>
        /// Full configuration for the switch-combination in regard of "V24" for detented Position/V11 Jumper
        /// </summary>
        public DIWASPSPPositionConfiguration ConfigurationV24 { get; set; }
        /// <summary>
        /// Full configuration for the switch-combination in regard of "GND" for start-lock Position/V12 Jumper
        /// </summary>
        public DIWASPSPPositionConfiguration ConfigurationGND { get; set; }
        /// <summary>
        /// Full configuration for the switch-combination in regard of "OPEN" for mid-lock Position/V13 Jumper
        /// </summary>
        public DIWASPSPPositionConfiguration ConfigurationOPEN { get; set; }

        /// <summary>
        /// Callers can read the properties straight after construction without null checks.
        /// DataIsValid is false, and the variant and position are unknown.
        /// </summary>
        public DIWASPConfiguration()
        {
            //all values shall be initialized with unknown/not available
            this.DataIsValid = false;
            this.ConfigurationVariant = DIWASPConfigurationVariants.Unknown;
            // The spelling UNKOWN matches the enum member. It is kept as the "no predefined
            // position fits" value.
            this.SPPosition = DIWASPPosition.UNKOWN;
            // Each wiring option gets its own instance. Sharing one object would make a write to
            // one option show up in the others.
            this.ConfigurationV24 = new DIWASPSPPositionConfiguration();
            this.ConfigurationGND = new DIWASPSPPositionConfiguration();
            this.ConfigurationOPEN = new DIWASPSPPositionConfiguration();
        }

    }


}
