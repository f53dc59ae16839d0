namespace BRAROLIA.TalraNor.BRAROLIACheckerSymbol
{
    /// <summary>
    /// The states the checker symbol shows, each with its own image.
    /// </summary>
    public enum SymbolState
    {
        Idle,
        OK,
        NotOk,
        OKreservation
    }
}
