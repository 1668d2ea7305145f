using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Configurator
{
    public partial class Configurator : Form
    {
        #region Class members
        #region Static members
        private const int MaxListItems = 3000;
        private const int TrimListItems = 300;
        private const int SleepModemThread = 3000;
        private const int SleepSocketFinding = 1000;
        private const int Sleep1Second = 1000;
        private const int WaitOtaspReboot = 180000;
        private const int DotsToShowBehindStatus = 5;
        private const int SignalStrengthSuperLow = -1000;
        private const int SignalStrengthThreshold = -105;
        private const int FormHeightTillStatus = 437;
        private const int FormHeightFull = 755;
        private const string ProblematicRf = "MC5728V P2813300";

        public static string FirmwareDirectory = "Firmware\\";  // The address directory name in Sling Shot.
        public static string ScriptsDirectory = "Scripts\\";    // The address directory name in Sling Shot.
        public static string FieldHubSubdir = "field_hub\\";    // The address directory name within Firmware\Scripts for field hub.
        public static string BaseSubdir = "base\\";    // The address directory name within Firmware\Scripts for base.
        public static readonly ILog Log = LogManager.GetLogger("Configurator");
        public static int WrongPasswordCount = 0;
        public static bool ModemRequiresPassword = true;
        #endregion // Static members

        #region Member variables
        public static int SleepTime = 100;
        public static int SleepRebootTime = 30 * 1000;
        private int _progressPercent = 1;
        private int _lastSignalStrength = SignalStrengthSuperLow;
        private readonly PrivateFontCollection _pfc = new PrivateFontCollection();
        private readonly WindowsFormsSynchronizationContext _mUiContext = new WindowsFormsSynchronizationContext();

        private FieldHubs _fieldHubs;
        private bool IsDownloadComplete { get; set; }
        private bool IsDownloadSuccessful { get; set; }
        private bool _forceFirmware;
        private bool _forceScript;
        private bool _forceOtasp;
        private bool _forceApn;
        private bool _forceFactoryReset;
        private bool _forceReset;
        private bool _forceBaud;
        private bool _forceWifiSsid;
        private bool _forceMode;
        private bool _forceWifiEnableDisable;
        private string _baudRate;
        private string _wifiSsid;
        private string _wifiPassword;
        private string _wifiEnableDisable;
        private string _newApn;
        private string _apnUsername;
        private string _apnPassword;
        private string _customSierraPassword;
        private string _mode;
        private string _band;
        private string _roam;
        private int _loopCounter;
        private bool _needScriptUpdate;
        private bool _commonDialogIsShown;
        private bool _unsupportedModem;
        private Modem _modem;
        private Upload _upload;
        private SocketInfo _socket;
        private List<SocketInfo> _socketList;
        private int _socketIdCounter;
        #endregion // member variables

        public Configurator()
        {
            InitializeComponent();
            LoadUiFont();
        }

        #region Event handlers
        private void Configurator_Load(object sender, EventArgs e)
        {
            Height = FormHeightTillStatus;
            ShowIcon = false;
            _fieldHubs = new FieldHubs();
            Thread.CurrentThread.Name = "UI";
            Text += string.Format(" (v {0})", Application.ProductVersion);
            SetUiFont();
            LogResponse("\r\n\r\n\r\n", false);
            LogResponse("------------------------------------------", false);
            LogResponse("STARTING UP", false);
            LogResponse("------------------------------------------", false);
            SetupDefaultSockets();
            downloadWorker.RunWorkerAsync();
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            lstLog.Items.Clear();
        }

        #region Event handlers - baud rate
        private void btnBaudSet_Click(object sender, EventArgs e)
        {
            // Ignores the click while a baud change is still queued, so an earlier request cannot
            // be overwritten before the worker applies it.
            if (_forceBaud) return;
            var baudForm = new BaudForm(lblBaud.Text);
            baudForm.ShowDialog();
            // UserClosing is checked in the negative sense: when it is false, the dialog is
            // treated as dismissed without a choice. The lock set by other requests is released in
            // that case too.
            if (!baudForm.UserClosing)
            {
                ClearEventInProgress("btnBaudSet_Click");
                return;
            }

            var baud = baudForm.Controls["cboBaud"].Text;
            int baudRateToSet;
            // The request is dropped when the value is empty, not an integer, or the same as the
            // current rate. The parsed number is used only for this check, and the rate is stored
            // as text.
            if (string.IsNullOrEmpty(baud) || !int.TryParse(baud, out baudRateToSet) || lblBaud.Text == baud)
            {
                _forceBaud = false;
                _baudRate = "";
                ClearEventInProgress("btnBaudSet_Click");
                return;
            }
            _forceBaud = true;
            _baudRate = baud;
            MarkEventInProgress("btnBaudSet_Click");
        }
        #endregion // - baud rate

        #region Event handlers - network provisioning
        private void btnOtaspAPN_Click(object sender, EventArgs e)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            // For gsm devices, edit apn and user info. For cdma, start OTASP
            if (lblModel.Text.Contains("5800") || lblModel.Text.Contains("6800")
                || lblModel.Text.Contains("5830") || (_modem != null && _modem.IsSierra))
            {
                LogResponse(string.Format(method + "Opening APN form with {0} and {1}", ModemInfo.ApnUsername,
                    "****"), false);
                // The current APN is passed in lower case, but the comparison below uses
                // ModemInfo.Apn as is. Only an exact match of all three values counts as "no
                // change".
                var apnForm = new ApnForm(lblApn.Text.ToLower(), ModemInfo.ApnUsername, ModemInfo.ApnPassword);
                apnForm.ShowDialog();
                if (!apnForm.UserClosing)
                {
                    LogResponse(method + "User closed the form without interaction", false);
                    ClearEventInProgress("btnOtaspAPN_Click");
                    return;
                }
                _newApn = apnForm.Controls["txtApn"].Text;
                _apnUsername = apnForm.Controls["grpBox"].Controls["txtUsername"].Text;
                _apnPassword = apnForm.Controls["grpBox"].Controls["txtPassword"].Text;

                LogResponse(string.Format("[btnOtaspAPN_Click]: User provided APN {0}; User {1}, Pw {2}", _newApn, 
                    _apnUsername, "****"), false);

                if (ModemInfo.Apn == _newApn && ModemInfo.ApnUsername == _apnUsername && ModemInfo.ApnPassword == _apnPassword)
                {
                    LogResponse(method + "It appears no changes were made to the data", false);
                    _forceApn = false;
                    ClearEventInProgress("btnOtaspAPN_Click");
                    return;
                }

                LogResponse(method + "Flagging APN change", false);
                _forceApn = true;
                MarkEventInProgress("btnOtaspAPN_Click-APN");
            }
            else if (lblModel.Text.Contains("5600") || lblModel.Text.Contains("5630") || lblModel.Text.Contains("6600"))
            {
                LogResponse(string.Format("[btnOtaspAPN_Click]: Checking signl strength to do OTASP. Last signal strength {0}; threshold {1}", _lastSignalStrength, SignalStrengthThreshold), false);
                // OTASP is refused while the last reading is below -105 dBm. Before any reading,
                // the value is -1000, so provisioning is blocked until diagnostics report a
                // signal.
                if (_lastSignalStrength < SignalStrengthThreshold)
                {
                    var poorSignalStrengthMessage = "Please ensure that the antenna is connected and signal strength is more than " + SignalStrengthThreshold + " dBm";
                    MessageBox.Show(this, poorSignalStrengthMessage, "Signal strength too low", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogResponse(method + "Poor signal strength. Informed user", false);
                    return;
                }

                LogResponse(method + "Signal strength is good", false);
                var questionToAsk = "The field hub will initialize over-the-air service provisioning with the carrier.\nAre you sure you would like to continue?";
                var userResponse = MessageBox.Show(this, questionToAsk, "Activation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                switch (userResponse)
                {
                    // Both the OTASP and APN tags are logged, but only _forceOtasp is set. The
                    // worker clears it after one attempt.
                    case DialogResult.Yes:
                        LogResponse("[btnOtaspAPN_Click]: Setting OTASP flag", false);
                        MarkEventInProgress("btnOtaspAPN_Click-OTASP");
                        _forceOtasp = true;
                        MarkEventInProgress("btnOtaspAPN_Click-APN");
                        break;
                    case DialogResult.No:
                    case DialogResult.Cancel:
                        // Do nothing
                        break;
                }
            }
            else
            {
                Log.WarnFormat("[btnOtaspAPN_Click]: Provision was clicked but the app cannot determine the model, passed model:{0}", ModemInfo.Model);
                MessageBox.Show("Still contacting field hub, please wait a few seconds and try again.", "Provision", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion // - network provisioning

        #region Event handlers - mode, band and roam
        private void btnModeSet_Click(object sender, EventArgs e)
        {
            if (_forceMode) return;
            var operModeSetForm = new OpModes();
            operModeSetForm.ShowDialog();
            if (!operModeSetForm.UserClosing)
            {
                ClearEventInProgress("btnModeSet_Click");
                return;
            }

            // Setting the flag before reading the dialog keeps a change entered before any modem
            // object exists. The equality check below can still clear it.
            if (_modem == null)
            {
                _forceMode = true;
            }

            // Each option is stored as the text before the first colon. For example, "2: Auto" is
            // stored as "2".
            _mode = operModeSetForm.Controls["cboMode"].Text.Split(':')[0];
            _band = operModeSetForm.Controls["cboBand"].Text.Split(':')[0];
            _roam = operModeSetForm.Controls["cboRoam"].Text.Split(':')[0];

            if (ModemInfo.Mode == _mode && ModemInfo.Band == _band && ModemInfo.Roam == _roam)
            {
                ClearEventInProgress("btnModeSet_Click");
                _forceMode = false;
                return;
            }
            _forceMode = true;
            MarkEventInProgress("btnModeSet_Click");
        }
        #endregion // - mode, band and roam

        #region Event handlers - SSID and Wi-Fi passphrase
        private void btnSSIDSet_Click(object sender, EventArgs e)
        {
            if (_forceWifiSsid) return;
            // The Wi-Fi dialog gets the IMEI for APN-capable hubs and the numeric form of the ESN
            // for the others.
            var imei = ModemInfo.ApnAble ? ModemInfo.Imei : ModemInfo.ConvertEsnToInt(ModemInfo.Esn);
            var operSsidSetForm = new WifiForm(ModemInfo.WifiSsid, ModemInfo.WifiPassword, imei, ModemInfo.Serial, ModemInfo.IsSierraModel(""));
            operSsidSetForm.ShowDialog();
            if (!operSsidSetForm.UserClosing)
            {
                ClearEventInProgress("btnSSIDSet_Click");
                return;
            }

            if (_modem == null)
            {
                _forceWifiSsid = true;
            }

            _wifiSsid = operSsidSetForm.Controls["txtSSID"].Text;
            _wifiPassword = operSsidSetForm.Controls["txtPassphrase"].Text;
            // The SSID and passphrase are always queued, even when they are unchanged. There is no
            // comparison against the current values here.
            _forceWifiSsid = true;
            MarkEventInProgress("btnSSIDSet_Click");
        }
        #endregion // - SSID and Wi-Fi passphrase

        #region Event handlers - Wi-Fi enable and disable
        /// <summary>
        /// This method will only be invoked when the field hub has diagnostics
        /// to determine the Wi-Fi state. 
        /// </summary>
        private void btnWiFiEnableDisable_Click(object sender, EventArgs e)
        {
            // The button text names the action to take. For example, "Disable" is passed to
            // SetWifiState, and the worker logs "Wi-Fi Disabled".
            MarkEventInProgress("btnWiFiEnableDisable_Click");
            _wifiEnableDisable = btnWiFiEnableDisable.Text;
            _forceWifiEnableDisable = true;
        }
        #endregion // - Wi-Fi enable and disable
        #endregion // Event handlers

        #region Methods
        #region Methods - Reset operations
        /// <summary>
        /// The modem loop keeps the UI locked and skips its rest period while this returns true.
        /// </summary>
        private bool HasWaitingJobs()
        {
            return _forceFirmware || _forceScript || _forceOtasp || _forceApn || _forceFactoryReset || _forceReset ||
                   _forceBaud || _forceWifiSsid || _forceMode || _forceWifiEnableDisable;
        }

        /// <summary>
        /// hideUiItems posts the visibility change to the UI context, so it is safe to call from
        /// the worker thread. Pass false to keep the rows visible.
        /// </summary>
        private void SetFlagsOff(bool hideUiItems = true)
        {
            _forceFirmware = false;
            _forceScript = false;
            _forceOtasp = false;
            _forceApn = false;
            _forceFactoryReset = false;
            _forceReset = false;
            _forceBaud = false;
            _forceWifiSsid = false;
            _forceMode = false;
            _forceWifiEnableDisable = false;
            if (hideUiItems)
            {
                _mUiContext.Post(SetUiItemsVisibility, false);
            }
        }
        #endregion // Methods - Reset operations

        #region Methods - Initialize Configurator
        private unsafe void LoadUiFont()
        {
            try
            {
                // The buffer is pinned only inside this block. Both the private collection and GDI
                // receive the same pointer, and any failure leaves the default fonts in place.
                fixed (byte* fnt = Properties.Resources.MyriadPro_Regular)
                {
                    uint fontCount = 0;
                    _pfc.AddMemoryFont((IntPtr)fnt, Properties.Resources.MyriadPro_Regular.Length);
                    AddFontMemResourceEx((IntPtr)fnt, (uint)Properties.Resources.MyriadPro_Regular.Length, IntPtr.Zero, ref fontCount);
                    _fontLoaded = true;
                }
            }
            catch
            {
                _fontLoaded = false;
            }
        }

        private void SetUiFont()
        {
            // Labels whose name ends in "Txt" are captions and get the bold face. All other labels
            // are values and get the regular face.
            if (!_fontLoaded) return;
            _font = new Font(_pfc.Families[0], 12);
            _boldFont = new Font(_pfc.Families[0], 12, FontStyle.Bold);
            var labels = Controls.OfType<Label>().ToList();
            foreach (var label in labels)
            {
                label.Font = label.Name.EndsWith("Txt") ? _boldFont : _font;
            }
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);
        private bool _fontLoaded;
        private Font _font;
        private Font _boldFont;

        /// <summary>
        /// These are the fallback addresses tried before or without the update data. Ids start at 1
        /// and increase in list order.
        /// </summary>
        private void SetupDefaultSockets()
        {
            _socketIdCounter = 1;
            _socketList = new List<SocketInfo>
            {
                new SocketInfo
                {
                    Ip = "192.168.111.1",
                    Port = "6070",
                    Id = _socketIdCounter++
                },
                new SocketInfo
                {
                    Ip = "192.168.0.1",
                    Port = "6070",
                    Id = _socketIdCounter++
                },
                new SocketInfo
                {
                    Ip = "10.1.1.1",
                    Port = "6070",
                    Id = _socketIdCounter++
                },
                new SocketInfo
                {
                    Ip = "10.1.1.1",
                    Port = "8088",
                    Id = _socketIdCounter++
                },
                new SocketInfo
                {
                    Ip = "192.168.13.31",
                    Port = "8088",
                    Id = _socketIdCounter++
                },
                new SocketInfo
                {
                    Ip = "192.168.14.31",
                    Port = "8088",
                    Id = _socketIdCounter++
                }
            };
            // The HubSockets setting, when present, replaces the built-in addresses.
            var configuredSockets = ConfigurationManager.AppSettings["HubSockets"];
            if (string.IsNullOrEmpty(configuredSockets)) return;
            _socketList.Clear();
            PopulateSockets(configuredSockets.Split(','));
        }

        private void SetupSocketsAfterDownload()
        {
            // The list is replaced only after a download that returned at least one hub or base
            // entry. Otherwise the defaults stay in place.
            if (IsDownloadSuccessful == false || _fieldHubs.FHs.Count + _fieldHubs.Bases.Count == 0)
            {
                return;
            }

            _socketList.Clear();
            _socketIdCounter = 0;

            ScanSockets(_fieldHubs.FHs);
            ScanSockets(_fieldHubs.Bases);
        }

        private void ScanSockets(IEnumerable<FieldHubInfo> hubs)
        {
            foreach (var hub in hubs)
            {
                var usbSockets = hub.UsbSocket.Split(',');
                PopulateSockets(usbSockets);

                var ethernetSockets = hub.EthernetSocket.Split(',');
                PopulateSockets(ethernetSockets);
            }
        }

        private void PopulateSockets(IEnumerable<string> sockets)
        {
            var ipAndPorts = sockets.Select(socket => socket.Split(':'));
            foreach (var ipAndPort in ipAndPorts)
            {
                // When an entry does not split into exactly two parts, that entry and all later
                // entries in the same list are skipped, because the method returns.
                if (ipAndPort.Count() != 2) return;
                _socketList.Add(new SocketInfo
                {
                    Ip = ipAndPort[0],
                    Port = ipAndPort[1],
                    Id = _socketIdCounter++
                });
            }
        }
        #endregion // Methods - Initialize Configurator

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            // Ctrl+L toggles the log panel, which extends the form from 437 to 755 pixels tall.
            if (keyData == (Keys.L | Keys.Control))
            {
                if (!lstLog.Visible)
                {
                    btnClearLog.Visible = true;
                    Height = FormHeightFull;
                    lstLog.Visible = true;
                    return true;
                }
                Height = FormHeightTillStatus;
                lstLog.Visible = false;
                btnClearLog.Visible = false;
                return true;
            }
            if (keyData == (Keys.H | Keys.Control))
            {
                var help = new Help();
                help.ShowDialog();
                return true;
            }

            // Ctrl+F1 (forced firmware), Ctrl+F2 (forced script), Ctrl+Shift+F7 (factory reset)
            // and Ctrl+Shift+F5 (reboot) are ignored while another change is in progress.
            if (keyData == (Keys.F1 | Keys.Control) && _modem != null && !ModemInfo.WorkingOnModem)
            {
                if (!_modem.IsSierra)
                {
                    DialogResult userResponse = MessageBox.Show(this, "BlueTree field hub will be forcibly updated. Sierra wireless field hub are updated only over the air.",
                        "Firmware update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (userResponse == DialogResult.OK)
                    {
                        _forceFirmware = true;
                        MarkEventInProgress("ProcessCmdKey-Ctrl+F1");
                        LogResponse(method + "CTRL+F1 flagging forced firmware", false);
                    }
                    else
                    {
                        _forceFirmware = false;
                        ClearEventInProgress("ProcessCmdKey-Ctrl+F1");
                        LogResponse(method + "CTRL+F1 - User cancelled out of forcing firmware", false);
                    }
                    return true;
                }
                MessageBox.Show("Firmware update cannot be forced on this field hub.",
                    "Firmware update for Sierra field hub", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (keyData == (Keys.F2 | Keys.Control) && !ModemInfo.WorkingOnModem)
            {
                DialogResult userResponse = MessageBox.Show(this, @"Please be patient while your field hub is scripted to generic settings. The field hub may reboot serveral times if it has connection to the network as it gets updated for your region.", "Script update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (userResponse == DialogResult.OK)
                {
                    _forceScript = true;
                    MarkEventInProgress("ProcessCmdKey-Ctrl+F2");
                    LogResponse(method + "CTRL+F2 flagging forced script", false);
                }
                else
                {
                    _forceScript = false;
                    ClearEventInProgress("ProcessCmdKey-Ctrl+F2");
                    LogResponse(method + "CTRL+F2 - User cancelled out of forcing script", false);
                }
                return true;
            }
            if (keyData == (Keys.F7 | Keys.Shift | Keys.Control) && !ModemInfo.WorkingOnModem)
            {
                // A factory reset is refused for Sierra and for any known model whose name does
                // not start with "BT". With an empty model and no Sierra modem, the reset is
                // allowed.
                if ((_modem != null && _modem.IsSierra) || (!(string.IsNullOrEmpty(ModemInfo.Model)) && !ModemInfo.Model.ToUpper().StartsWith("BT")))
                {
                    LogResponse(method + "CTRL+SHIFT+F7 detected and model is not BT. Won't force factory reset " +
                                ModemInfo.Model.ToUpper(), false);
                    MessageBox.Show(this, "Sierra field hub cannot be reset to factory defaults at this time", 
                        "Resetting field hub to factory default", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _forceFactoryReset = false;
                    return false;
                }
                LogResponse(method + "CTRL+SHIFT+F7 detected. Flagging forced factory reset", false);
                DialogResult userResponse = MessageBox.Show(this, @"Your field hub will be reset to factory default. You may need to re-enter APN information", 
                    "Resetting field hub to factory default", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (userResponse == DialogResult.OK)
                {
                    _forceFactoryReset = true;
                    MarkEventInProgress("ProcessCmdKey-Ctrl+Shift+F7");
                    LogResponse(method + "CTRL+SHIFT+F7 factory reset flag set", false);
                }
                else
                {
                    _forceFactoryReset = false;
                    ClearEventInProgress("ProcessCmdKey-Ctrl+Shift+F7");
                    LogResponse(method + "CTRL+SHIFT+F7 - User cancelled out of factory reset", false);
                }
                return true;
            }
            if (keyData == (Keys.F5 | Keys.Shift | Keys.Control) && !ModemInfo.WorkingOnModem)
            {
                DialogResult userResponse = MessageBox.Show(@"Field hub will reboot",
                    "Reboot", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (userResponse == DialogResult.OK)
                {
                    _forceReset = true;
                    MarkEventInProgress("ProcessCmdKey-Ctrl+Shift+F5");
                    LogResponse(method + "CTRL+SHIFT+F5 reset flag set", false);
                }
                else
                {
                    _forceReset = false;
                    ClearEventInProgress("ProcessCmdKey-Ctrl+Shift+F5");
                    LogResponse(method + "CTRL+SHIFT+F5 - User cancelled out of reset", false);
                }
                return true;
            }
            if (keyData == (Keys.F9 | Keys.Control))
            {
                // Ctrl+F9 copies the visible log to the clipboard, which takes no empty text. The
                // key still goes to the base handler.
                if (lstLog.Items.Count > 0) Clipboard.SetText(string.Join("\r\n", lstLog.Items.Cast<string>()));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion // Methods

        #region Background Worker methods
        #region downloadWorker
        /// <summary>
        /// This method handles downloading files required by this application.
        /// The application downloads the JSON file upon every invocation, as
        /// there maybe new support for additional new firmware versions and
        /// scripts, this sync is mandatory for proper functioning.
        /// Once the JSON parsing has completed, this method invokes the
        /// downloading of firmware and scripts based on the JSON contents.
        /// </summary>
        private void DownloadFiles()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            downloadWorker.ReportProgress(1, "Checking Slingshot for updates");
            LogResponse(method + "Checking Slingshot for updates");
            try
            {
                var downloadTimeWatch = new Stopwatch();
                downloadTimeWatch.Start();
                var downloadFile = new DownloadFile(_fieldHubs);
                downloadFile.SignalUiLog += LogSubMessagesFromThreads;
                LogResponse(method + "Initiating JSON download");
                var jsonDownloadResult = downloadFile.InitiateDownload(FirmwareDirectory, ScriptsDirectory,
                                                                       FieldHubSubdir, BaseSubdir);
                IsDownloadSuccessful = jsonDownloadResult;
                if (!jsonDownloadResult)
                {
                    LogResponse(method + "Not able to download JSON");
                    return;
                }

                LogResponse(method + "JSON downloaded");
                SetupSocketsAfterDownload();
                // Showing the form icon is the UI sign that the update service was reached. It has
                // to run on the UI thread.
                Invoke((Action) (() => ShowIcon = true));

                downloadWorker.ReportProgress(5, "Application is up to date");
                LogResponse("Checking Slingshot for updates");
                // Whole seconds from integer division. For example, 2500 ms is logged as 2.
                LogResponse(string.Format(method + "Download of files from Slingshot took: {0} second(s)",
                                          (downloadTimeWatch.ElapsedMilliseconds/1000)));
            }
            catch (Exception ex)
            {
                downloadWorker.ReportProgress(10, "Could not connect to Slingshot server");
                Thread.Sleep(SleepTime);
                LogResponse(method + "Could not connect to Slingshot server - " + ex.Message, true);
                IsDownloadSuccessful = false;
            }
            // Clears the sub-status on both paths, after the success and after the catch.
            WriteSubResponse("");
        }
        #endregion // - downloadWorker

        #region Response output
        private void SetOtaspApnButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) delegate { SetOtaspApnButtonState(enabled); });
                return;
            }
            btnOtaspAPN.Visible = enabled;
            lblApn.Enabled = enabled;
            lblAPNUser.Enabled = enabled;
            lblAPNPass.Enabled = enabled;
        }

        private void ShowSierraSettingMessage()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) delegate { ShowSierraSettingMessage(); });
                return;
            }
            MessageBox.Show(this, "Configuration will be effective after a reboot", "Configuration changed",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ShowBaudSettingMessage()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ShowBaudSettingMessage(); });
                return;
            }
            MessageBox.Show(this, "Baud rate will be effective after a reboot", "Baud rate",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ShowApnSettingMessage()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ShowApnSettingMessage(); });
                return;
            }
            MessageBox.Show(this, "APN will be effective after a reboot", "APN message",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void WriteSubResponse(string response)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => WriteSubResponse(response)));
                return;
            }
            lblSubStatus.Text = response;
            // Update and DoEvents repaint the label at once, because the UI thread may be busy
            // with other handlers.
            lblSubStatus.Update();
            Application.DoEvents();
        }

        private void WriteResponse(string response, bool writeToLastOutput = false, bool showInStatus = false)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => WriteResponse(response, writeToLastOutput, showInStatus)));
                return;
            }

            // Trimming happens before adding, so the list holds at most 3000 items plus the one
            // being added. It then drops the oldest 300.
            LimitListItems();
            if (writeToLastOutput)
            {
                // Appends the text to the last log line instead of adding a new line. The status
                // label is appended to in the same way.
                if (lstLog.Items.Count > 0)
                {
                    lstLog.Items[lstLog.Items.Count - 1] = lstLog.Items[lstLog.Items.Count - 1] + response;
                }

                if (showInStatus)
                {
                    lblStatus.Text += response;
                }
            }
            else
            {
                lstLog.Items.Add(response);

                if (showInStatus)
                {
                    lblStatus.Text = GetActiveResponse(lblStatus.Text, response);
                }
            }

            lstLog.Update();
            lstLog.Refresh();
            lblStatus.Update();
            lblSubStatus.Update();
            Application.DoEvents();
        }

        /// <summary>
        /// Repeating the same status adds one dot per call, up to 5 dots, then resets. For example,
        /// "Detecting" becomes "Detecting." and then, after "Detecting.....", goes back to
        /// "Detecting".
        /// </summary>
        private static string GetActiveResponse(string currentValue, string writeValue)
        {
            if (currentValue.Trim('.') != writeValue)
            {
                return writeValue;
            }
            var numOfDots = currentValue.Count(t => t == '.');
            if (numOfDots >= DotsToShowBehindStatus)
            {
                return writeValue;
            }
            return currentValue + ".";
        }

        /// <summary>
        /// Static, so it also works without the form. It writes only to the log4net logger and not
        /// to the on-screen list.
        /// </summary>
        public static void LogResponse(string response, bool logError = false)
        {
            if (logError)
            {
                Log.Error(response);
            }
            else
            {
                Log.Debug(response);
            }
            Application.DoEvents();
        }

        private void LimitListItems()
        {
            if (lstLog.Items.Count <= MaxListItems) return;
            for (var i = 0; i < TrimListItems; i++)
            {
                if (lstLog.Items.Count > 0)
                {
                    lstLog.Items.RemoveAt(0);
                }
            }
            lstLog.Update();
            lstLog.Refresh();
            Application.DoEvents();
        }
        #endregion //Methods - Response output

        #region UI controls manipulation
        private void SetUiItemsVisibility(object visible)
        {
            var flagVisible = (bool) visible;
            lblApn.Visible = flagVisible;
            lblAPNTxt.Visible = flagVisible;
            lblAPNUser.Visible = flagVisible;
            lblAPNUserTxt.Visible = flagVisible;
            lblAPNPass.Visible = flagVisible;
            lblAPNPassTxt.Visible = flagVisible;
            lblImei.Visible = flagVisible;
            lblImeiTxt.Visible = flagVisible;
            lblPRL.Visible = flagVisible;
            lblPRLTxt.Visible = flagVisible;
            lblSIM.Visible = flagVisible;
            lblSIMTxt.Visible = flagVisible;
            lblMode.Visible = flagVisible;
            lblModeTxt.Visible = flagVisible;
            btnModeSet.Visible = flagVisible;
            lblBand.Visible = flagVisible;
            lblBandTxt.Visible = flagVisible;
            lblRoam.Visible = flagVisible;
            lblRoamTxt.Visible = flagVisible;
            lblBaud.Visible = flagVisible;
            lblBaudTxt.Visible = flagVisible;
            btnBaudSet.Visible = flagVisible;
            btnOtaspAPN.Visible = flagVisible;
            lblSSID.Visible = flagVisible;
            lblSSIDTxt.Visible = flagVisible;
            lblWifiPassword.Visible = flagVisible;
            lblWifiPasswordTxt.Visible = flagVisible;
            lblWifiStatus.Visible = flagVisible;
            lblWifiStatusTxt.Visible = flagVisible;
            btnSSIDSet.Visible = flagVisible;
            btnWiFiEnableDisable.Visible = flagVisible;
        }

        private void SetWifiUiItemsVisibility(object visible)
        {
            var flagVisible = (bool)visible;
            lblSSIDTxt.Visible = flagVisible;
            lblSSID.Visible = flagVisible;
            lblWifiPassword.Visible = flagVisible;
            lblWifiPasswordTxt.Visible = flagVisible;
            lblWifiStatus.Visible = flagVisible;
            lblWifiStatusTxt.Visible = flagVisible;
            btnSSIDSet.Visible = flagVisible;
            btnWiFiEnableDisable.Visible = flagVisible;
        }

        private void SetApnUiVisible(object visible)
        {
            var flagVisible = (bool)visible;
            lblApn.Visible = flagVisible;
            lblAPNTxt.Visible = flagVisible;
            lblAPNUser.Visible = flagVisible;
            lblAPNUserTxt.Visible = flagVisible;
            lblAPNPass.Visible = flagVisible;
            lblAPNPassTxt.Visible = flagVisible;
            lblSIM.Visible = flagVisible;
            lblSIMTxt.Visible = flagVisible;
            lblMode.Visible = flagVisible;
            lblModeTxt.Visible = flagVisible;
            btnModeSet.Visible = flagVisible;
            lblBand.Visible = flagVisible;
            lblBandTxt.Visible = flagVisible;
            lblRoam.Visible = flagVisible;
            lblRoamTxt.Visible = flagVisible;
            // The baud row and the provision button are always shown, whichever hub type it is.
            // PRL is shown only for hubs without APN support, and SIM only for hubs with it.
            lblBaudTxt.Visible = lblBaud.Visible = btnBaudSet.Visible = btnOtaspAPN.Visible = true;
            lblPRL.Visible = !flagVisible;
            lblPRLTxt.Visible = !flagVisible;
        }

        private int GetSignalStrength(string signalString)
        {
            // When called from another thread, the result is always -1000 and the parsed value is
            // lost. Only a call on the UI thread returns a real reading.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => GetSignalStrength(signalString)));
                return SignalStrengthSuperLow;
            }
            if (string.IsNullOrEmpty(signalString)) return SignalStrengthSuperLow;
            // Removes everything except digits and minus signs. For example, "-87 dBm" parses as
            // -87. Text with two minus signs fails and gives -1000.
            var cleanNumber = Regex.Replace(signalString, "[^0-9-]", "");
            int signalStrength;
            if (!int.TryParse(cleanNumber, out signalStrength)) return SignalStrengthSuperLow;
            return signalStrength;
        }

        private void ShowModemInfo(bool unsupportedModem = false)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ShowModemInfo(unsupportedModem)));
                return;
            }
            lblModel.Text = ModemInfo.GetCleanModel();

            // A missing model or an unsupported hub clears all shared hub data and hides the extra
            // rows. The common fields below are then filled from the cleared data.
            if (string.IsNullOrEmpty(ModemInfo.Model) || unsupportedModem)
            {
                ModemInfo.ClearInformation();
                SetUiItemsVisibility(false);
                if (unsupportedModem)
                {
                    WriteResponse("Unsupported field hub", false, true);
                }
            }
            else
            {
                lblImei.Visible = true;
                lblImeiTxt.Visible = true;
                if (_modem != null)
                {
                    lblSSID.Text = ModemInfo.WifiSsid;
                    lblWifiPassword.Text = ModemInfo.WifiPassword;
                    // An empty state counts as disabled for the label. The button, however, shows
                    // "Disable" for anything other than "0", so an empty state offers "Disable".
                    lblWifiStatus.Text = !string.IsNullOrEmpty(ModemInfo.WifiState) &&
                                         ModemInfo.WifiState != "0"
                                             ? "Enabled"
                                             : "Disabled";
                    btnWiFiEnableDisable.Text = ModemInfo.WifiState != "0" ? "Disable" : "Enable";
                    SetWifiUiItemsVisibility(ModemInfo.IsWifi);
                }
                if (ModemInfo.ApnAble)
                {
                    // "NOTSET" (checked without regard to case) means no value is stored on the
                    // hub. The APN then falls back to the configured one, and the user and
                    // password are shown blank.
                    lblApn.Text = ModemInfo.Apn.ToUpper() == "NOTSET" ? ModemInfo.ApnInConfig : ModemInfo.Apn;
                    lblAPNUser.Text = ModemInfo.ApnUsername.Trim().ToUpper() == "NOTSET" ? "" : ModemInfo.ApnUsername;
                    lblAPNPass.Text = ModemInfo.ApnPassword.Trim().ToUpper() == "NOTSET" ? "" : ModemInfo.ApnPassword;
                    SetApnUiVisible(true);
                }
                else
                {
                    SetApnUiVisible(false);
                }
            }

            lblFirmware.Text = ModemInfo.Firmware;
            lblScript.Text = ModemInfo.Script;
            lblNetwork.Text = ModemInfo.GetCleanNetwork();
            lblService.Text = (string.IsNullOrEmpty(ModemInfo.NetworkSpeed) ? "" : ModemInfo.NetworkSpeed + " / ") + ModemInfo.Service;
            lblSignal.Text = ModemInfo.Signal;
            lblPhone.Text = ModemInfo.GetCleanPhone();
            lblMode.Text = ModemInfo.GetCleanMode();
            lblBand.Text = ModemInfo.GetCleanBand();
            lblRoam.Text = ModemInfo.GetCleanRoam();
            _lastSignalStrength = string.IsNullOrEmpty(ModemInfo.Signal)
                ? SignalStrengthSuperLow
                : GetSignalStrength(ModemInfo.Signal);
            lblWan.Text = ModemInfo.GetCleanWan();
            lblPRL.Text = ModemInfo.Prl;
            lblSIM.Text = ModemInfo.SimId;
            lblRf.Text = ModemInfo.RfModule;
            // The warning appears when the upper-cased RF module text contains the ProblematicRf
            // string.
            lblProblematicRf.Visible = ModemInfo.RfModule.ToUpper().Contains(ProblematicRf);

            lblImeiTxt.Text = ModemInfo.ApnAble ? "IMEI:" : "ESN:";
            lblImei.Text = ModemInfo.Imei;

            SetOtaspApnButtonState(ModemInfo.Model != "");

            pBoxFirmware.Visible = ModemInfo.Firmware != "";
            var firmware = ModemInfo.GetCleanAppFirmware();
            // The tick is shown when the hub firmware text contains the app firmware version.
            // Because an empty app version is contained in any string, the tick also shows when no
            // version is known.
            pBoxFirmware.Image = ModemInfo.Firmware.Contains(firmware)
                                     ? Properties.Resources.tick
                                     : Properties.Resources.warning;
            pBoxScript.Visible = ModemInfo.Script != "";
            // The script shows a tick only when no update is needed and ModemRequiresPassword is
            // true.
            pBoxScript.Image = (!_needScriptUpdate && ModemRequiresPassword)
                                   ? Properties.Resources.tick
                                   : Properties.Resources.warning;
            lblBaud.Text = ModemInfo.Baud;
        }

        private void LogMessagesFromThreads(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => LogMessagesFromThreads(sender, e)));
                return;
            }
            WriteResponse(((LogEventArgs) e).Data);
            Application.DoEvents();
        }

        private void LogSubMessagesFromThreads(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => LogSubMessagesFromThreads(sender, e)));
                return;
            }
            WriteSubResponse(((LogEventArgs)e).Data);
        }
        #endregion // - UI controls manipulation

        #region Socket handling
        /// <summary>
        /// This method finds a socket that can be connected to get further
        /// field hub information or perform configurations.
        /// </summary>
        /// <returns>SocketInfo object, that represents a workable IP address and port from the collection f SocketInfo object</returns>
        private SocketInfo FindSocket()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            LogResponse(method + "Attempting to find socket");
            var socketFinder = new SocketFinder();
            // Returns the first reachable entry in list order, so the order of the list sets which
            // address is preferred.
            var socketInfo = socketFinder.FindFirstConnectedSocket(_socketList);
            if (socketInfo == null)
            {
                LogResponse(method + "No socket appears ready. Will retry", true);
                Thread.Sleep(SleepTime);
            }
            else
            {
                LogResponse(method + "About to use socket " + socketInfo.Ip + ":" + socketInfo.Port + " with Id " +
                            socketInfo.Id);
            }
            LogResponse(method + "Attempting to find socket...DONE");
            return socketInfo;
        }
        #endregion // - Socket handling

        private void downloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            // The name is set only when the thread has none, because background worker threads may
            // be reused from the pool.
            if (Thread.CurrentThread.Name == null) Thread.CurrentThread.Name = "downloadWorker";
            LogResponse(method + "Will attempt to download JSON");
            DownloadFiles();
            LogResponse(method + "Attempting to download JSON completed");
        }

        private void downloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                WriteResponse(e.UserState.ToString(), false, true);
            }
        }

        private void downloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The modem loop starts only after the download attempt ends, whether it succeeded or
            // failed. The socket list is therefore final before the first search.
            IsDownloadComplete = true;
            modemWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Find a socket to connect to.
        /// </summary>
        /// <returns>True if socket is found, False otherwise</returns>
        private bool ModemWorkerFindSocket()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (_socket != null)
            {
                LogResponse(method + "Socket object is already valid. No need to find socket");
                return true;
            }

            LogResponse(method + "Attempt to find connectable socket");
            modemWorker.ReportProgress(_progressPercent++, "Detecting field hub");
            WriteResponse("Detecting field hub");
            _socket = FindSocket();
            if (_socket == null)
            {
                LogResponse(method + "None of the sockets could be connected");
                // With no reachable hub, all pending requests are dropped and the extra UI rows
                // are hidden, because the hub they were meant for is gone.
                SetFlagsOff();
                ShowModemInfo();
                LogResponse(method + "Retry socket search after " + SleepSocketFinding + " ms");
                // Returning false ends this pass. The completion handler restarts the worker, so
                // this sleep is the only delay between socket searches.
                Thread.Sleep(SleepSocketFinding);
                return false;
            }
            LogResponse(method + "Socket found. Attempt to find connectable socket...DONE");
            return true;
        }

        /// <summary>
        /// Setup the Modem object in order to interact with the field hub.
        /// If the connectivity is good, the socket won't be at a different
        /// IP address and port.
        /// </summary>
        private void ModemWorkerSetupObjects()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            LogResponse(method + "Attempting to set up modem object");
            // _modem is created once and then reused. On later passes only its address is changed.
            // ClearInformation and ShowModemInfo run before creation so that stale data from a
            // previous hub is not shown.
            if (_modem == null)
            {
                LogResponse(method + "Modem object is null. Setting it up");
                ModemInfo.ClearInformation();
                ShowModemInfo();
                _modem = new Modem(_fieldHubs, _socket);
                _modem.SignalUiLog += LogMessagesFromThreads;
            }
            else
            {
                LogResponse(method + "Modem object is NOT NULL. Socket is " + _socket.Ip + ":" + _socket.Port);
                _modem.SocketIp = _socket.Ip;
                // int.Parse throws if the port string is not numeric. Ports come from the default
                // list or from the downloaded hub entries.
                _modem.SocketPort = int.Parse(_socket.Port);
            }
            LogResponse(method + "Attempting to set up modem object...DONE");

            /*
             * Instantiate the upload object
             */
            LogResponse(method + "Attempting to set up upload object");
            // _upload is bound to the first _modem instance, which is never replaced, so it stays
            // valid for every pass.
            if (_upload == null)
            {
                _upload = new Upload(_modem);
                _upload.SignalUiLog += LogSubMessagesFromThreads;
            }
            LogResponse(method + "Attempting to set up upload object...DONE");
        }

        private void ModemWorkerSetupVariables()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            _needScriptUpdate = true;
            _loopCounter++;
            LogResponse(method + "Loop #" + _loopCounter);
        }

        /// <summary>
        /// This method finds a socket that can be connected to get further
        /// field hub information or perform configurations.
        /// </summary>
        /// <returns>True if a socket can be connected to, false otherwise</returns>
        private bool ModemWorkerFindConnectableSocket()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            // Clears the cached socket so that a fresh search runs. The new address is copied onto
            // the existing modem object.
            _socket = null;
            _socket = FindSocket();
            if (_socket == null)
            {
                LogResponse(method + "None of the socket could be connected");
                WriteResponse("Detecting field hub. Retrying", false, true);
                modemWorker.ReportProgress(_progressPercent++, "Detecting field hub. Retrying");
                ShowModemInfo();
                return false;
            }
            _modem.SocketIp = _socket.Ip;
            _modem.SocketPort = int.Parse(_socket.Port);
            return true;
        }

        /// <summary>
        /// Connect to the field hub using the socket address determined earlier.
        /// </summary>
        /// <returns>True if connection is good, false otherwise</returns>
        private bool ModemWorkerConnect()
        {
            var heading = "Establishing connection";
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
            if (_modem.LoggedIn == false)
            {
                LogResponse(method + "App is not logged into the modem");
            }
            // Login failed.
            if (Configurator.WrongPasswordCount >= 3)
            {
                LogResponse(method + "Wrong password hit " + Configurator.WrongPasswordCount +
                     " times. Closing application");
                ShowModemInfo(true);
                SetFlagsOff();
                Configurator.WrongPasswordCount = 0;
                ShowCommonDialogBox();
                return false;
            }

            LogResponse(method + "Attempting socket connection");
            if (!_modem.ConnectModem())
            {
                LogResponse(method + "Unable to socket-connect. Re-trying in " + SleepModemThread + " ms");
                // A failed socket connect waits SleepModemThread (3000 ms) before the pass ends,
                // which spaces out reconnection attempts.
                Thread.Sleep(SleepModemThread);
                return false;
            }
            heading = "Established connection to field hub";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
            return true;
        }

        private void ModemWorkerDisableWatchdog()
        {
            // SetWatchdogState(true) is treated as disabling the watchdog and false as enabling
            // it, as the log text here and in ModemWorkerSetOtasp shows.
            var watchdogDisabled = _modem.SetWatchdogState(true);
            LogResponse(watchdogDisabled ? "Watchdog disabled successfully" : "Failed to disable watchdog");
        }

        /// <summary>
        /// This method establishes connectivity with a given field hub. Once this is done
        /// it performs a series of actions. 
        /// </summary>
        /// <returns></returns>
        private bool ModemWorkerEstablishConnectivity()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            bool connected;
            // A socket on the MSCI port is probed over HTTP at the /msci path. Other ports are
            // checked over the raw socket connection.
            if (_socket.Port == _modem.MsciPort)
            {
                // Got a port as posted by the app using MCSI
                LogResponse(method + "Socket port " + _socket.Port + " is the same as MSCI port " + _modem.MsciPort);
                LogResponse(method + "Connecting via MSCI to " + _socket.Ip + ":" + _socket.Port);
                connected = DownloadFile.CheckForInternetConnection("http://" + _socket.Ip + ":" + _socket.Port + "/msci");
            }
            else
            {
                LogResponse(method + "Socket port " + _socket.Port + " is NOT the same as MSCI port " + _modem.MsciPort);
                LogResponse(method + "Connecting via sockets to " + _socket.Ip + ":" + _socket.Port);
                connected = _modem.ConfirmConnection();
            }

            if (connected)
            {
                LogResponse(method + "Connectivity obtained");
            }
            else
            {
                LogResponse(method + "Connectivity NOT obtained");
            }

            // The fast path needs both a live connection and an existing login. Anything else
            // clears the shown hub information and runs the full search and connect again.
            if (connected && _modem.LoggedIn)
            {
                LogResponse(method + "Already logged in to modem");
                return true;
            }
            // Reset so that provisioning cannot use a stale reading from a hub that may no longer
            // be connected until diagnostics are gathered again.
            _lastSignalStrength = SignalStrengthSuperLow;
            modemWorker.ReportProgress(_progressPercent++, "Detecting field hub");
            _unsupportedModem = false;
            ModemInfo.ClearInformation();
            ShowModemInfo();
            WriteResponse("Detecting field hub", false, true);

            if (!ModemWorkerFindConnectableSocket())
            {
                return false;
            }

            if (!ModemWorkerConnect())
            {
                return false;
            }

            // Disables the watchdog only after a successful connect, presumably so the hub does
            // not restart during configuration. ModemWorkerSetOtasp enables it again before the
            // OTASP command.
            ModemWorkerDisableWatchdog();

            return true;
        }

        /// <summary>
        /// Locks the shared WorkingOnModem flag and disables the setting buttons until
        /// CheckForWaitingJobs finds no work left. The keyboard shortcuts check the same flag.
        /// </summary>
        private void MarkEventInProgress(string method)
        {
            var invokingMethod = "[" + MethodBase.GetCurrentMethod().Name + " - " + method + "]: ";
            ModemInfo.WorkingOnModem = true;
            ChangeButtonState(false);
            LogResponse(invokingMethod + "Will take action. Locking other events from taking action");
        }

        private void ClearEventInProgress(string method)
        {
            var invokingMethod = "[" + MethodBase.GetCurrentMethod().Name + " - " + method + "]: ";
            ModemInfo.WorkingOnModem = false;
            ChangeButtonState(true);
            LogResponse(invokingMethod + "Work complete. Allow other actions to take place");
        }

        private void ChangeButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeButtonState(enabled)));
                return;
            }
            btnBaudSet.Enabled = enabled;
            btnModeSet.Enabled = enabled;
            btnOtaspAPN.Enabled = enabled;
            btnSSIDSet.Enabled = enabled;
            btnWiFiEnableDisable.Enabled = enabled;
        }

        /// <summary>
        /// Set the baud rate of the field hub. Always reset the baud rate flag
        /// when invoking this method, as any non-trivial exits from this method
        /// will not allow resetting this flag.
        /// </summary>
        /// <returns>False is baud rate is requested but setting fails, true otherwise</returns>
        private bool ModemWorkerSetBaud()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_forceBaud)
            {
                LogResponse(method + "Baud rate reset has not been requested");
                return true;
            }

            modemWorker.ReportProgress(_progressPercent++, "Setting baud rate");
            LogResponse(method + "Setting baud rate");
            
            // The flag is cleared on both failure and success, so each request is tried only once.
            if (!_modem.SetBaudRate(_baudRate))
            {
                WriteResponse("Baud rate not set", true, true);
                LogResponse(method + "Baud rate not set");
                _forceBaud = false;
                return false;
            }

            if (_modem.IsSierra)
            {
                ShowSierraSettingMessage();
            }
            WriteResponse("Baud rate set", true, true);
            LogResponse(method + "Baud rate set");
            
            _forceBaud = false;
            return true;
        }

        /// <summary>
        /// Set the APN of the field hub. Always reset the APN flag
        /// when invoking this method, as any non-trivial exits from this method
        /// will not allow resetting this flag.
        /// </summary>
        /// <returns>False is apn is requested but setting fails, true otherwise</returns>
        private bool ModemWorkerSetApn()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_forceApn)
            {
                LogResponse(method + "APN change has not been requested");
                return true;
            }

            var heading = "Setting APN";
            modemWorker.ReportProgress(_progressPercent++, heading);
            heading = "Setting APN to " + _newApn;
            var logEventArgs = new LogEventArgs {Data = heading};
            LogMessagesFromThreads(null, logEventArgs);
            LogResponse(method + heading);
            // _newApn is emptied only on success. The user name and password fields keep their
            // values.
            if (_modem.SetApn(_newApn, _apnUsername, _apnPassword))
            {
                _newApn = "";
                modemWorker.ReportProgress(_progressPercent++, "Provisioning field hub");
                LogResponse(method + "APN setting complete");
                WriteResponse("APN setting complete");
                ShowSierraSettingMessage();
            }
            else
            {
                heading = "Provisioning field hub not successful";
                modemWorker.ReportProgress(_progressPercent++, heading);
                LogResponse(method + heading);
                WriteResponse(heading);
                _forceApn = false;
                return false;
            }
            
            _forceApn = false;
            return true;
        }

        private bool ModemWorkerSetWifiSsid()
        {
            var method = "[ModemWorkerSetWifiSsid]: ";
            if (!_forceWifiSsid)
            {
                LogResponse(method + "Wi-Fi SSID reset has not been requested");
                return true;
            }

            var heading = "Setting Wifi info";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);

            if (!_modem.SetWifiInfo(_wifiSsid, _wifiPassword, ModemInfo.Model))
            {

                heading = "Wi-Fi SSID not set";
                WriteResponse(heading);
                LogResponse(method + heading);
                _forceWifiSsid = false;
                return false;
            }

            heading = "Wi-Fi SSID set";
            WriteResponse(heading);
            LogResponse(method + heading);
            _forceWifiSsid = false;
            return true;
        }

        private bool ModemWorkerSetWifiState()
        {
            var method = "[ModemWorkerSetWifiState]: ";
            if (!_forceWifiEnableDisable)
            {
                LogResponse(method + "Wi-Fi enable/disable has not been requested");
                return true;
            }

            
            var heading = _wifiEnableDisable + " Wi-Fi";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);

            if (!_modem.SetWifiState(_wifiEnableDisable, ModemInfo.Model))
            {
                heading = "Could not " + _wifiEnableDisable.ToLower() + " Wi-Fi";
                WriteResponse(heading);
                LogResponse(method + heading);
                _forceWifiEnableDisable = false;
                return false;
            }

            heading = "Change: Wi-Fi " + _wifiEnableDisable + "d";
            WriteResponse(heading);
            LogResponse(method + heading);
            _forceWifiEnableDisable = false;
            return true;
        }

        /// <summary>
        /// Set OTASP of the field hub. Always reset the OTASP flag
        /// when invoking this method, as any non-trivial exits from this method
        /// will not allow resetting this flag.
        /// </summary>
        /// <returns>False is OTASP is requested but setting fails, true otherwise</returns>
        private bool ModemWorkerSetOtasp()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (_modem.IsSierra)
            {
                LogResponse(method + "OTASP for Sierra is requested. Not useful. Sierra does not OTASP");
                return true;
            }

            if (!_forceOtasp)
            {
                LogResponse(method + "OTASP has not been requested");
                return true;
            }

            var heading = "Running OTASP";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);

            WriteSubResponse("Enabling watchdog");
            // The watchdog is enabled before OTASP, and OTASP is aborted if this fails.
            var watchdogEnabled = _modem.SetWatchdogState(false);
            if (!watchdogEnabled)
            {
                WriteSubResponse("Watchdog not enabled");
                heading = "Could not enable watchdog before OTASP";
                LogResponse(method + heading);
                WriteResponse(heading, true);
                _forceOtasp = false;
                WriteSubResponse("");
                return false;
            }

            heading = "Enabled watchdog";
            WriteSubResponse(heading);
            LogResponse(method + heading);
            WriteResponse(heading);

            heading = "Sending AT+BOTASP=\"*22899\"";
            var logEventArgs = new LogEventArgs { Data = heading };
            LogMessagesFromThreads(null, logEventArgs);
            LogResponse(method + heading);
            // OTASP counts as accepted only if one response line equals "OK" exactly. Any other
            // reply ends the step quietly, clears the request and still returns true, so the pass
            // continues.
            var otaspResponse = _modem.CommandAndResponse("AT+BOTASP=\"*22899\"", 100, 10, "", 15);
            if (otaspResponse.ToList().Contains("OK"))
            {
                WriteSubResponse("Waiting for field hub to reboot");
                LogResponse(method + heading);
                // The flag is cleared before the wait loop, so OTASP is sent once even if the wait
                // times out.
                _forceOtasp = false;
                var otaspWatch = new Stopwatch();
                otaspWatch.Start();
                // Waits until the socket drops, which is taken as the reboot, or until
                // WaitOtaspReboot (180000 ms, three minutes) passes. Each round sleeps one second,
                // then reads pending socket data so the buffer does not fill while waiting.
                while (true)
                {
                    if (!SocketManager.IsSocketConnected())
                    {
                        WriteSubResponse("");
                        return true;
                    }
                    Thread.Sleep(Sleep1Second);
                    if (otaspWatch.ElapsedMilliseconds > WaitOtaspReboot)
                    {
                        otaspWatch.Stop();
                        // WaitOtaspReboot is in milliseconds, so this log line prints 180000
                        // followed by "s".
                        LogResponse(method + "Waited " + WaitOtaspReboot + " s before exiting loop");
                        WriteSubResponse("");
                        return true;
                    }
                    SocketManager.GetMessage(15, false);
                }
            }
            else
            {
                _forceOtasp = false;
                WriteSubResponse("");
            }
            return true;
        }

        private bool ModemWorkerGatherDiagnostics()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            modemWorker.ReportProgress(_progressPercent++, "Refreshing");
            LogResponse(method + "Refreshing");
            // When diagnostics fail and no model is known, non-Sierra hubs have their pending
            // socket replies read and discarded so the next command lines up with its own reply.
            // Wi-Fi hubs get one extra read.
            if (!_modem.GatherDiagnostics())
            {
                if (string.IsNullOrEmpty(ModemInfo.Model))
                {
                    LogResponse(method + "Received empty response. Command and response are most likely not in sync");
                    if (!_modem.IsSierra)
                    {
                        LogResponse(method + "Draining socket read buffers to get command and response back in sync");
                        SocketManager.GetMessage(15, false);
                        if (_modem.IsWifiModem())
                        {
                            SocketManager.GetMessage(15, false);
                        }
                    }
                }
                LogResponse(method + "Received empty response. Could not gather diagnostics. Retrying");
                ShowModemInfo();
                // CheckForWaitingJobs adds a rest period when nothing is pending, so repeated
                // diagnostic failures do not loop at full speed.
                CheckForWaitingJobs();
                return false;
            }
            LogResponse(method + "Gathered diagnostics");
            return true;
        }

        /// <summary>
        /// Since Sling Shot is not accessible from field hubs that are
        /// not updated with firmware or script, or do not have WAN- we
        /// need to perform internet connecitivty check separately for every
        /// such lap. Since scripting the modem provides it with internet
        /// connectivity, we need to check for connectivity even after
        /// modem interaction.
        /// </summary>
        private void ModemWorkerPerformDownload()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (ModemInfo.GetCleanWan() == "")
            {
                LogResponse(method + "WAN not detected");
                return;
            }

            if (IsDownloadSuccessful)
            {
                LogResponse(method + "Download is already successful");
                return;
            }

            var heading = "WAN detected. Downloading update files from Slingshot";
            LogResponse(method + heading);
            var downloadFile = new DownloadFile(_fieldHubs);
            downloadFile.SignalUiLog += LogSubMessagesFromThreads;
            var downloadResult = downloadFile.InitiateDownload(FirmwareDirectory, ScriptsDirectory, FieldHubSubdir, BaseSubdir);
            if (downloadResult)
            {
                heading = "Connected to Slingshot";
                Invoke((Action)(() => ShowIcon = true));
            }
            else
            {
                heading = "No connectivity to Slingshot";
            }
            LogResponse(method + heading);
            // Set to true even when the download fails, so each session makes only one attempt
            // from this point.
            IsDownloadSuccessful = true;
        }

        /// <summary>
        /// Sierra field hubs cannot be upgraded using this application at this point
        /// in time. This method resets those flags in the face of the invoker trying
        /// to set such flags. An exception is when resetting the baud or factory settings
        /// or reset. This method restores the flags after resetting all flags.
        /// </summary>
        private void ModemWorkerResetSierraFlags()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_modem.IsSierra)
            {
                LogResponse(method + "Flags will not be reset for BT");
                return;
            }

            // On Sierra, OTASP, APN and firmware flags are cleared. Baud, factory reset, reset,
            // script, Wi-Fi SSID, mode and Wi-Fi state flags are saved and restored around
            // SetFlagsOff. SetFlagsOff(false) is used so the UI rows stay visible.
            var baud = _forceBaud;
            var factoryReset = _forceFactoryReset;
            var reset = _forceReset;
            var script = _forceScript;
            var wifiSsid = _forceWifiSsid;
            var mode = _forceMode;
            var wifi = _forceWifiEnableDisable;
            SetFlagsOff(false);
            _forceBaud = baud;
            _forceFactoryReset = factoryReset;
            _forceReset = reset;
            _forceScript = script;
            _forceWifiSsid = wifiSsid;
            _forceMode = mode;
            _forceWifiEnableDisable = wifi;
        }

        /// <summary>
        /// This method checks whether a reset has been requested and issues the
        /// reset if needed. Always reset the flag when invoking this method, 
        /// as any non-trivial exits from this method will not allow resetting
        /// this flag.
        /// </summary>
        private void ModemWorkerResetModem()
        {
            var heading = "Reboot field hub";
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_forceReset)
            {
                LogResponse(method + "Reset has not been requested");
                return;
            }

            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
            if (!_modem.IssueReset())
            {
                LogResponse(method + "Could not reboot modem");
                _forceReset = false;
                return;
            }

            LogResponse(method + "Reboot issued");
            _forceReset = false;

            heading = "Rebooting shortly";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
        }

        /// <summary>
        /// This method resets BT field hub to their factory settings. Always reset the flag when invoking this method, 
        /// as any non-trivial exits from this method will not allow resetting
        /// this flag.
        /// </summary>
        private bool ModemWorkerFactoryResetBt()
        {
            var heading = "Restoring defaults";
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_forceFactoryReset)
            {
                LogResponse(method + "Factory reset not requested");
                return true;
            }

            if (_modem.IsSierra)
            {
                LogResponse(method + "Factory reset not applicable for Sierra");
                return true;
            }

            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
            if (!_modem.IssueFactoryDefault())
            {
                LogResponse(method + "Could not reset modem to factory default");
                _forceFactoryReset = false;
                return false;
            }

            if (!_modem.IssueReset())
            {
                LogResponse(method + "Could not issue reset after factory reset");
                _forceFactoryReset = false;
                return false;
            }

            LogResponse(method + "Field hub reset to factory default");
            _forceFactoryReset = false;

            heading = "Factory reset complete";
            modemWorker.ReportProgress(_progressPercent++, heading);
            LogResponse(method + heading);
            return true;
        }

        /// <summary>
        /// If a field hub up is updated with the latest firmware, or
        /// if there is a request from the user to load firmware, we
        /// need to upload and wait for the device to update itself.
        /// Always reset the firmware flag when invoking this method, as
        /// any non-trivial exits from this method will not allow resetting
        /// this flag. Additionally, resetting the flag here ensures that
        /// loading firmware is done only once for a modem invocation.
        /// </summary>
        private bool ModemWorkerUploadFirmwareBt()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (_modem.IsSierra)
            {
                LogResponse(method + "Firmware upload is not applicable for Sierra");
                _forceFirmware = false;
                return true;
            }

            // Without a firmware file key from the update data, both a requested and an automatic
            // update are dropped, and the pass ends.
            if (ModemInfo.FirmwareFile == "")
            {
                var heading = "Could not determine what BT firmware file to use.";
                LogResponse(method + heading);
                _forceFirmware = false;
                return false;
            }

            // The update runs when it is forced or when the modem reports it is needed. A forced
            // request therefore goes ahead even when the firmware is already current.
            if (_forceFirmware || _modem.NeedsFirmwareUpdate())
            {
                string heading;
                if (_forceFirmware)
                {
                    heading = "Forcing firmware update";
                }
                else
                {
                    heading = "Updating firmware to " + ModemInfo.GetCleanAppFirmware();
                }
                LogResponse(method + heading);
                heading = "Updating firmware";
                modemWorker.ReportProgress(_progressPercent++, heading);
                WriteSubResponse("Uploading firmware");
                if (!_upload.UploadFirmware())
                {
                    WriteSubResponse("Could not upload firmware");
                    LogResponse(method + heading + ". Force was " + _forceFirmware + ". Retry");
                    Thread.Sleep(Sleep1Second);
                    WriteSubResponse("");
                    _forceFirmware = false;
                    return false;
                }
                heading = "Firmware update complete";
                modemWorker.ReportProgress(_progressPercent++, heading);
                LogResponse(method + heading);
                WriteSubResponse("Waiting for reboot");
                // Blocks the worker for SleepRebootTime (30 seconds) so the next pass does not try
                // to talk to a hub that is still rebooting.
                Thread.Sleep(SleepRebootTime);
                WriteSubResponse("");
                _forceFirmware = false;
                return true;
            }
            LogResponse(method + "Firmware " + ModemInfo.Firmware + " is up to date");
            WriteSubResponse("");
            return true;
        }

        /// <summary>
        /// If a field hub is updated with a script, or if there is a
        /// request from the user to load a script, we need to 
        /// upload and wait for the device to update itself.
        /// In the case of loading a script, the modem must reset which causes
        /// a network blip, but the end result causes it to work as required by
        /// the field provided. Always reset the script flag when invoking this 
        /// method, as any non-trivial exits from this method will not allow resetting
        /// this flag. Additionally, resetting the flag here ensures that
        /// loading script is done only once for a modem invocation.
        /// </summary>
        private bool ModemWorkerUploadScript()
        {
            var heading = "Checking script";
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            LogResponse(method + heading);
            // A script update runs when it is forced, when the modem reports it is needed, or when
            // ModemRequiresPassword is false.
            if (_forceScript || _needScriptUpdate || !ModemRequiresPassword)
            {
                if (_forceScript)
                {
                    heading = "Forcing script update";
                }
                else
                {
                    // An empty app script name is logged as bootstrapping rather than updating,
                    // although the same upload path is used.
                    heading = ModemInfo.GetCleanAppScript() == "" ? "Bootstrap modem" : "Updating script";
                }
                LogResponse(method + heading);
                heading = "Updating script";
                modemWorker.ReportProgress(_progressPercent++, heading);

                if (!_modem.IsSierra)
                {
                    WriteSubResponse("Uploading script");
                    if (!_upload.UploadScript())
                    {
                        WriteSubResponse("Could not upload script");
                        modemWorker.ReportProgress(_progressPercent++, heading);
                        LogResponse(method + heading + ". Force was " + _forceScript + ". Retry");
                        Thread.Sleep(Sleep1Second);
                        WriteSubResponse("");
                        _forceScript = false;
                        return false;
                    }
                    _forceScript = false;
                }
                else
                {
                    // Sierra hubs are configured through the MSCI bootstrap instead of a script
                    // upload.
                    if (!_modem.BootstrapDeviceMsci())
                    {
                        heading = "Retrying script update";
                        LogResponse(method + heading + ". Force was " + _forceScript + ". Retry from start after 3s");
                        WriteSubResponse("");
                        _forceScript = false;
                        return false;
                    }
                    WriteSubResponse("");
                }
                heading = "Script update complete";
                modemWorker.ReportProgress(_progressPercent++, heading);
                LogResponse(method + heading);
                WriteSubResponse("Waiting for reboot");
                Thread.Sleep(SleepRebootTime);
                WriteSubResponse("");
                _forceScript = false;
                return true;
            }
            LogResponse(method + "Script " + ModemInfo.Script + " is up to date");
            WriteSubResponse("");
            return true;
        }

        /// <summary>
        /// This method handles changes relevant to setting the
        /// operational mode, band and roam options. 
        /// Always reset the operational mode flag when invoking this 
        /// method, as any non-trivial exits from this method will not allow 
        /// resetting this flag. Also, invoking this method resets the flag
        /// to ensure that changes with these settings are made once
        /// per invocation.
        /// </summary>
        private bool ModemWorkerModeBandRoam()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            if (!_forceMode)
            {
                LogResponse(method + "Force mode/band/roam not requested");
                return true;
            }

            modemWorker.ReportProgress(_progressPercent++, "Setting hub attributes");
            LogResponse(method + "Setting hub attributes");
            if (!_modem.SetModeBandRoam(_mode, _band, _roam))
            {
                WriteResponse("Hub attributes not set");
                LogResponse(method + "Could not set hub attributes");
                _forceMode = false;
                return false;
            }
            WriteResponse("Hub attributes set");
            LogResponse(method + "hub attributes set");
            _forceMode = false;
            return true;
        }

        /// <summary>
        /// Runs one pass of the detect, connect, configure and refresh cycle. The completion
        /// handler starts the worker again, so every early return here only ends the current pass
        /// and the cycle resumes immediately. The steps run in this order: find a socket, build the
        /// objects, connect, apply user-requested settings, gather diagnostics, validate, then
        /// update firmware and script.
        /// </summary>
        private void modemWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Naming the thread here labels log entries from the worker. It is set on every pass
            // because each pass may run on a different pool thread; a pool thread that kept its name
            // from an earlier pass cannot be named again and keeps it.
            try { Thread.CurrentThread.Name = "ModemWorker"; } catch (InvalidOperationException) { }
            var method = "[" + Thread.CurrentThread.Name + "]: ";
            _progressPercent = 1;

            // Find a workable socket. Mostly, button presses need not trigger this
            if (!ModemWorkerFindSocket()) return;

            ModemWorkerSetupObjects();
            ModemWorkerSetupVariables();

            // Ensure connectivity with the field hub.
            if (!ModemWorkerEstablishConnectivity()) return;

            // First time - if the model is detected, but we are still not able
            // to recognize it, show the user a message and release control.
            if (_unsupportedModem)
            {
                WriteResponse("Unsupported field hub", false, true);
                return;
            }

            // Most container fields will not get a message from here up.
            if (!ModemWorkerSetBaud()) return;
            if (!ModemWorkerSetWifiSsid()) return;
            if (!ModemWorkerSetWifiState()) return;
            if (!ModemWorkerSetApn()) return;
            if (!ModemWorkerSetOtasp()) return;
            // The password prompt opens after more than 3 wrong passwords when no custom password
            // has been entered yet. Once one has been entered, it opens only after more than 10.
            // ModemWorkerConnect stops the app at 3 or more, so this branch can run only if the
            // count rises between that check and this point.
            if((Configurator.WrongPasswordCount > 3 && string.IsNullOrEmpty(_customSierraPassword))
                || (Configurator.WrongPasswordCount > 10 && !string.IsNullOrEmpty(_customSierraPassword)))
            {
                var passwordWindow = new PasswordForm();
                passwordWindow.ShowDialog();
                _customSierraPassword = passwordWindow.Controls["grpBox"].Controls["txtPassword"].Text;
                _modem.addCustomSierraPassword(_customSierraPassword);
            }

            if (!ModemWorkerGatherDiagnostics()) return;

            modemWorker.ReportProgress(_progressPercent++, "Refreshed");
            
            // Sierra models get the watchdog disabled again after diagnostics, in addition to the
            // call made when connectivity was first established.
            if(ModemInfo.IsSierraModel(""))
            {
                ModemWorkerDisableWatchdog();
            }
            // Second time around when the modem is validated and set
            if (!_modem.IsValidModem())
            {
                _unsupportedModem = true;
                ShowModemInfo(true);
                SetFlagsOff();
                ShowCommonDialogBox();
                return;
            }
            
            _unsupportedModem = false;
            
            // Read before ShowModemInfo, because the script icon shown there depends on this
            // value. ModemWorkerSetupVariables sets it back to true at the start of every pass
            // until this line replaces it.
            _needScriptUpdate = _modem.NeedsScriptUpdate();
            // For Sierra, ScriptFile is kept empty because script updates go through
            // BootstrapDeviceMsci rather than a script file.
            if (!_modem.IsSierra)
            {
                ModemInfo.FirmwareFile = _modem.GetAppFirmwareVersion();
                ModemInfo.ScriptFile = _modem.GetAppScriptVersion();
                LogResponse(method + "FirmwareFile's key is " + ModemInfo.FirmwareFile);
                LogResponse(method + "ScriptFile's key is " + ModemInfo.ScriptFile);
            }
            else
            {
                ModemInfo.FirmwareFile = _modem.GetAppFirmwareVersion();
                ModemInfo.ScriptFile = "";
                LogResponse(method + "FirmwareFile's key " + ModemInfo.FirmwareFile);
                LogResponse(method + "ScriptFile's key is NA - Sierra wireless");
            }
            ShowModemInfo();
            LogResponse(method + "Displaying diagnostics");
            var diag = _modem.DisplayDiagnotics();
            LogResponse(method + diag);

            // The download is retried here because the hub may only now provide WAN access, and
            // earlier steps may have scripted it. The download step does nothing when no WAN is
            // shown or an earlier download succeeded.
            ModemWorkerPerformDownload();
            // Must run before the reset, firmware and script steps, so that on Sierra only the
            // flags preserved in ModemWorkerResetSierraFlags can trigger work.
            ModemWorkerResetSierraFlags();
            ModemWorkerResetModem();
            // The factory reset runs before firmware and script, so an upload is never applied and
            // then wiped by the reset in the same pass.
            if (!ModemWorkerFactoryResetBt()) return;
            if (!ModemWorkerUploadFirmwareBt()) return;
            if (!ModemWorkerUploadScript()) return;
            if (!ModemWorkerModeBandRoam()) return;

            // When a flag is still set, this returns at once and the next pass starts without the
            // rest period, so pending work is picked up quickly.
            CheckForWaitingJobs();
        }

        private void modemWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                WriteResponse(e.UserState.ToString(), false, true);
            }
        }

        private void modemWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            LogResponse(method + "Completed");
            // Restarts the modem worker unconditionally, so the worker loops for the life of the
            // form. Any delay between passes comes from the sleeps inside the pass, such as
            // CheckForWaitingJobs or a failed connect, not from here.
            modemWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Releases the UI lock and sleeps only when no job flag remains. While any flag is set,
        /// the buttons stay disabled and the loop runs again without pausing. Sleeping here blocks
        /// the worker thread, not the UI.
        /// </summary>
        private void CheckForWaitingJobs()
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            WriteSubResponse("");
            if (HasWaitingJobs()) return;
            var writeResponse = method + "No flags set. Taking rest for " + SleepModemThread / 1000 + " seconds at the end of the loop";
            WriteResponse(writeResponse);
            LogResponse(writeResponse);
            // This is the only place in the worker that re-enables the buttons after a requested
            // change. If a flag stays set, the buttons stay disabled.
            ClearEventInProgress("modemWorker_DoWork-After-GatherDiagnostics");
            Thread.Sleep(SleepModemThread);
        }

        /// <summary>
        /// The message is shown once, then the application exits. Later calls, for example from the
        /// next worker pass, are ignored.
        /// </summary>
        private void ShowCommonDialogBox()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ShowCommonDialogBox()));
                return;
            }
            if (!_commonDialogIsShown)
            {
                _commonDialogIsShown = true;
                MessageBox.Show(this, "This field hub cannot be configured. Please contact technical support.",
                                "Unsupported model", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                // Under Mono the form's Application.DoEvents can take the quit message that
                // Application.Exit posts, and the process would then stay on without a window.
                Environment.Exit(0);
            }
        }
        #endregion // Background Worker methods
        #endregion // Methods
    }
}
