namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Hemisphere of a latitude (NMEA N/S).
    /// </summary>
    public enum GPSLatitudeDirection
    {
        N,
        S
    }

    /// <summary>
    /// Direction of a longitude (NMEA E/W). O is the default of a position that was not read.
    /// </summary>
    public enum GPSLongitudeDirection
    {
        O,
        E,
        W
    }
}
