namespace VALLAREX.DiagnosticLayer.ServiceData
{
    /// <summary>
    /// Group of a service data record. The number is the group byte of the record in the ECU's
    /// service data block (ServiceDataManager casts it); 0 is no group. DIWA5_ServiceData.xml lists
    /// the same numbers.
    /// </summary>
    public enum ServiceGroups
    {
        Unknown,
        Vehicle,
        Engine,
        Transmission,
        Customer,
        Service,
        ServiceComment
    }
}
