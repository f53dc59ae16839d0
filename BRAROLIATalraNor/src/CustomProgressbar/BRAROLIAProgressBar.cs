namespace BRAROLIA.TalraNor.CustomProgressbar
{
    /// <summary>
    /// Progress bar with a Value from 0 to 100: the running bar, which shows the filled part once a
    /// value is set.
    /// </summary>
    public class BRAROLIAProgressBar : BRAROLIA.TalraNor.CustomRunningbar.BRAROLIARunningBar
    {
    }
}
