using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Lets the user pick or type the serial port baud rate of the field hub.
    /// </summary>
    public partial class BaudForm : Form
    {
        public bool UserClosing { get; private set; }

        public BaudForm(string currentBaud)
        {
            InitializeComponent();
            cboBaud.Text = currentBaud ?? "";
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
