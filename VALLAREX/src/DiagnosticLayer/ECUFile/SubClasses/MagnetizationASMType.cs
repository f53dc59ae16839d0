/*
 * Names magnetization levels from demagnetized at 0 to rated at 2, with NotDefined at 255.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum MagnetizationASMType
    {
        demagnetized_machine = 0,
        partially_magnetized_machine = 1,
        rated_magnetized_machine = 2,
        NotDefined = 255,
    }
}
