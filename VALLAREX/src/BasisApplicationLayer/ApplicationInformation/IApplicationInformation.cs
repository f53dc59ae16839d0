namespace VALLAREX.BasisApplicationLayer.ApplicationInformation
{
    /// <summary>
    /// Contract of CApplicationInformation.
    /// </summary>
    public interface IApplicationInformation
    {
    }
}
