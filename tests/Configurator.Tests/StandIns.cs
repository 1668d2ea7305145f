/*
 * Helpers that the upload tests call to set up each case. StartHub runs a hub from a text
 * description under stubs/FieldHub/hubs and clears the static ModemInfo and Configurator state.
 * Connect then opens a Modem on that hub and gathers diagnostics. StartPython launches an external
 * server and polls its port until it answers. Hubs, ModemInfo and Configurator flags are static
 * and servers bind fixed ports, so the assembly attribute turns off parallel test runs.
 */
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
        /// <summary>
        /// Five levels above the test assembly's folder, the root that holds the stubs folder;
        /// every hub and download path the tests use starts from here.
        /// </summary>
        public static readonly string Top = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

        public static FieldHub.Hub StartHub(string name, string ftpFolder = null)
        {
            // A reboot time of 1500 ms keeps simulated restarts well inside WaitForReboot's
            // 15-second limit.
            var hub = new FieldHub.Hub(Path.Combine(Top, "stubs", "FieldHub", "hubs", name + ".txt"), null, ftpFolder) { RebootMilliseconds = 1500 };
            hub.Start();
            // This is cleared after the hub starts and before any Connect, so values detected in
            // an earlier test cannot satisfy this test's assertions.
            ModemInfo.ClearInformation();
            // The count is static, so failures left by an earlier test would otherwise carry into
            // this one.
            global::Configurator.Configurator.WrongPasswordCount = 0;
            return hub;
        }

        /// <summary>
        /// The update data of stubs/slingshot/hubs.json, as DownloadFile reads it.
        /// </summary>
        public static FieldHubs Data()
        {
            var fieldHubs = new FieldHubs();
            fieldHubs.FHs.Add(new FieldHubInfo { Model = "BT-5800", Firmware = "BT-5800_4.2.1", Script = "BT-5800_GSM_v3.upd" });
            fieldHubs.FHs.Add(new FieldHubInfo { Model = "BT-5600", Firmware = "BT-5600_3.8.2", Script = "BT-5600_CDMA_v2.upd" });
            fieldHubs.FHs.Add(new FieldHubInfo { Model = "GX450", Firmware = "4.4.7", Script = "GX450_v1.upd" });
            fieldHubs.Bases.Add(new FieldHubInfo { Model = "BT-6800", Firmware = "BT-6800_5.0.1", Script = "BT-6800_base_v1.upd" });
            return fieldHubs;
        }

        public static Modem Connect(FieldHub.Hub hub, FieldHubs fieldHubs = null)
        {
            // MSCI hubs are reached on 8088 and others on 6070; with no fieldHubs an empty
            // FieldHubs is passed, so no update data is known.
            var modem = new Modem(fieldHubs ?? new FieldHubs(), new SocketInfo { Ip = "127.0.0.1", Port = hub.IsMsci ? "8088" : "6070" });
            // Both steps must succeed before a test uses the modem, so a failure shows up here and
            // not in a later step.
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
            // This tries up to 100 times, with a 100 ms connect timeout and a 100 ms sleep each
            // time, so roughly 20 s; the process is returned even if the port never opened.
            for (var i = 0; i < 100 && !TimeOutSocket.Connect(new IPEndPoint(IPAddress.Loopback, port), 100); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return process;
        }

        public static void Stop(this Process process)
        {
            // WaitForExit after Kill means the process has ended before the next test starts.
            process.Kill();
            process.WaitForExit();
        }

        public static void WaitForReboot(Func<bool> connect)
        {
            // This retries every 200 ms until connect returns true or 15 s pass; a timeout does
            // not fail here, so the caller's asserts after it decide.
            var watch = Stopwatch.StartNew();
            while (!connect() && watch.ElapsedMilliseconds < 15000) System.Threading.Thread.Sleep(200);
        }
    }
}
