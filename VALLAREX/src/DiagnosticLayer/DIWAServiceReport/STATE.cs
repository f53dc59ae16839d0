namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// Rating of a service report classification value: within its limit, past it, or not rated.
    /// </summary>
    public enum STATE
    {
        OK,
        Warning,
        NotAvailable
    }

    /// <summary>
    /// SORT cycle (1 to 4) that the average speed of a vehicle falls into; NotDefined when it
    /// could not be classified.
    /// </summary>
    public enum SortZyklus
    {
        NotDefined,
        Sort1,
        Sort2,
        Sort3,
        Sort4
    }
}
