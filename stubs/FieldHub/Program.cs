// A plain stand-in for a field hub (a device): no radio, just state that the Configurator's
// commands read and change, following the command table in src/Modem.cs. It emulates one hub,
// loaded from a data file of NAME=value lines in hubs/: PROTOCOL=AT is a BlueTree hub on TCP
// 127.0.0.1:6070, PROTOCOL=MSCI a Sierra hub on HTTP 127.0.0.1:8088.
// Usage: FieldHub.exe bt-gsm|bt-cdma|sierra [--model "TEXT"] [--ftp FOLDER]
//   --model makes it report another model; --ftp is the folder that the FTP server writes
//   uploaded firmware to (default: ftp beside the exe).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace FieldHub
{
    public class Hub
    {
        // Values that no read shows.
        private static readonly string[] Hidden = { "PROTOCOL", "PASSWORD", "OTASPPHONE" };
        private static readonly string[] BaudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" };
        private readonly Dictionary<string, string> _factory;
        private readonly string _ftpFolder;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _at;
        private HttpListener _http;
        private bool _stopped;

        public Dictionary<string, string> State { get; private set; }
        public int RebootMilliseconds { get; set; } = 5000;
        public bool IsMsci => _factory["PROTOCOL"] == "MSCI";

        public Hub(string dataFile, string model, string ftpFolder)
        {
            _factory = File.ReadAllLines(dataFile).Where(l => l.Contains("="))
                .Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
            if (model != null) _factory["MODEL"] = model;
            _ftpFolder = ftpFolder;
            State = new Dictionary<string, string>(_factory);
        }

        public void Start()
        {
            if (IsMsci)
            {
                _http = new HttpListener();
                _http.Prefixes.Add("http://127.0.0.1:8088/");
                _http.Start();
                new Thread(() => Serve(_http)) { IsBackground = true }.Start();
                return;
            }
            _at = new TcpListener(IPAddress.Loopback, 6070);
            _at.Start();
            new Thread(() => Accept(_at)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _stopped = true;
            Offline();
        }

        private void Offline()
        {
            _http?.Close();
            _at?.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
                _clients.Clear();
            }
        }

        /// <summary>
        /// Goes off line as a rebooting hub does, refusing connections for RebootMilliseconds.
        /// </summary>
        private void Reboot(Action afterBoot)
        {
            new Thread(() =>
            {
                Thread.Sleep(300);
                Offline();
                Thread.Sleep(RebootMilliseconds);
                afterBoot?.Invoke();
                if (!_stopped) Start();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Sets one value; null when taken, else why not.
        /// </summary>
        public string Apply(string name, string value)
        {
            switch (name)
            {
                case "RESET":
                    Reboot(null);
                    return null;
                case "SCRIPT":
                    // A hub reboots once it has taken a script, and comes back with its values.
                    Reboot(null);
                    break;
                case "FACTORY":
                    State = new Dictionary<string, string>(_factory);
                    return null;
                case "OTASP":
                    if (value != "*22899" || !State.ContainsKey("OTASPPHONE")) return "no OTASP";
                    Reboot(() =>
                    {
                        State["ACTIVATED"] = "Yes";
                        State["PHONE"] = State["OTASPPHONE"];
                    });
                    return null;
                case "FWUPDATE":
                    if (!File.Exists(Path.Combine(_ftpFolder, value)) || !value.Contains("_")) return "no firmware file " + value;
                    Reboot(() => State["FIRMWARE"] = value.Split('_')[1]);
                    return null;
                case "BAUD":
                    if (!BaudRates.Contains(value)) return "bad baud rate";
                    break;
            }
            if (!State.ContainsKey(name) || name == "PROTOCOL") return "unknown " + name;
            State[name] = value;
            return null;
        }

        private string Values(string format)
        {
            return string.Concat(State.Where(v => !Hidden.Contains(v.Key)).Select(v => string.Format(format, v.Key, v.Value)));
        }

        #region BlueTree: AT over TCP
        private void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client);
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Talk(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    Action<string> write = text =>
                    {
                        var bytes = Encoding.ASCII.GetBytes(text + "\r\n");
                        stream.Write(bytes, 0, bytes.Length);
                    };
                    var password = State.ContainsKey("PASSWORD") ? State["PASSWORD"] : "";
                    write(password == "" ? "Ready" : "Password:");
                    if (password != "")
                    {
                        if (ReadLine(reader) != password)
                        {
                            write("ERROR");
                            return;
                        }
                        write("OK");
                    }
                    string line;
                    while ((line = ReadLine(reader)) != null)
                    {
                        write(Answer(line));
                    }
                }
            }
            catch (Exception)
            {
                // The connection was closed.
            }
        }

        private static string ReadLine(StreamReader reader)
        {
            var line = new StringBuilder();
            int c;
            while ((c = reader.Read()) != -1)
            {
                if (c != '\r' && c != '\n') line.Append((char) c);
                else if (line.Length > 0) return line.ToString();
            }
            return null;
        }

        private string Answer(string command)
        {
            if (command == "AT") return "OK";
            if (command == "AT+BDIAG?") return Values("+B{0}: {1}\r\n") + "OK";
            var set = Regex.Match(command, "^AT\\+B(\\w+)=\"?(.*?)\"?$");
            return set.Success && Apply(set.Groups[1].Value, set.Groups[2].Value) == null ? "OK" : "ERROR";
        }
        #endregion

        #region Sierra: MSCI over HTTP
        private void Serve(HttpListener listener)
        {
            try
            {
                while (true)
                {
                    var context = listener.GetContext();
                    var status = 200;
                    string body;
                    var path = context.Request.Url.AbsolutePath.TrimEnd('/');
                    if (path == "/msci") body = "MSCI";
                    else if (context.Request.Headers["X-Password"] != State["PASSWORD"])
                    {
                        status = 403;
                        body = "Forbidden";
                    }
                    else if (path == "/msci/login") body = "OK";
                    else if (path == "/msci/read") body = Values("{0}={1}\n");
                    else if (path == "/msci/write") body = Write(new StreamReader(context.Request.InputStream).ReadToEnd(), out status);
                    else
                    {
                        status = 404;
                        body = "Not found";
                    }
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private string Write(string body, out int status)
        {
            status = 200;
            foreach (var pair in body.Split('\n').Where(l => l.Contains("=")).Select(l => l.Split(new[] { '=' }, 2)))
            {
                var refusal = Apply(pair[0].Trim(), pair[1].Trim());
                if (refusal == null) continue;
                status = 400;
                return "ERROR " + refusal;
            }
            return "OK";
        }
        #endregion
    }

    static class Program
    {
        static void Main(string[] args)
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var model = args.SkipWhile(a => a != "--model").Skip(1).FirstOrDefault();
            var ftp = args.SkipWhile(a => a != "--ftp").Skip(1).FirstOrDefault() ?? Path.Combine(folder, "ftp");
            var hub = new Hub(Path.Combine(folder, "hubs", (args.FirstOrDefault() ?? "bt-gsm") + ".txt"), model, ftp);
            hub.Start();
            Console.WriteLine("Field hub stand-in: " + hub.State["MODEL"] + (hub.IsMsci ? " on http://127.0.0.1:8088/msci" : " on 127.0.0.1:6070"));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
