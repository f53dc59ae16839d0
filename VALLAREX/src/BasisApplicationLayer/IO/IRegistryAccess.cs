namespace VALLAREX.BasisApplicationLayer.IO
{
    /// <summary>
    /// Registry root a value is read from or written to: User is HKEY_CURRENT_USER, LocalMachine
    /// is HKEY_LOCAL_MACHINE.
    /// </summary>
    public enum RegistryKeyBase
    {
        User,
        LocalMachine
    }

    /// <summary>
    /// Contract of RegistryAccessClass.
    /// </summary>
    public interface IRegistryAccess
    {
    }
}
