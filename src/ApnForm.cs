using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Lets the user edit the APN and its authentication user name and password.
    /// </summary>
    public partial class ApnForm : Form
    {
        public bool UserClosing { get; private set; }

        public ApnForm(string apn, string username, string password)
        {
            InitializeComponent();
            txtApn.Text = apn ?? "";
            txtUsername.Text = username ?? "";
            txtPassword.Text = password ?? "";
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            UserClosing = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
