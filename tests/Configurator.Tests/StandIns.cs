using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Configurator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator.Tests
{
    /// <summary>
    /// Starts the stand-ins that the tests talk to: the field hub in this process, Slingshot and
    /// the FTP server as Python processes.
    /// </summary>
    static class StandIns
    {
        public static readonly string Top = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

        public static FieldHub.Hub StartHub(string name, string ftpFolder = null)
        {
            var hub = new FieldHub.Hub(Path.Combine(Top, "stubs", "FieldHub", "hubs", name + ".txt"), null, ftpFolder) { RebootMilliseconds = 1500 };
            hub.Start();
            ModemInfo.ClearInformation();
            global::Configurator.Configurator.WrongPasswordCount = 0;
            return hub;
        }

        public static Modem Connect(FieldHub.Hub hub, FieldHubs fieldHubs = null)
        {
            var modem = new Modem(fieldHubs ?? new FieldHubs(), new SocketInfo { Ip = "127.0.0.1", Port = hub.IsMsci ? "8088" : "6070" });
            Assert.True(modem.ConnectModem());
            Assert.True(modem.GatherDiagnostics());
            return modem;
        }

        /// <summary>
        /// A Python module serving on 127.0.0.1; disposing it stops it.
        /// </summary>
        public static Process StartPython(string arguments, int port)
        {
            var process = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardError = true });
            for (var i = 0; i < 100 && !TimeOutSocket.Connect(new IPEndPoint(IPAddress.Loopback, port), 100); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return process;
        }

        public static void Stop(this Process process)
        {
            process.Kill();
            process.WaitForExit();
        }

        public static void WaitForReboot(Func<bool> connect)
        {
            var watch = Stopwatch.StartNew();
            while (!connect() && watch.ElapsedMilliseconds < 15000) System.Threading.Thread.Sleep(200);
        }
    }
}
