namespace VALLAREX.WELSATRO.SubClasses
{
    /// <summary>
    /// What a runtime field of a report counts: events or times.
    /// </summary>
    public enum CumulationTyp
    {
        Events,
        Times
    }
}
