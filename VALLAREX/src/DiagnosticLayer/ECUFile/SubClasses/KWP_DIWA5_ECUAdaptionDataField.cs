/*
 * Groups a DIWA5_AdaptionShift and a DIWA5_AdaptionBrake object behind read/write properties. The
 * constructor creates both objects, so a new instance exposes no null here unless a caller assigns
 * one through a setter.
 */
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Container for diag save area 2
    /// </summary>
    public class KWP_DIWA5_ECUAdaptionDataField : ECUField
    {
        private DIWA5_AdaptionShift objAdaptionShift;
        private DIWA5_AdaptionBrake objAdaptionBrake;

        /// <summary>
        /// Shift adaption values
        /// </summary>
        public DIWA5_AdaptionShift ShiftAdaption
        {
            get { return objAdaptionShift; }
            set { objAdaptionShift = value; }
        }

        /// <summary>
        /// Brake adaption values
        /// </summary>
        public DIWA5_AdaptionBrake BrakeAdaption
        {
            get { return objAdaptionBrake; }
            set { objAdaptionBrake = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public KWP_DIWA5_ECUAdaptionDataField()
        {
            // Both parts are created up front. The setters replace the reference, so code that
            // still holds an earlier object keeps working on the old one.
            objAdaptionShift = new DIWA5_AdaptionShift();
            objAdaptionBrake = new DIWA5_AdaptionBrake();
        }
    }
}
