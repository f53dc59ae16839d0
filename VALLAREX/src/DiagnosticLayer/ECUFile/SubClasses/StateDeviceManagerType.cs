/*
 * Numbers device manager states 0 to 5, from DVM_INIT through DVM_SHUTDOWN, with NotDefined at 255
 * outside that run.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public enum StateDeviceManagerType
    {
        DVM_INIT = 0,
        DVM_IDLE = 1,
        DVM_SAFETY_TEST_IDLE = 2,
        DVM_SAFETY_TEST_OPERATION = 3,
        DVM_OPERATION = 4,
        DVM_SHUTDOWN = 5,
        NotDefined = 255,
    }
}
