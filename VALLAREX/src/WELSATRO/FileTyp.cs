namespace VALLAREX.WELSATRO
{
    /// <summary>
    /// Kind of file a report was read from.
    /// </summary>
    public enum FileTyp
    {
        Unknown,
        ECUFile,
        BDSFile
    }
}
