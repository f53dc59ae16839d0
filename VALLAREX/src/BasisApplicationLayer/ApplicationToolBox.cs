using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.BasisApplicationLayer
{
    public static class ApplicationToolBox
    {
        #region Control-Element-Suche


        /// <summary>
        /// Finds and returns all WinForms controls on a given container control.
        /// </summary>
        /// <param name="controls">A WinForms control.</param>
        /// <returns>A list with all WinForms controls on a given container control.</returns>
        public static List<Control> GetAllControls(Control.ControlCollection controls)
        {
            List<Control> list = new List<Control>();

            // Collects controls depth-first in pre-order: each control comes before its own
            // children, and siblings keep their collection order.
            foreach (Control item in controls)
            {
                list.Add(item);

                // Skips the call for leaf controls; the recursion would add nothing for them
                // anyway.
                if (item.Controls.Count > 0)
                {
                    EnumerateAllControlsInAContainerControl(item, list);
                }
            }

            // An empty collection yields an empty list, never null.
            return list;
        }

        /// <summary>
        /// Recursively collects the WinForms controls.
        /// </summary>
        /// <param name="oContainer">A WinForms control.</param>
        /// <param name="oCollection">A list.</param>
        private static void EnumerateAllControlsInAContainerControl(Control oContainer, List<Control> oCollection)
        {
            // Recursion depth equals the nesting depth of the containers, and one shared list
            // gathers every level.
            foreach (Control oControl in oContainer.Controls)
            {
                oCollection.Add(oControl);
                if (oControl.Controls.Count > 0)
                {
                    EnumerateAllControlsInAContainerControl(oControl, oCollection);
                }
            }
        }   // endmethode

        #endregion
    }
}
