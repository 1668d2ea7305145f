/*
 * Connects to a FieldHub.Hub, changes values through Modem's setters, then calls GatherDiagnostics
 * and checks ModemInfo or the hub's own State. Each Theory runs twice: bt-gsm speaks AT over TCP
 * port 6070 and sierra speaks MSCI over HTTP port 8088. Both paths end in Hub.Apply, whose checks
 * decide which values are refused.
 */
using System.Linq;
using System.Threading;
using Configurator;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// Each setting through Modem, BlueTree over AT and Sierra over MSCI, read back by the next
    /// diagnostics.
    /// </summary>
    public class SettingsTests
    {
        [Theory]
        [InlineData("bt-gsm")]
        [InlineData("sierra")]
        public void BaudRateIsSetAndAWrongOneRefused(string name)
        {
            var hub = StandIns.StartHub(name);
            try
            {
                var modem = StandIns.Connect(hub);
                // Apply accepts only the rates in Hub.BaudRates, so 57600 is taken and 12345 is
                // refused. The refusal comes back as "ERROR" over AT and as status 400 over MSCI.
                Assert.True(modem.SetBaudRate("57600"));
                Assert.False(modem.SetBaudRate("12345"));
                // ModemInfo changes only when the hub is read again, so each check follows a
                // GatherDiagnostics.
                modem.GatherDiagnostics();
                Assert.Equal("57600", ModemInfo.Baud);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Theory]
        [InlineData("bt-gsm")]
        [InlineData("sierra")]
        public void ApnWifiAndModeBandRoamAreSet(string name)
        {
            var hub = StandIns.StartHub(name);
            try
            {
                var modem = StandIns.Connect(hub);
                Assert.True(modem.SetApn("iot.example", "fielduser", "secret"));
                // The passphrase holds a comma and an equals sign. The MSCI write splits a line at
                // its first '=' only, and the AT pattern keeps everything between the optional
                // quotes, so the passphrase reads back unchanged on both.
                Assert.True(modem.SetWifiInfo("Yard Hub", "pass,phrase=1", ModemInfo.Model));
                Assert.True(modem.SetWifiState("Disable", ModemInfo.Model));
                Assert.True(modem.SetModeBandRoam("0", "1", "0"));
                Assert.True(modem.SetWatchdogState(true));
                modem.GatherDiagnostics();
                Assert.Equal("iot.example", ModemInfo.Apn);
                Assert.Equal("fielduser", ModemInfo.ApnUsername);
                Assert.Equal("secret", ModemInfo.ApnPassword);
                Assert.Equal("Yard Hub", ModemInfo.WifiSsid);
                Assert.Equal("pass,phrase=1", ModemInfo.WifiPassword);
                Assert.Equal("0", ModemInfo.WifiState);
                Assert.Equal(new[] { "0", "1", "0" }, new[] { ModemInfo.Mode, ModemInfo.Band, ModemInfo.Roam });
                Assert.Equal("Home only", ModemInfo.GetCleanRoam());
                // SetWatchdogState(true) leaves "0" in the hub's WATCHDOG value, and false leaves
                // "1".
                Assert.Equal("0", hub.State["WATCHDOG"]);
                Assert.True(modem.SetWifiState("Enable", ModemInfo.Model));
                Assert.True(modem.SetWatchdogState(false));
                modem.GatherDiagnostics();
                Assert.Equal("1", ModemInfo.WifiState);
                Assert.Equal("1", hub.State["WATCHDOG"]);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Theory]
        [InlineData("bt-gsm")]
        [InlineData("sierra")]
        public void ResetRebootsTheHub(string name)
        {
            var hub = StandIns.StartHub(name);
            try
            {
                var modem = StandIns.Connect(hub);
                Assert.True(modem.IssueReset());
                // Reboot waits 300 ms before going off line and stays off for RebootMilliseconds
                // (5000 by default). Connecting at 800 ms therefore fails.
                Thread.Sleep(800);
                Assert.False(modem.ConnectModem());
                StandIns.WaitForReboot(modem.ConnectModem);
                Assert.True(modem.GatherDiagnostics());
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void FactoryDefaultBringsBackTheOriginalValues()
        {
            var hub = StandIns.StartHub("bt-gsm");
            try
            {
                var modem = StandIns.Connect(hub);
                Assert.True(modem.SetApn("iot.example", "u", "p"));
                // FACTORY replaces State with a copy of the values loaded from the data file, so
                // the APN goes back to that file's "NOTSET".
                Assert.True(modem.IssueFactoryDefault());
                modem.GatherDiagnostics();
                Assert.Equal("NOTSET", ModemInfo.Apn);
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void OtaspActivatesTheCdmaHubAfterItsReboot()
        {
            var hub = StandIns.StartHub("bt-cdma");
            try
            {
                var modem = StandIns.Connect(hub);
                Assert.Equal("No", ModemInfo.Activated);
                // Apply refuses OTASP for any code but the one below, or when the hub has no
                // OTASPPHONE value. Answer then replies "ERROR".
                Assert.Contains("ERROR", modem.CommandAndResponse("AT+BOTASP=\"*0000\"", 100, 10, "", 15).ToList());
                // The form's own command and wait.
                Assert.Contains("OK", modem.CommandAndResponse("AT+BOTASP=\"*22899\"", 100, 10, "", 15).ToList());
                // Polls for up to 50 × 100 ms, which gives the 300 ms delay before Offline time to
                // pass.
                for (var i = 0; i < 50 && SocketManager.IsSocketConnected(); i++) Thread.Sleep(100);
                Assert.False(SocketManager.IsSocketConnected());
                StandIns.WaitForReboot(modem.ConnectModem);
                Assert.True(modem.GatherDiagnostics());
                // The after-boot action sets ACTIVATED and copies OTASPPHONE into PHONE before the
                // listeners start again. The first diagnostics after reconnecting therefore see
                // both values.
                Assert.Equal("Yes", ModemInfo.Activated);
                Assert.Equal("5555550199", ModemInfo.GetCleanPhone());
            }
            finally
            {
                hub.Stop();
            }
        }
    }
}
