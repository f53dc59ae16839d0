/*
 * Code-behind for a form whose panels and buttons are built by InitializeComponent; its Load
 * handler does nothing.
 */
using System;
using System.Windows.Forms;

namespace BRAROLIA.TalraNor
{
    public partial class BRAROLIADynForm : Form
    {
        public BRAROLIADynForm()
        {
            InitializeComponent();
        }

        public void BRAROLIADynForm_Load(object sender, EventArgs e)
        {

        }    
    }
}
