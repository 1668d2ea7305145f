namespace Configurator
{
    partial class OpModes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.ComboBox cboBand;
        private System.Windows.Forms.Label lblRoam;
        private System.Windows.Forms.ComboBox cboRoam;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.lblBand = new System.Windows.Forms.Label();
            this.cboBand = new System.Windows.Forms.ComboBox();
            this.lblRoam = new System.Windows.Forms.Label();
            this.cboRoam = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(12, 15);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(37, 13);
            this.lblMode.TabIndex = 0;
            this.lblMode.Text = "Mode:";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(70, 12);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(180, 21);
            this.cboMode.TabIndex = 1;
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Location = new System.Drawing.Point(12, 45);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new System.Drawing.Size(35, 13);
            this.lblBand.TabIndex = 2;
            this.lblBand.Text = "Band:";
            // 
            // cboBand
            // 
            this.cboBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBand.FormattingEnabled = true;
            this.cboBand.Location = new System.Drawing.Point(70, 42);
            this.cboBand.Name = "cboBand";
            this.cboBand.Size = new System.Drawing.Size(180, 21);
            this.cboBand.TabIndex = 3;
            // 
            // lblRoam
            // 
            this.lblRoam.AutoSize = true;
            this.lblRoam.Location = new System.Drawing.Point(12, 75);
            this.lblRoam.Name = "lblRoam";
            this.lblRoam.Size = new System.Drawing.Size(37, 13);
            this.lblRoam.TabIndex = 4;
            this.lblRoam.Text = "Roam:";
            // 
            // cboRoam
            // 
            this.cboRoam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoam.FormattingEnabled = true;
            this.cboRoam.Location = new System.Drawing.Point(70, 72);
            this.cboRoam.Name = "cboRoam";
            this.cboRoam.Size = new System.Drawing.Size(180, 21);
            this.cboRoam.TabIndex = 5;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(94, 108);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 6;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(175, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OpModes
            // 
            this.AcceptButton = this.btnSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 143);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.cboRoam);
            this.Controls.Add(this.lblRoam);
            this.Controls.Add(this.cboBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpModes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mode, band and roam";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
