/*
 * Numbers the device states IDLE, READY and OPERATION from 0 to 2, with NotDefined at 255.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum StateDeviceASMType
    {
        IDLE = 0,
        READY = 1,
        OPERATION = 2,
        NotDefined = 255,
    }
}
