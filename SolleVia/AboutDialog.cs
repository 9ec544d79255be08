using System.Windows.Forms;

namespace SolleVia
{
    /// <summary>
    /// ? > About: the program's name and version.
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
            nameLabel.Text = Application.ProductName;
            versionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
