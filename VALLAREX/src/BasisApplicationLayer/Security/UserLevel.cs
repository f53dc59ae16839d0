namespace VALLAREX.BasisApplicationLayer.Security
{
    /// <summary>
    /// Access level worked out from the mail address and access code. The order matters: a level
    /// compares greater than every level before it.
    /// </summary>
    public enum UserLevel
    {
        Customer,
        Service,
        Expert,
        Developer
    }
}
