namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Where the selector configuration was read from: the EOL parameters (21 4B) or the local
    /// identifier 21 0B.
    /// </summary>
    public enum DIWASPConfigurationVariants
    {
        Unknown,
        EOLconfigured,
        LIDconfigured
    }
}
