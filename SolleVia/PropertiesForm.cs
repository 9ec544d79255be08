using System;
using System.Windows.Forms;

namespace SolleVia
{
    /// <summary>
    /// Tools > Options: the configuration in a property grid; OK saves and applies it.
    /// </summary>
    public partial class PropertiesForm : Form
    {
        public PropertiesForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            ((Configuration)propertyGrid.SelectedObject).Save();
        }
    }
}
