namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// System that receives the SmartNET data; its name is written into the export file.
    /// </summary>
    public enum SmartPartnerSystem
    {
        Zenririx,
        Tornedor
    }
}
