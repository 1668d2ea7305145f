/*
 * Builds a dialog of three drop-down lists for mode, band and roam, filled from one of two name
 * tables and preselected from the modem's current values; after it closes the caller reads
 * UserClosing to tell Set apart from any other way of closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Lets the user pick the mode, band and roam setting; each choice reads "code: name".
    /// </summary>
    public partial class OpModes : Form
    {
        /// <summary>
        /// Only btnSet_Click sets this; Cancel, Escape and the close box leave it false.
        /// </summary>
        public bool UserClosing { get; private set; }

        public OpModes()
        {
            InitializeComponent();
            // A null or empty model picks the Bt tables without calling IsSierraModel.
            var isSierra = !string.IsNullOrEmpty(ModemInfo.Model) && ModemInfo.IsSierraModel();
            FillCombo(cboMode, isSierra ? AttributeNames.SierraModes : AttributeNames.BtModes, ModemInfo.Mode);
            FillCombo(cboBand, isSierra ? AttributeNames.SierraBands : AttributeNames.BtBands, ModemInfo.Band);
            FillCombo(cboRoam, isSierra ? AttributeNames.SierraRoam : AttributeNames.BtRoam, ModemInfo.Roam);
        }

        private static void FillCombo(ComboBox combo, Dictionary<string, string> names, string current)
        {
            combo.Items.Clear();
            foreach (var pair in names)
            {
                var index = combo.Items.Add(pair.Key + ": " + pair.Value);
                // The entry whose key equals current is selected; when no key matches, nothing is
                // selected.
                if (pair.Key == current)
                    combo.SelectedIndex = index;
            }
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
