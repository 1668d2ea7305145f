using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Lets the user edit the Wi-Fi SSID and passphrase and shows the hub's IMEI and serial.
    /// </summary>
    public partial class WifiForm : Form
    {
        public bool UserClosing { get; private set; }

        public WifiForm(string ssid, string password, string imei, string serial, bool isSierra)
        {
            InitializeComponent();
            txtSSID.Text = ssid ?? "";
            txtPassphrase.Text = password ?? "";
            lblImei.Text = "IMEI: " + imei;
            lblSerial.Text = "Serial: " + serial;
            Text = isSierra ? "Wi-Fi - Sierra field hub" : "Wi-Fi - BlueTree field hub";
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
