/*
 * Names limit status codes 0 to 2, with NotDefined set apart at 255.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum LimitStatusFTCType
    {
        no_limitation = 0,
        maximum_power_limit_reached = 1,
        minimum_power_limit_reached = 2,
        NotDefined = 255,

    }
}
