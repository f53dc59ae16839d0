namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// How a key figure value is shown: as a number with a decimal point, a plain number or time slices.
    /// </summary>
    public enum KeyFigureType
    {
        DeziDot,
        Numeric,
        TimeSlices
    }

    /// <summary>
    /// Unit of a key figure.
    /// </summary>
    public enum KeyFigureUnit
    {
        Empty,
        Litre,
        Mileage,
        Percentage,
        Speed,
        Temperature,
        Time
    }
}
