/*
 * Holds the same limit status values as the FTC and PWL enums.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum LimitStatusVTLType
    {
        no_limitation = 0,
        maximum_power_limit_reached = 1,
        minimum_power_limit_reached = 2,
        NotDefined = 255,
    }
}
