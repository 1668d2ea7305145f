using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace Configurator
{
    /// <summary>
    /// Talks to the field hub: BlueTree over the AT socket (SocketManager), Sierra over HTTP (MSCI).
    ///
    /// Every value has one NAME. BlueTree reads all of them with AT+BDIAG?, answered by one line
    /// "+BNAME: value" a value and OK; it sets one with AT+BNAME="value", answered OK or ERROR.
    /// Sierra reads all with GET /msci/read, answered by lines "NAME=value"; it sets with POST
    /// /msci/write, a body of lines "NAME=value", answered OK (400 when a value is refused). Every
    /// MSCI call but the probe GET /msci carries the password in the header X-Password; GET
    /// /msci/login answers 200 when it is right and 403 when it is not. A BlueTree hub with a
    /// password greets a new connection with "Password:" and takes the next line as the password
    /// (OK, or ERROR and the connection closes); one without greets with "Ready".
    ///
    /// | NAME      | reads or sets                                   |
    /// |-----------|-------------------------------------------------|
    /// | MODEL     | ModemInfo.Model ("BT-5800 GSM", "GX450")        |
    /// | FIRMWARE  | ModemInfo.Firmware                              |
    /// | SCRIPT    | ModemInfo.Script; set last by a script upload   |
    /// | SIGNAL    | ModemInfo.Signal ("-87 dBm")                    |
    /// | SERVICE   | ModemInfo.Service                               |
    /// | SPEED     | ModemInfo.NetworkSpeed                          |
    /// | NETWORK   | ModemInfo.Network                               |
    /// | ACTIVATED | ModemInfo.Activated                             |
    /// | IMEI, ESN | ModemInfo.Imei, ModemInfo.Esn                   |
    /// | PHONE     | ModemInfo.Phone                                 |
    /// | WAN       | ModemInfo.Wan                                   |
    /// | PRL       | ModemInfo.Prl                                   |
    /// | SIM       | ModemInfo.SimId                                 |
    /// | APN       | ModemInfo.Apn; SetApn                           |
    /// | APNUSER   | ModemInfo.ApnUsername; SetApn                   |
    /// | APNPASS   | ModemInfo.ApnPassword; SetApn                   |
    /// | APNCFG    | ModemInfo.ApnInConfig                           |
    /// | WIFI      | ModemInfo.IsWifi ("1" for a Wi-Fi hub)          |
    /// | SSID      | ModemInfo.WifiSsid; SetWifiInfo                 |
    /// | WIFIPASS  | ModemInfo.WifiPassword; SetWifiInfo             |
    /// | WIFISTATE | ModemInfo.WifiState ("1" on, "0" off); SetWifiState |
    /// | BAUD      | ModemInfo.Baud; SetBaudRate                     |
    /// | MODE, BAND, ROAM | ModemInfo.Mode, Band, Roam (AttributeNames codes); SetModeBandRoam |
    /// | RF        | ModemInfo.RfModule                              |
    /// | SERIAL    | ModemInfo.Serial                                |
    /// | WATCHDOG  | set only: "0" disabled, "1" enabled; SetWatchdogState |
    /// | RESET     | set only: "1" reboots; IssueReset               |
    /// | FACTORY   | set only: "1" brings back the factory values; IssueFactoryDefault |
    /// | OTASP     | set only (BlueTree CDMA): "*22899" activates and reboots; the form's own command |
    /// | FWUPDATE  | set only (BlueTree): the name of a file sent by FTP; installs it and reboots |
    /// | PASSWORD  | set only: the hub's password, set by a script   |
    /// A script file (.upd) is lines "NAME=value", set in order, then SCRIPT is set to its name.
    /// </summary>
    class Modem
    {
        private const int ReplyWaitCycles = 30;
        private const int GreetingWaitCycles = 20;
        private const int MsciTimeout = 5000;
        private static readonly string[] ValidBtModels = { "5800", "6800", "5830", "5600", "5630", "6600" };

        private readonly FieldHubs _fieldHubs;
        private readonly List<string> _customSierraPasswords = new List<string>();
        private string _sierraPassword;
        private Dictionary<string, string> _diagnostics = new Dictionary<string, string>();

        public event EventHandler SignalUiLog;

        public Modem(FieldHubs fieldHubs, SocketInfo socket)
        {
            _fieldHubs = fieldHubs;
            SocketIp = socket.Ip;
            SocketPort = int.Parse(socket.Port);
        }

        public string MsciPort { get; } = "8088";
        public string SocketIp { get; set; }
        public int SocketPort { get; set; }
        public bool LoggedIn { get; private set; }
        public bool IsSierra => SocketPort.ToString() == MsciPort;

        #region Connection
        public bool ConnectModem()
        {
            LoggedIn = IsSierra ? LoginMsci() : LoginBt();
            return LoggedIn;
        }

        private bool LoginBt()
        {
            if (!SocketManager.Connect(SocketIp, SocketPort)) return false;
            var greeting = SocketManager.GetMessage(GreetingWaitCycles, false);
            if (greeting.Contains("Ready"))
            {
                // A hub that asks for no password has not been scripted yet.
                Configurator.ModemRequiresPassword = false;
                Signal("Logged in to field hub (no password)");
                return true;
            }
            if (!greeting.Contains("Password"))
            {
                SocketManager.Close();
                return false;
            }
            SocketManager.Send(ConfigurationManager.AppSettings["BlueTreePassword"]);
            if (!ReplyLines(SocketManager.GetMessage(ReplyWaitCycles, true)).Contains("OK"))
            {
                Configurator.WrongPasswordCount++;
                Signal("Field hub refused the password");
                SocketManager.Close();
                return false;
            }
            Configurator.ModemRequiresPassword = true;
            Signal("Logged in to field hub");
            return true;
        }

        /// <summary>
        /// Tries the password that worked last, then the configured ones, then those the user
        /// entered, counting each refusal.
        /// </summary>
        private bool LoginMsci()
        {
            var configured = (ConfigurationManager.AppSettings["SierraPasswords"] ?? "").Split(',');
            var passwords = new[] { _sierraPassword }.Concat(configured).Concat(_customSierraPasswords)
                .Where(p => !string.IsNullOrEmpty(p)).Distinct();
            foreach (var password in passwords)
            {
                try
                {
                    Msci("login", password, null);
                    _sierraPassword = password;
                    Signal("Logged in to field hub over MSCI");
                    return true;
                }
                catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Forbidden)
                {
                    Configurator.WrongPasswordCount++;
                    Signal("Field hub refused a password");
                }
                catch (WebException)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// A password the user entered is tried from now on; it starts a new count of refusals.
        /// </summary>
        public void addCustomSierraPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) return;
            _customSierraPasswords.Add(password);
            Configurator.WrongPasswordCount = 0;
        }

        public bool ConfirmConnection()
        {
            if (!SocketManager.IsSocketConnected() || !Command("AT").Contains("OK"))
            {
                LoggedIn = false;
            }
            return LoggedIn;
        }

        /// <summary>
        /// Sends one command and returns the reply lines. It waits delayMs, then reads up to
        /// attempts times, each read waiting up to waitCycles rounds of Configurator.SleepTime,
        /// until a final OK or ERROR line has come that holds the expected text ("" for any).
        /// </summary>
        public IEnumerable<string> CommandAndResponse(string command, int delayMs, int attempts, string expected, int waitCycles)
        {
            Configurator.LogResponse("[" + nameof(CommandAndResponse) + "]: " + command);
            if (!SocketManager.Send(command))
            {
                LoggedIn = false;
                return new List<string>();
            }
            System.Threading.Thread.Sleep(delayMs);
            var reply = new StringBuilder();
            for (var attempt = 0; attempt < attempts; attempt++)
            {
                reply.Append(SocketManager.GetMessage(waitCycles, true));
                if (SocketManager.HasFinalLine(reply.ToString()) && reply.ToString().Contains(expected)) break;
                if (!SocketManager.IsSocketConnected()) break;
            }
            return ReplyLines(reply.ToString());
        }

        private List<string> Command(string command)
        {
            return CommandAndResponse(command, 0, 1, "", ReplyWaitCycles).ToList();
        }

        private static List<string> ReplyLines(string reply)
        {
            return reply.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
        }

        private string Msci(string path, string password, string body)
        {
            var request = (HttpWebRequest) WebRequest.Create("http://" + SocketIp + ":" + SocketPort + "/msci/" + path);
            request.Timeout = MsciTimeout;
            request.Headers["X-Password"] = password;
            if (body != null)
            {
                request.Method = "POST";
                var bytes = Encoding.UTF8.GetBytes(body);
                using (var stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private void Signal(string text)
        {
            Configurator.LogResponse("[Modem]: " + text);
            SignalUiLog?.Invoke(this, new LogEventArgs { Data = text });
        }
        #endregion // Connection

        #region Diagnostics
        public bool GatherDiagnostics()
        {
            _diagnostics = IsSierra ? ReadMsci() : ReadBt();
            if (_diagnostics.Count == 0) return false;
            ModemInfo.Model = Value("MODEL");
            ModemInfo.Firmware = Value("FIRMWARE");
            ModemInfo.Script = Value("SCRIPT");
            ModemInfo.Signal = Value("SIGNAL");
            ModemInfo.Service = Value("SERVICE");
            ModemInfo.NetworkSpeed = Value("SPEED");
            ModemInfo.Network = Value("NETWORK");
            ModemInfo.Activated = Value("ACTIVATED");
            ModemInfo.Imei = Value("IMEI");
            ModemInfo.Esn = Value("ESN");
            ModemInfo.Phone = Value("PHONE");
            ModemInfo.Wan = Value("WAN");
            ModemInfo.Prl = Value("PRL");
            ModemInfo.SimId = Value("SIM");
            ModemInfo.Apn = Value("APN");
            ModemInfo.ApnInConfig = Value("APNCFG");
            ModemInfo.ApnUsername = Value("APNUSER");
            ModemInfo.ApnPassword = Value("APNPASS");
            ModemInfo.IsWifi = Value("WIFI") == "1";
            ModemInfo.WifiSsid = Value("SSID");
            ModemInfo.WifiPassword = Value("WIFIPASS");
            ModemInfo.WifiState = Value("WIFISTATE");
            ModemInfo.Baud = Value("BAUD");
            ModemInfo.Mode = Value("MODE");
            ModemInfo.Band = Value("BAND");
            ModemInfo.Roam = Value("ROAM");
            ModemInfo.RfModule = Value("RF");
            ModemInfo.Serial = Value("SERIAL");
            return true;
        }

        private string Value(string name)
        {
            string value;
            return _diagnostics.TryGetValue(name, out value) ? value : "";
        }

        private Dictionary<string, string> ReadBt()
        {
            return ParseValues(Command("AT+BDIAG?").Where(l => l.StartsWith("+B")).Select(l => l.Substring(2)), ":");
        }

        private Dictionary<string, string> ReadMsci()
        {
            try
            {
                return ParseValues(ReplyLines(Msci("read", _sierraPassword, null)), "=");
            }
            catch (WebException)
            {
                LoggedIn = false;
                return new Dictionary<string, string>();
            }
        }

        private static Dictionary<string, string> ParseValues(IEnumerable<string> lines, string separator)
        {
            var values = new Dictionary<string, string>();
            foreach (var parts in lines.Select(l => l.Split(new[] { separator }, 2, StringSplitOptions.None)))
            {
                values[parts[0].Trim()] = parts.Length > 1 ? parts[1].Trim() : "";
            }
            return values;
        }

        public string DisplayDiagnotics()
        {
            return string.Join("; ", _diagnostics.Select(d =>
                d.Key + ": " + (d.Key.EndsWith("PASS") ? "****" : d.Value)));
        }

        public bool IsWifiModem()
        {
            return ModemInfo.IsWifi;
        }

        public bool IsValidModem()
        {
            var model = ModemInfo.GetCleanModel();
            return model != "" && (ValidBtModels.Any(model.Contains) || ModemInfo.IsSierraModel());
        }
        #endregion // Diagnostics

        #region Update data
        /// <summary>
        /// The entry of the update data for the hub's model, with the subfolder of its kind.
        /// </summary>
        private FieldHubInfo FindHub(out string subdir)
        {
            var model = ModemInfo.GetCleanModel();
            subdir = Configurator.FieldHubSubdir;
            var hub = _fieldHubs.FHs.FirstOrDefault(h => string.Equals(h.Model, model, StringComparison.OrdinalIgnoreCase));
            if (hub != null) return hub;
            subdir = Configurator.BaseSubdir;
            return _fieldHubs.Bases.FirstOrDefault(h => string.Equals(h.Model, model, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// BlueTree: the local path of the firmware file; Sierra: the firmware version text.
        /// </summary>
        public string GetAppFirmwareVersion()
        {
            string subdir;
            var hub = FindHub(out subdir);
            if (hub == null || hub.Firmware == "") return "";
            return IsSierra ? hub.Firmware : Configurator.FirmwareDirectory + subdir + hub.Firmware;
        }

        public string GetAppScriptVersion()
        {
            string subdir;
            var hub = FindHub(out subdir);
            if (hub == null || hub.Script == "") return "";
            return Configurator.ScriptsDirectory + subdir + hub.Script;
        }

        public bool NeedsFirmwareUpdate()
        {
            return !ModemInfo.Firmware.Contains(ModemInfo.GetCleanAppFirmware());
        }

        public bool NeedsScriptUpdate()
        {
            string subdir;
            var hub = FindHub(out subdir);
            return hub != null && hub.Script != "" && ModemInfo.Script != Path.GetFileNameWithoutExtension(hub.Script);
        }

        public bool BootstrapDeviceMsci()
        {
            var script = GetAppScriptVersion();
            return script != "" && ApplyScript(script);
        }

        /// <summary>
        /// Sets the script's values in order, then SCRIPT to the script's name.
        /// </summary>
        internal bool ApplyScript(string scriptFile)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            var localPath = DownloadFile.LocalPath(scriptFile);
            if (!File.Exists(localPath))
            {
                Configurator.LogResponse(method + "No script file " + scriptFile, true);
                return false;
            }
            var values = File.ReadAllLines(localPath).Where(l => l.Contains("=") && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { '=' }, 2)).Select(p => new KeyValuePair<string, string>(p[0].Trim(), p[1].Trim()))
                .ToList();
            values.Add(new KeyValuePair<string, string>("SCRIPT", Path.GetFileNameWithoutExtension(scriptFile.Split('\\').Last())));
            return Set(values);
        }
        #endregion // Update data

        #region Settings
        internal bool Set(string name, string value)
        {
            return Set(new[] { new KeyValuePair<string, string>(name, value) });
        }

        /// <summary>
        /// True only when the hub confirmed every value.
        /// </summary>
        private bool Set(IEnumerable<KeyValuePair<string, string>> values)
        {
            if (!IsSierra)
            {
                return values.All(v => Command("AT+B" + v.Key + "=\"" + v.Value + "\"").Contains("OK"));
            }
            try
            {
                return Msci("write", _sierraPassword, string.Join("\n", values.Select(v => v.Key + "=" + v.Value))).Trim() == "OK";
            }
            catch (WebException ex)
            {
                Configurator.LogResponse("[Modem]: MSCI write refused: " + ex.Message, true);
                return false;
            }
        }

        public bool SetBaudRate(string baud)
        {
            return Set("BAUD", baud);
        }

        public bool SetApn(string apn, string username, string password)
        {
            return Set(new Dictionary<string, string> { { "APN", apn }, { "APNUSER", username }, { "APNPASS", password } });
        }

        public bool SetWifiInfo(string ssid, string password, string model)
        {
            Signal("Setting Wi-Fi SSID " + ssid + " on " + model);
            return Set(new Dictionary<string, string> { { "SSID", ssid }, { "WIFIPASS", password } });
        }

        /// <summary>
        /// state is the form's button text, "Enable" or "Disable".
        /// </summary>
        public bool SetWifiState(string state, string model)
        {
            Signal(state + " Wi-Fi on " + model);
            return Set("WIFISTATE", state == "Enable" ? "1" : "0");
        }

        public bool SetModeBandRoam(string mode, string band, string roam)
        {
            return Set(new Dictionary<string, string> { { "MODE", mode }, { "BAND", band }, { "ROAM", roam } });
        }

        /// <summary>
        /// true disables the watchdog, false enables it.
        /// </summary>
        public bool SetWatchdogState(bool disable)
        {
            return Set("WATCHDOG", disable ? "0" : "1");
        }

        public bool IssueReset()
        {
            return Set("RESET", "1");
        }

        public bool IssueFactoryDefault()
        {
            return Set("FACTORY", "1");
        }
        #endregion // Settings
    }
}
