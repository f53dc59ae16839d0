/*
 * Holds the same state names and values as StateDeviceASMType, in a separate enum.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum StateDeviceESType
    {
        IDLE = 0,
        READY = 1,
        OPERATION = 2,
        NotDefined = 255,

    }
}
