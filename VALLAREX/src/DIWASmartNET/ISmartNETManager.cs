namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// Reads the SmartNET data of an ECU file.
    /// </summary>
    public interface ISmartNETManager
    {
        SmartDIWAData GetSmartData(string ecuFile);
    }
}
