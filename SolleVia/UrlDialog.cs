using System;
using System.Linq;
using System.Windows.Forms;
using BrabeTra;

namespace SolleVia
{
    /// <summary>
    /// Asks for the address of the Nagios server and its login; OK keeps them for the next start.
    /// </summary>
    public partial class UrlDialog : Form
    {
        /// <summary>
        /// The URL, login and password last confirmed in the dialog.
        /// </summary>
        public class Information
        {
            public string Url
            {
                get { return Properties.Settings.Default.Url; }
            }

            public string Login
            {
                get { return Properties.Settings.Default.Login; }
            }

            public string Password
            {
                get { return Properties.Settings.Default.Password; }
            }
        }

        public UrlDialog()
        {
            InitializeComponent();
            Information information = new Information();
            urlTextBox.Text = information.Url;
            loginTextBox.Text = information.Login;
            passwordTextBox.Text = information.Password;
            urlTextBox.AutoCompleteCustomSource.AddRange(NagiosUrlUtil.GetRecentlyOpenUrls().ToArray());
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Url = urlTextBox.Text;
            Properties.Settings.Default.Login = loginTextBox.Text;
            Properties.Settings.Default.Password = passwordTextBox.Text;
            Properties.Settings.Default.Save();
            NagiosUrlUtil.AddRecentlyOpenUrl(urlTextBox.Text);
        }
    }
}
