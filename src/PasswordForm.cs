using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Asks the user for the field hub password when the known passwords were refused.
    /// </summary>
    public partial class PasswordForm : Form
    {
        public PasswordForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
