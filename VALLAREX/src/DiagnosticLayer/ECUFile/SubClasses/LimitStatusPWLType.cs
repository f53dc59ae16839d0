/*
 * Uses the same limit status values as the FTC enum: 0 to 2, and NotDefined at 255.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum LimitStatusPWLType
    {
        no_limitation = 0,
        maximum_power_limit_reached = 1,
        minimum_power_limit_reached = 2,
        NotDefined = 255,
    }
}
