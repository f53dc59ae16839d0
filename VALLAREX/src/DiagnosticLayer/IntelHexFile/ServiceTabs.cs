using System;

namespace VALLAREX.DiagnosticLayer.IntelHexFile
{
    /// <summary>
    /// Enum for the tabs services are in
    /// </summary>
    public enum ServiceTabs
    {
        Vehicle = 0,
        Engine,
        Transmission,
        Customer,
        Service,
        /// <summary>
        /// All gets no explicit number and follows Service, so it is 5.
        /// </summary>
        All
    }
}
