using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Lists the keyboard shortcuts of the main window.
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
