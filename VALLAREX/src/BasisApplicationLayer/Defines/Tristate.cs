namespace VALLAREX.BasisApplicationLayer.Defines
{
    /// <summary>
    /// Three-valued flag of an EOL group (read-only, overwrite-safe); the EOL manager of the
    /// library sets only False.
    /// </summary>
    public enum Tristate
    {
        False
    }
}
