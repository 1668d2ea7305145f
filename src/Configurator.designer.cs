namespace Configurator
{
    partial class Configurator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblScript;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblServiceTxt;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblModelTxt;
        private System.Windows.Forms.Label lblWan;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.Label lblApn;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.PictureBox pBoxFirmware;
        private System.Windows.Forms.PictureBox pBoxScript;
        private System.Windows.Forms.Label lblStatusTxt;
        private System.Windows.Forms.Label lblAPNTxt;
        private System.Windows.Forms.Label lblNetworkTxt;
        private System.Windows.Forms.Label lblSignalTxt;
        private System.Windows.Forms.Label lblScriptTxt;
        private System.Windows.Forms.Label lblFirmwareTxt;
        private System.Windows.Forms.Label lblWanTxt;
        private System.Windows.Forms.ListBox lstLog;
        private System.ComponentModel.BackgroundWorker downloadWorker;
        private System.ComponentModel.BackgroundWorker modemWorker;
        private System.ComponentModel.BackgroundWorker startupWorker;
        private System.Windows.Forms.Button btnOtaspAPN;
        private System.Windows.Forms.Label lblImeiTxt;
        private System.Windows.Forms.Label lblImei;
        private System.Windows.Forms.Label lblAPNUserTxt;
        private System.Windows.Forms.Label lblAPNPassTxt;
        private System.Windows.Forms.Label lblAPNUser;
        private System.Windows.Forms.Label lblAPNPass;
        private System.Windows.Forms.Label lblPRLTxt;
        private System.Windows.Forms.Label lblPRL;
        private System.Windows.Forms.Label lblSIMTxt;
        private System.Windows.Forms.Label lblSIM;
        private System.Windows.Forms.Label lblBaudTxt;
        private System.Windows.Forms.Button btnBaudSet;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.Label lblSSIDTxt;
        private System.Windows.Forms.Label lblWifiPasswordTxt;
        private System.Windows.Forms.Label lblWifiPassword;
        private System.Windows.Forms.Label lblSSID;
        private System.Windows.Forms.Button btnSSIDSet;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblPhoneTxt;
        private System.Windows.Forms.Label lblProblematicRf;
        private System.Windows.Forms.Label lblRfTxt;
        private System.Windows.Forms.Label lblRf;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblModeTxt;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.Label lblBandTxt;
        private System.Windows.Forms.Label lblRoam;
        private System.Windows.Forms.Label lblRoamTxt;
        private System.Windows.Forms.Button btnModeSet;
        private System.Windows.Forms.Button btnWiFiEnableDisable;
        private System.Windows.Forms.Label lblWifiStatusTxt;
        private System.Windows.Forms.Label lblWifiStatus;
        private System.Windows.Forms.Label lblSubStatus;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configurator));
            this.lblScript = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblConnected = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblServiceTxt = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblModelTxt = new System.Windows.Forms.Label();
            this.lblWan = new System.Windows.Forms.Label();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.lblApn = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSignal = new System.Windows.Forms.Label();
            this.lblStatusTxt = new System.Windows.Forms.Label();
            this.lblAPNTxt = new System.Windows.Forms.Label();
            this.lblNetworkTxt = new System.Windows.Forms.Label();
            this.lblSignalTxt = new System.Windows.Forms.Label();
            this.lblScriptTxt = new System.Windows.Forms.Label();
            this.lblFirmwareTxt = new System.Windows.Forms.Label();
            this.lblWanTxt = new System.Windows.Forms.Label();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.downloadWorker = new System.ComponentModel.BackgroundWorker();
            this.modemWorker = new System.ComponentModel.BackgroundWorker();
            this.startupWorker = new System.ComponentModel.BackgroundWorker();
            this.btnOtaspAPN = new System.Windows.Forms.Button();
            this.lblImeiTxt = new System.Windows.Forms.Label();
            this.lblImei = new System.Windows.Forms.Label();
            this.lblAPNUserTxt = new System.Windows.Forms.Label();
            this.lblAPNPassTxt = new System.Windows.Forms.Label();
            this.lblAPNUser = new System.Windows.Forms.Label();
            this.lblAPNPass = new System.Windows.Forms.Label();
            this.lblPRLTxt = new System.Windows.Forms.Label();
            this.lblPRL = new System.Windows.Forms.Label();
            this.lblSIMTxt = new System.Windows.Forms.Label();
            this.lblSIM = new System.Windows.Forms.Label();
            this.lblBaudTxt = new System.Windows.Forms.Label();
            this.btnBaudSet = new System.Windows.Forms.Button();
            this.pBoxFirmware = new System.Windows.Forms.PictureBox();
            this.pBoxScript = new System.Windows.Forms.PictureBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.lblSSIDTxt = new System.Windows.Forms.Label();
            this.lblWifiPasswordTxt = new System.Windows.Forms.Label();
            this.lblWifiPassword = new System.Windows.Forms.Label();
            this.lblSSID = new System.Windows.Forms.Label();
            this.btnSSIDSet = new System.Windows.Forms.Button();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblPhoneTxt = new System.Windows.Forms.Label();
            this.lblProblematicRf = new System.Windows.Forms.Label();
            this.lblRfTxt = new System.Windows.Forms.Label();
            this.lblRf = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblModeTxt = new System.Windows.Forms.Label();
            this.lblBand = new System.Windows.Forms.Label();
            this.lblBandTxt = new System.Windows.Forms.Label();
            this.lblRoam = new System.Windows.Forms.Label();
            this.lblRoamTxt = new System.Windows.Forms.Label();
            this.btnModeSet = new System.Windows.Forms.Button();
            this.btnWiFiEnableDisable = new System.Windows.Forms.Button();
            this.lblWifiStatusTxt = new System.Windows.Forms.Label();
            this.lblWifiStatus = new System.Windows.Forms.Label();
            this.lblSubStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFirmware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxScript)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScript
            // 
            this.lblScript.AutoSize = true;
            this.lblScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScript.Location = new System.Drawing.Point(141, 78);
            this.lblScript.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new System.Drawing.Size(15, 12);
            this.lblScript.TabIndex = 52;
            this.lblScript.Text = "     ";
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(141, 44);
            this.lblFirmware.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(8, 6);
            this.lblFirmware.TabIndex = 51;
            this.lblFirmware.Text = "     ";
            // 
            // lblConnected
            // 
            this.lblConnected.AutoSize = true;
            this.lblConnected.Location = new System.Drawing.Point(422, 142);
            this.lblConnected.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(28, 17);
            this.lblConnected.TabIndex = 50;
            this.lblConnected.Text = "     ";
            this.lblConnected.Visible = false;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(578, 111);
            this.lblService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(28, 17);
            this.lblService.TabIndex = 49;
            this.lblService.Text = "     ";
            // 
            // lblServiceTxt
            // 
            this.lblServiceTxt.AutoSize = true;
            this.lblServiceTxt.Location = new System.Drawing.Point(480, 111);
            this.lblServiceTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblServiceTxt.Name = "lblServiceTxt";
            this.lblServiceTxt.Size = new System.Drawing.Size(59, 17);
            this.lblServiceTxt.TabIndex = 48;
            this.lblServiceTxt.Text = "Service:";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModel.Location = new System.Drawing.Point(141, 11);
            this.lblModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(15, 12);
            this.lblModel.TabIndex = 47;
            this.lblModel.Text = "     ";
            // 
            // lblModelTxt
            // 
            this.lblModelTxt.AutoSize = true;
            this.lblModelTxt.Location = new System.Drawing.Point(20, 11);
            this.lblModelTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModelTxt.Name = "lblModelTxt";
            this.lblModelTxt.Size = new System.Drawing.Size(50, 17);
            this.lblModelTxt.TabIndex = 46;
            this.lblModelTxt.Text = "Model:";
            this.lblModelTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWan
            // 
            this.lblWan.AutoSize = true;
            this.lblWan.Location = new System.Drawing.Point(578, 11);
            this.lblWan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWan.Name = "lblWan";
            this.lblWan.Size = new System.Drawing.Size(28, 17);
            this.lblWan.TabIndex = 45;
            this.lblWan.Text = "     ";
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(24, 494);
            this.btnClearLog.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(100, 28);
            this.btnClearLog.TabIndex = 43;
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Visible = false;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(578, 78);
            this.lblNetwork.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(28, 17);
            this.lblNetwork.TabIndex = 42;
            this.lblNetwork.Text = "     ";
            // 
            // lblApn
            // 
            this.lblApn.AutoSize = true;
            this.lblApn.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApn.Location = new System.Drawing.Point(141, 111);
            this.lblApn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApn.Name = "lblApn";
            this.lblApn.Size = new System.Drawing.Size(15, 12);
            this.lblApn.TabIndex = 41;
            this.lblApn.Text = "     ";
            this.lblApn.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(133, 368);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(28, 17);
            this.lblStatus.TabIndex = 40;
            this.lblStatus.Text = "     ";
            // 
            // lblSignal
            // 
            this.lblSignal.AutoSize = true;
            this.lblSignal.Location = new System.Drawing.Point(578, 44);
            this.lblSignal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(28, 17);
            this.lblSignal.TabIndex = 39;
            this.lblSignal.Text = "     ";
            // 
            // lblStatusTxt
            // 
            this.lblStatusTxt.AutoSize = true;
            this.lblStatusTxt.Location = new System.Drawing.Point(37, 368);
            this.lblStatusTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusTxt.Name = "lblStatusTxt";
            this.lblStatusTxt.Size = new System.Drawing.Size(52, 17);
            this.lblStatusTxt.TabIndex = 36;
            this.lblStatusTxt.Text = "Status:";
            // 
            // lblAPNTxt
            // 
            this.lblAPNTxt.AutoSize = true;
            this.lblAPNTxt.Location = new System.Drawing.Point(20, 111);
            this.lblAPNTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPNTxt.Name = "lblAPNTxt";
            this.lblAPNTxt.Size = new System.Drawing.Size(40, 17);
            this.lblAPNTxt.TabIndex = 35;
            this.lblAPNTxt.Text = "APN:";
            this.lblAPNTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAPNTxt.Visible = false;
            // 
            // lblNetworkTxt
            // 
            this.lblNetworkTxt.AutoSize = true;
            this.lblNetworkTxt.Location = new System.Drawing.Point(480, 78);
            this.lblNetworkTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetworkTxt.Name = "lblNetworkTxt";
            this.lblNetworkTxt.Size = new System.Drawing.Size(63, 17);
            this.lblNetworkTxt.TabIndex = 34;
            this.lblNetworkTxt.Text = "Network:";
            // 
            // lblSignalTxt
            // 
            this.lblSignalTxt.AutoSize = true;
            this.lblSignalTxt.Location = new System.Drawing.Point(480, 44);
            this.lblSignalTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSignalTxt.Name = "lblSignalTxt";
            this.lblSignalTxt.Size = new System.Drawing.Size(51, 17);
            this.lblSignalTxt.TabIndex = 33;
            this.lblSignalTxt.Text = "Signal:";
            // 
            // lblScriptTxt
            // 
            this.lblScriptTxt.AutoSize = true;
            this.lblScriptTxt.Location = new System.Drawing.Point(20, 78);
            this.lblScriptTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScriptTxt.Name = "lblScriptTxt";
            this.lblScriptTxt.Size = new System.Drawing.Size(48, 17);
            this.lblScriptTxt.TabIndex = 32;
            this.lblScriptTxt.Text = "Script:";
            this.lblScriptTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirmwareTxt
            // 
            this.lblFirmwareTxt.AutoSize = true;
            this.lblFirmwareTxt.Location = new System.Drawing.Point(20, 44);
            this.lblFirmwareTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirmwareTxt.Name = "lblFirmwareTxt";
            this.lblFirmwareTxt.Size = new System.Drawing.Size(69, 17);
            this.lblFirmwareTxt.TabIndex = 31;
            this.lblFirmwareTxt.Text = "Firmware:";
            this.lblFirmwareTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWanTxt
            // 
            this.lblWanTxt.AutoSize = true;
            this.lblWanTxt.Location = new System.Drawing.Point(480, 11);
            this.lblWanTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWanTxt.Name = "lblWanTxt";
            this.lblWanTxt.Size = new System.Drawing.Size(44, 17);
            this.lblWanTxt.TabIndex = 30;
            this.lblWanTxt.Text = "WAN:";
            // 
            // lstLog
            // 
            this.lstLog.FormattingEnabled = true;
            this.lstLog.ItemHeight = 16;
            this.lstLog.Location = new System.Drawing.Point(24, 529);
            this.lstLog.Margin = new System.Windows.Forms.Padding(4);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(1011, 180);
            this.lstLog.TabIndex = 29;
            this.lstLog.Visible = false;
            // 
            // downloadWorker
            // 
            this.downloadWorker.WorkerReportsProgress = true;
            this.downloadWorker.WorkerSupportsCancellation = true;
            this.downloadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downloadWorker_DoWork);
            this.downloadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downloadWorker_ProgressChanged);
            this.downloadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downloadWorker_RunWorkerCompleted);
            // 
            // modemWorker
            // 
            this.modemWorker.WorkerReportsProgress = true;
            this.modemWorker.WorkerSupportsCancellation = true;
            this.modemWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.modemWorker_DoWork);
            this.modemWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.modemWorker_ProgressChanged);
            this.modemWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.modemWorker_RunWorkerCompleted);
            // 
            // btnOtaspAPN
            // 
            this.btnOtaspAPN.Location = new System.Drawing.Point(365, 111);
            this.btnOtaspAPN.Margin = new System.Windows.Forms.Padding(4);
            this.btnOtaspAPN.Name = "btnOtaspAPN";
            this.btnOtaspAPN.Size = new System.Drawing.Size(108, 33);
            this.btnOtaspAPN.TabIndex = 54;
            this.btnOtaspAPN.Text = "Provision";
            this.btnOtaspAPN.UseVisualStyleBackColor = true;
            this.btnOtaspAPN.Visible = false;
            this.btnOtaspAPN.Click += new System.EventHandler(this.btnOtaspAPN_Click);
            // 
            // lblImeiTxt
            // 
            this.lblImeiTxt.AutoSize = true;
            this.lblImeiTxt.Location = new System.Drawing.Point(480, 210);
            this.lblImeiTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImeiTxt.Name = "lblImeiTxt";
            this.lblImeiTxt.Size = new System.Drawing.Size(44, 17);
            this.lblImeiTxt.TabIndex = 55;
            this.lblImeiTxt.Text = "ESN :";
            this.lblImeiTxt.Visible = false;
            // 
            // lblImei
            // 
            this.lblImei.AutoSize = true;
            this.lblImei.Location = new System.Drawing.Point(578, 210);
            this.lblImei.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImei.Name = "lblImei";
            this.lblImei.Size = new System.Drawing.Size(28, 17);
            this.lblImei.TabIndex = 56;
            this.lblImei.Text = "     ";
            this.lblImei.Visible = false;
            // 
            // lblAPNUserTxt
            // 
            this.lblAPNUserTxt.AutoSize = true;
            this.lblAPNUserTxt.Location = new System.Drawing.Point(20, 144);
            this.lblAPNUserTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPNUserTxt.Name = "lblAPNUserTxt";
            this.lblAPNUserTxt.Size = new System.Drawing.Size(74, 17);
            this.lblAPNUserTxt.TabIndex = 57;
            this.lblAPNUserTxt.Text = "APN User:";
            this.lblAPNUserTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAPNUserTxt.Visible = false;
            // 
            // lblAPNPassTxt
            // 
            this.lblAPNPassTxt.AutoSize = true;
            this.lblAPNPassTxt.Location = new System.Drawing.Point(20, 177);
            this.lblAPNPassTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPNPassTxt.Name = "lblAPNPassTxt";
            this.lblAPNPassTxt.Size = new System.Drawing.Size(75, 17);
            this.lblAPNPassTxt.TabIndex = 58;
            this.lblAPNPassTxt.Text = "APN Pass:";
            this.lblAPNPassTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAPNPassTxt.Visible = false;
            // 
            // lblAPNUser
            // 
            this.lblAPNUser.AutoSize = true;
            this.lblAPNUser.Location = new System.Drawing.Point(141, 144);
            this.lblAPNUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPNUser.Name = "lblAPNUser";
            this.lblAPNUser.Size = new System.Drawing.Size(28, 17);
            this.lblAPNUser.TabIndex = 59;
            this.lblAPNUser.Text = "     ";
            this.lblAPNUser.Visible = false;
            // 
            // lblAPNPass
            // 
            this.lblAPNPass.AutoSize = true;
            this.lblAPNPass.Location = new System.Drawing.Point(141, 177);
            this.lblAPNPass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPNPass.Name = "lblAPNPass";
            this.lblAPNPass.Size = new System.Drawing.Size(28, 17);
            this.lblAPNPass.TabIndex = 60;
            this.lblAPNPass.Text = "     ";
            this.lblAPNPass.Visible = false;
            // 
            // lblPRLTxt
            // 
            this.lblPRLTxt.AutoSize = true;
            this.lblPRLTxt.Location = new System.Drawing.Point(480, 244);
            this.lblPRLTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPRLTxt.Name = "lblPRLTxt";
            this.lblPRLTxt.Size = new System.Drawing.Size(39, 17);
            this.lblPRLTxt.TabIndex = 61;
            this.lblPRLTxt.Text = "PRL:";
            this.lblPRLTxt.Visible = false;
            // 
            // lblPRL
            // 
            this.lblPRL.AutoSize = true;
            this.lblPRL.Location = new System.Drawing.Point(578, 244);
            this.lblPRL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPRL.Name = "lblPRL";
            this.lblPRL.Size = new System.Drawing.Size(28, 17);
            this.lblPRL.TabIndex = 62;
            this.lblPRL.Text = "     ";
            this.lblPRL.Visible = false;
            // 
            // lblSIMTxt
            // 
            this.lblSIMTxt.AutoSize = true;
            this.lblSIMTxt.Location = new System.Drawing.Point(480, 244);
            this.lblSIMTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSIMTxt.Name = "lblSIMTxt";
            this.lblSIMTxt.Size = new System.Drawing.Size(35, 17);
            this.lblSIMTxt.TabIndex = 64;
            this.lblSIMTxt.Text = "SIM:";
            this.lblSIMTxt.Visible = false;
            // 
            // lblSIM
            // 
            this.lblSIM.AutoSize = true;
            this.lblSIM.Location = new System.Drawing.Point(578, 244);
            this.lblSIM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSIM.Name = "lblSIM";
            this.lblSIM.Size = new System.Drawing.Size(28, 17);
            this.lblSIM.TabIndex = 65;
            this.lblSIM.Text = "     ";
            this.lblSIM.Visible = false;
            // 
            // lblBaudTxt
            // 
            this.lblBaudTxt.AutoSize = true;
            this.lblBaudTxt.Location = new System.Drawing.Point(20, 210);
            this.lblBaudTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBaudTxt.Name = "lblBaudTxt";
            this.lblBaudTxt.Size = new System.Drawing.Size(78, 17);
            this.lblBaudTxt.TabIndex = 66;
            this.lblBaudTxt.Text = "Serial Port:";
            this.lblBaudTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBaudTxt.Visible = false;
            // 
            // btnBaudSet
            // 
            this.btnBaudSet.Location = new System.Drawing.Point(365, 202);
            this.btnBaudSet.Margin = new System.Windows.Forms.Padding(4);
            this.btnBaudSet.Name = "btnBaudSet";
            this.btnBaudSet.Size = new System.Drawing.Size(108, 33);
            this.btnBaudSet.TabIndex = 68;
            this.btnBaudSet.Text = "Change";
            this.btnBaudSet.UseVisualStyleBackColor = true;
            this.btnBaudSet.Visible = false;
            this.btnBaudSet.Click += new System.EventHandler(this.btnBaudSet_Click);
            // 
            // pBoxFirmware
            // 
            this.pBoxFirmware.Image = global::Configurator.Properties.Resources.x;
            this.pBoxFirmware.Location = new System.Drawing.Point(408, 39);
            this.pBoxFirmware.Margin = new System.Windows.Forms.Padding(4);
            this.pBoxFirmware.Name = "pBoxFirmware";
            this.pBoxFirmware.Size = new System.Drawing.Size(27, 25);
            this.pBoxFirmware.TabIndex = 38;
            this.pBoxFirmware.TabStop = false;
            this.pBoxFirmware.Visible = false;
            // 
            // pBoxScript
            // 
            this.pBoxScript.Image = global::Configurator.Properties.Resources.x;
            this.pBoxScript.Location = new System.Drawing.Point(408, 71);
            this.pBoxScript.Margin = new System.Windows.Forms.Padding(4);
            this.pBoxScript.Name = "pBoxScript";
            this.pBoxScript.Size = new System.Drawing.Size(27, 25);
            this.pBoxScript.TabIndex = 37;
            this.pBoxScript.TabStop = false;
            this.pBoxScript.Visible = false;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(141, 210);
            this.lblBaud.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(28, 17);
            this.lblBaud.TabIndex = 69;
            this.lblBaud.Text = "     ";
            this.lblBaud.Visible = false;
            // 
            // lblSSIDTxt
            // 
            this.lblSSIDTxt.AutoSize = true;
            this.lblSSIDTxt.Location = new System.Drawing.Point(20, 244);
            this.lblSSIDTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSSIDTxt.Name = "lblSSIDTxt";
            this.lblSSIDTxt.Size = new System.Drawing.Size(79, 17);
            this.lblSSIDTxt.TabIndex = 70;
            this.lblSSIDTxt.Text = "Wi-Fi SSID:";
            this.lblSSIDTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSSIDTxt.Visible = false;
            // 
            // lblWifiPasswordTxt
            // 
            this.lblWifiPasswordTxt.AutoSize = true;
            this.lblWifiPasswordTxt.Location = new System.Drawing.Point(20, 277);
            this.lblWifiPasswordTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWifiPasswordTxt.Name = "lblWifiPasswordTxt";
            this.lblWifiPasswordTxt.Size = new System.Drawing.Size(84, 17);
            this.lblWifiPasswordTxt.TabIndex = 71;
            this.lblWifiPasswordTxt.Text = "Wi-Fi PASS:";
            this.lblWifiPasswordTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWifiPasswordTxt.Visible = false;
            // 
            // lblWifiPassword
            // 
            this.lblWifiPassword.AutoSize = true;
            this.lblWifiPassword.Location = new System.Drawing.Point(141, 277);
            this.lblWifiPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWifiPassword.Name = "lblWifiPassword";
            this.lblWifiPassword.Size = new System.Drawing.Size(28, 17);
            this.lblWifiPassword.TabIndex = 72;
            this.lblWifiPassword.Text = "     ";
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.Location = new System.Drawing.Point(141, 244);
            this.lblSSID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(28, 17);
            this.lblSSID.TabIndex = 73;
            this.lblSSID.Text = "     ";
            this.lblSSID.Visible = false;
            // 
            // btnSSIDSet
            // 
            this.btnSSIDSet.Location = new System.Drawing.Point(365, 235);
            this.btnSSIDSet.Margin = new System.Windows.Forms.Padding(4);
            this.btnSSIDSet.Name = "btnSSIDSet";
            this.btnSSIDSet.Size = new System.Drawing.Size(108, 33);
            this.btnSSIDSet.TabIndex = 74;
            this.btnSSIDSet.Text = "Change";
            this.btnSSIDSet.UseVisualStyleBackColor = true;
            this.btnSSIDSet.Visible = false;
            this.btnSSIDSet.Click += new System.EventHandler(this.btnSSIDSet_Click);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(578, 177);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(28, 17);
            this.lblPhone.TabIndex = 76;
            this.lblPhone.Text = "     ";
            // 
            // lblPhoneTxt
            // 
            this.lblPhoneTxt.AutoSize = true;
            this.lblPhoneTxt.Location = new System.Drawing.Point(480, 177);
            this.lblPhoneTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhoneTxt.Name = "lblPhoneTxt";
            this.lblPhoneTxt.Size = new System.Drawing.Size(53, 17);
            this.lblPhoneTxt.TabIndex = 75;
            this.lblPhoneTxt.Text = "Phone:";
            // 
            // lblProblematicRf
            // 
            this.lblProblematicRf.AutoSize = true;
            this.lblProblematicRf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProblematicRf.ForeColor = System.Drawing.Color.Red;
            this.lblProblematicRf.Location = new System.Drawing.Point(37, 431);
            this.lblProblematicRf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProblematicRf.Name = "lblProblematicRf";
            this.lblProblematicRf.Size = new System.Drawing.Size(612, 25);
            this.lblProblematicRf.TabIndex = 77;
            this.lblProblematicRf.Text = "This modem requires a factory update. Please contact Contoso Support";
            this.lblProblematicRf.Visible = false;
            // 
            // lblRfTxt
            // 
            this.lblRfTxt.AutoSize = true;
            this.lblRfTxt.Location = new System.Drawing.Point(480, 142);
            this.lblRfTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRfTxt.Name = "lblRfTxt";
            this.lblRfTxt.Size = new System.Drawing.Size(30, 17);
            this.lblRfTxt.TabIndex = 78;
            this.lblRfTxt.Text = "RF:";
            // 
            // lblRf
            // 
            this.lblRf.AutoSize = true;
            this.lblRf.Location = new System.Drawing.Point(513, 142);
            this.lblRf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRf.Name = "lblRf";
            this.lblRf.Size = new System.Drawing.Size(28, 17);
            this.lblRf.TabIndex = 79;
            this.lblRf.Text = "     ";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(578, 277);
            this.lblMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(28, 17);
            this.lblMode.TabIndex = 81;
            this.lblMode.Text = "     ";
            this.lblMode.Visible = false;
            // 
            // lblModeTxt
            // 
            this.lblModeTxt.AutoSize = true;
            this.lblModeTxt.Location = new System.Drawing.Point(480, 277);
            this.lblModeTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModeTxt.Name = "lblModeTxt";
            this.lblModeTxt.Size = new System.Drawing.Size(47, 17);
            this.lblModeTxt.TabIndex = 80;
            this.lblModeTxt.Text = "Mode:";
            this.lblModeTxt.Visible = false;
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Location = new System.Drawing.Point(578, 310);
            this.lblBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new System.Drawing.Size(28, 17);
            this.lblBand.TabIndex = 83;
            this.lblBand.Text = "     ";
            this.lblBand.Visible = false;
            // 
            // lblBandTxt
            // 
            this.lblBandTxt.AutoSize = true;
            this.lblBandTxt.Location = new System.Drawing.Point(480, 310);
            this.lblBandTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBandTxt.Name = "lblBandTxt";
            this.lblBandTxt.Size = new System.Drawing.Size(45, 17);
            this.lblBandTxt.TabIndex = 82;
            this.lblBandTxt.Text = "Band:";
            this.lblBandTxt.Visible = false;
            // 
            // lblRoam
            // 
            this.lblRoam.AutoSize = true;
            this.lblRoam.Location = new System.Drawing.Point(578, 343);
            this.lblRoam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoam.Name = "lblRoam";
            this.lblRoam.Size = new System.Drawing.Size(28, 17);
            this.lblRoam.TabIndex = 85;
            this.lblRoam.Text = "     ";
            this.lblRoam.Visible = false;
            // 
            // lblRoamTxt
            // 
            this.lblRoamTxt.AutoSize = true;
            this.lblRoamTxt.Location = new System.Drawing.Point(480, 343);
            this.lblRoamTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoamTxt.Name = "lblRoamTxt";
            this.lblRoamTxt.Size = new System.Drawing.Size(49, 17);
            this.lblRoamTxt.TabIndex = 84;
            this.lblRoamTxt.Text = "Roam:";
            this.lblRoamTxt.Visible = false;
            // 
            // btnModeSet
            // 
            this.btnModeSet.Location = new System.Drawing.Point(805, 268);
            this.btnModeSet.Margin = new System.Windows.Forms.Padding(4);
            this.btnModeSet.Name = "btnModeSet";
            this.btnModeSet.Size = new System.Drawing.Size(108, 33);
            this.btnModeSet.TabIndex = 86;
            this.btnModeSet.Text = "Change";
            this.btnModeSet.UseVisualStyleBackColor = true;
            this.btnModeSet.Visible = false;
            this.btnModeSet.Click += new System.EventHandler(this.btnModeSet_Click);
            // 
            // btnWiFiEnableDisable
            // 
            this.btnWiFiEnableDisable.Location = new System.Drawing.Point(365, 302);
            this.btnWiFiEnableDisable.Margin = new System.Windows.Forms.Padding(4);
            this.btnWiFiEnableDisable.Name = "btnWiFiEnableDisable";
            this.btnWiFiEnableDisable.Size = new System.Drawing.Size(108, 33);
            this.btnWiFiEnableDisable.TabIndex = 87;
            this.btnWiFiEnableDisable.Text = "Disable";
            this.btnWiFiEnableDisable.UseVisualStyleBackColor = true;
            this.btnWiFiEnableDisable.Visible = false;
            this.btnWiFiEnableDisable.Click += new System.EventHandler(this.btnWiFiEnableDisable_Click);
            // 
            // lblWifiStatusTxt
            // 
            this.lblWifiStatusTxt.AutoSize = true;
            this.lblWifiStatusTxt.Location = new System.Drawing.Point(20, 310);
            this.lblWifiStatusTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWifiStatusTxt.Name = "lblWifiStatusTxt";
            this.lblWifiStatusTxt.Size = new System.Drawing.Size(88, 17);
            this.lblWifiStatusTxt.TabIndex = 88;
            this.lblWifiStatusTxt.Text = "Wi-Fi Status:";
            this.lblWifiStatusTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWifiStatusTxt.Visible = false;
            // 
            // lblWifiStatus
            // 
            this.lblWifiStatus.AutoSize = true;
            this.lblWifiStatus.Location = new System.Drawing.Point(141, 311);
            this.lblWifiStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWifiStatus.Name = "lblWifiStatus";
            this.lblWifiStatus.Size = new System.Drawing.Size(28, 17);
            this.lblWifiStatus.TabIndex = 89;
            this.lblWifiStatus.Text = "     ";
            // 
            // lblSubStatus
            // 
            this.lblSubStatus.AutoSize = true;
            this.lblSubStatus.Location = new System.Drawing.Point(37, 343);
            this.lblSubStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubStatus.Name = "lblSubStatus";
            this.lblSubStatus.Size = new System.Drawing.Size(28, 17);
            this.lblSubStatus.TabIndex = 90;
            this.lblSubStatus.Text = "     ";
            // 
            // Configurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 527);
            this.Controls.Add(this.lblSubStatus);
            this.Controls.Add(this.lblWifiStatus);
            this.Controls.Add(this.lblWifiStatusTxt);
            this.Controls.Add(this.btnWiFiEnableDisable);
            this.Controls.Add(this.btnModeSet);
            this.Controls.Add(this.lblRoam);
            this.Controls.Add(this.lblRoamTxt);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.lblBandTxt);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.lblModeTxt);
            this.Controls.Add(this.lblRf);
            this.Controls.Add(this.lblRfTxt);
            this.Controls.Add(this.lblProblematicRf);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblPhoneTxt);
            this.Controls.Add(this.btnSSIDSet);
            this.Controls.Add(this.lblSSID);
            this.Controls.Add(this.lblWifiPassword);
            this.Controls.Add(this.lblWifiPasswordTxt);
            this.Controls.Add(this.lblSSIDTxt);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.btnBaudSet);
            this.Controls.Add(this.lblBaudTxt);
            this.Controls.Add(this.lblSIM);
            this.Controls.Add(this.lblSIMTxt);
            this.Controls.Add(this.lblPRL);
            this.Controls.Add(this.lblPRLTxt);
            this.Controls.Add(this.lblAPNPass);
            this.Controls.Add(this.lblAPNUser);
            this.Controls.Add(this.lblAPNPassTxt);
            this.Controls.Add(this.lblAPNUserTxt);
            this.Controls.Add(this.lblImei);
            this.Controls.Add(this.lblImeiTxt);
            this.Controls.Add(this.btnOtaspAPN);
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.lblFirmware);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblServiceTxt);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblModelTxt);
            this.Controls.Add(this.lblWan);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.lblNetwork);
            this.Controls.Add(this.lblApn);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSignal);
            this.Controls.Add(this.pBoxFirmware);
            this.Controls.Add(this.pBoxScript);
            this.Controls.Add(this.lblStatusTxt);
            this.Controls.Add(this.lblAPNTxt);
            this.Controls.Add(this.lblNetworkTxt);
            this.Controls.Add(this.lblSignalTxt);
            this.Controls.Add(this.lblScriptTxt);
            this.Controls.Add(this.lblFirmwareTxt);
            this.Controls.Add(this.lblWanTxt);
            this.Controls.Add(this.lstLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Configurator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurator";
            this.Load += new System.EventHandler(this.Configurator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFirmware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxScript)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
