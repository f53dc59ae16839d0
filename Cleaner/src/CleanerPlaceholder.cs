/*
 * This Installer Project is used to remove existing ZenririxDiagnosticTools
 */
namespace Cleaner
{
    /// <summary>
    /// Has no members; CleanerInstaller carries all setup behaviour.
    /// </summary>
    public class CleanerPlaceholder
    {
    }
}
