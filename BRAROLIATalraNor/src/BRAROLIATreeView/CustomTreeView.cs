using System.Windows.Forms;

namespace BRAROLIA.TalraNor.BRAROLIATreeView
{
    /// <summary>
    /// The tree view of the BRAROLIA controls; it keeps the standard tree's behaviour.
    /// </summary>
    public class CustomTreeView : TreeView
    {
    }
}
