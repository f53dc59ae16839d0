using VALLAREX.DiagnosticLayer.ServiceData;

namespace VALLAREX.DiagnosticLayer.IntelHexFile
{
    /// <summary>
    /// Service data in the form of the Intel hex status data file: the records (Converter.ToServiceData
    /// copies them from the diagnostic-layer ServiceData), the hex text they came from and whether
    /// they are usable.
    /// </summary>
    public class ServiceData
    {
        public ServiceDataItem[] Entries { get; set; }
        public string OrginalIntelHexString { get; set; }
        public bool DataIsOk { get; set; }
    }
}
