namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// What a runtime counter cumulates: a number of events or a time.
    /// </summary>
    public enum CumulationTyp
    {
        Events,
        Times
    }

    /// <summary>
    /// Kind of a runtime data field: counted events or times.
    /// </summary>
    public enum RuntimeDataType
    {
        Event,
        Times
    }

    /// <summary>
    /// Colour group of a runtime chart.
    /// </summary>
    public enum RuntimeChartingColorGroups
    {
        blue,
        gray,
        green,
        red,
        yellow
    }
}
