namespace VALLAREX.BasisApplicationLayer.IO
{
    /// <summary>
    /// Change state of an INI entry since it was loaded or last saved.
    /// </summary>
    public enum IniItemState
    {
        Idle,
        New,
        Modified,
        Deleted
    }

    /// <summary>
    /// Contract of CIniFileAccess.
    /// </summary>
    public interface IiniFileAccess
    {
    }
}
