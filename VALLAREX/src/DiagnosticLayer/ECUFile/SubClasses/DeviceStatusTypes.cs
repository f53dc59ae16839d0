namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    // Device states of the DIWAhybrid event memory environment (UDS_EventMem_Entrie_Desireds).
    // The raw values are matched against the members; the real state numbers are not known here,
    // so every raw value maps to NotDefined (255, as in StateDeviceManagerType and the others).

    public enum OperationStateAPPCType
    {
        NotDefined = 255,
    }

    public enum DeviceStatusDIWAhybridType
    {
        NOT_AVAILABLE = 254,
        NotDefined = 255,
    }

    public enum stateDeviceManager_SC_Type
    {
        NotDefined = 255,
    }

    public enum stateDeviceManager_MC_Type
    {
        NotDefined = 255,
    }

    public enum DeviceStatusSUCType
    {
        NOT_AVAILABLE = 254,
        NotDefined = 255,
    }

    public enum DeviceStatusASMType
    {
        NOT_AVAILABLE = 254,
        NotDefined = 255,
    }

    public enum DCLC_ES_Type
    {
        NotDefined = 255,
    }

    public enum DCLC_ASM_Type
    {
        NotDefined = 255,
    }
}
