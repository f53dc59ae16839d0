namespace VALLAREX.BasisApplicationLayer.IO.XML
{
    /// <summary>
    /// Contract of XMLReader.
    /// </summary>
    public interface xmlInterface
    {
    }
}
